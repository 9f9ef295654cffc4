/*
 * At start, shows the HackNotif child only if Me.possibleHacker is set.
 */
using UnityEngine;

using Cyclone;
using Steamworks;

public class LobbyNews : kMonoBehaviour {
	void Start () {
		transform.Find("HackNotif").gameObject.SetActive(Me.possibleHacker);
	}
}
