/*
 * Keeps the tutorial dialog hidden for 100 fixed ticks, then scales it from 0 to full size with an
 * ease-out over the next 20 ticks.
 */
using UnityEngine;

public class LobbyTutDialog : MonoBehaviour {

	int timer = 0;
	void FixedUpdate() {
		timer++;
		if (timer <= 100) {
			transform.Find("Dialog").localScale = new Vector3(0, 0, 1);
		} else if (timer <= 120) {
			// Ticks 101–120 map to 0.05–1 for the ease-out progress.
			transform.Find("Dialog").localScale = new Vector3(KMath.EaseOut(0f, 1f, (timer - 100) / 20f), KMath.EaseOut(0f, 1f, (timer - 100) / 20f), 1);
		} else {
			transform.Find("Dialog").localScale = new Vector3(1, 1, 1);
		}
	}
}
