/*
 * Shows the daily-win reward box in one of three states: a claimed marker, an active claim button,
 * or a dimmed locked button when no win is recorded today.
 */
using UnityEngine;
public class WinOfTheDayBox : MonoBehaviour {
	void Start() {
		Refresh();
		transform.Find("Btn").Comp<MouseDetector>().mouseDown = () => {
			// Marks the win claimed locally right after sending, so repeat clicks send nothing
			// further.
			if (Me.dailywin_wonToday && !Me.dailywin_claimedToday) {
				PIO.initConn.Send("ClaimDailyWin");
				Me.dailywin_claimedToday = true;
				Refresh();
			}
		};
	}
	void Refresh() {
		// Hides everything first so only the branch below decides what is visible.
		transform.Find("Claimed").gameObject.SetActive(false);
		transform.Find("Btn").gameObject.SetActive(false);
		transform.Find("Btn").SR().SetAlpha(1);
		transform.Find("Btn").Find("Text").gameObject.SetActive(false);
		transform.Find("Btn").Find("Lock").gameObject.SetActive(false);
		if (Me.dailywin_wonToday) {
			if (Me.dailywin_claimedToday) {
				transform.Find("Claimed").gameObject.SetActive(true);
			}
			else {
				transform.Find("Btn").gameObject.SetActive(true);
				transform.Find("Btn").Find("Text").gameObject.SetActive(true);
			}
		}
		else {
			transform.Find("Btn").SR().SetAlpha(0.5f);
			transform.Find("Btn").gameObject.SetActive(true);
			transform.Find("Btn").Find("Lock").gameObject.SetActive(true);
		}
	}
}
