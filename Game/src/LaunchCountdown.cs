/*
 * Shows a launch countdown panel. Once per second it counts launchTimer up while the game is at
 * capacity and everyone is ready, and resets it otherwise. Each step the panel eases toward TOP_Y
 * while counting and back to BOT_Y when not, with a gear spinning one degree per step.
 */
using UnityEngine;

public class LaunchCountdown : MonoBehaviour {
	private int launchTimer;
	private float secTimer;
	private int timer;
	private int LAUNCH_CAP = 3;
	private float TOP_Y = -4.3f;
	private float BOT_Y = -6f;

	void Start() {
		Utils.SetY(transform, BOT_Y);
	}

	void FixedUpdate() {
		timer++;
		transform.Find("Gear").localRotation = GO.Rotation(timer*-1);
		secTimer += Time.fixedDeltaTime;
		// Subtracting 1 instead of zeroing keeps the leftover fraction, so ticks stay a second
		// apart on average.
		if (secTimer > 1) {
			secTimer--;
			OneSec();
		}
		Utils.SetY(transform, (transform.localPosition.y * 4 + (launchTimer > 0 ? TOP_Y : BOT_Y))/5);
	}

	void OneSec() {
		if (Game.AtCap() && Game.AllReady()) {
			launchTimer++;
		} else {
			launchTimer = 0;
		}
		// launchTimer 1 shows "3 SECONDS", and launchTimer 3 shows "1 SECONDS".
		transform.Find("Timer").GetComponent<TextMesh>().text = (LAUNCH_CAP - launchTimer + 1) + " SECONDS";
	}
}
