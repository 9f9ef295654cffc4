/*
 * Sets a mission list header in one of two ways: a mission set shows its upper-cased name with a
 * lock while locked, and a plain title hides the lock and shows the refresh button.
 */
using UnityEngine;
using TMPro;

public class LobbyMissionTitle : MonoBehaviour {

	public void Init(MissionSetDef set) {
		transform.Find("Title").TMP().text = set.name.ToUpper();
		transform.Find("Lock").gameObject.SetActive(!set.criteria.Unlocked());
		transform.Find("RefreshBtn").gameObject.SetActive(false);
	}
	public void Init(string title) {
		transform.Find("Title").TMP().text = title;
		transform.Find("Lock").gameObject.SetActive(false);
		transform.Find("RefreshBtn").gameObject.SetActive(true);
	}
}
