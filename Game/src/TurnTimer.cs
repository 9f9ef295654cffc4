using UnityEngine;

/// <summary>
/// The seconds left in the turn: set by each Turn, counted down once a second, with a tick for the
/// local player's last five; a negative time (no limit) shows nothing.
/// </summary>
public class TurnTimer : kMonoBehaviour {
	public static TurnTimer instance;

	int secs = -1;

	void Awake() {
		instance = this;
	}

	public void SetTimer(int secs) {
		this.secs = secs;
		Show();
	}

	void OneSec() {
		if (secs > 0) {
			secs--;
			if (secs <= 5 && Game.round.me != null && Game.round.me.myTurn()) Audio.Play(Game.audio.ticktock, Vector3.zero);
		}
		Show();
	}

	void Show() {
		transform.Find("Text").TMP().text = secs >= 0 ? secs + "" : "";
	}

	void OnEnable() {
		Timers.OneSec += OneSec;
	}

	void OnDisable() {
		Timers.OneSec -= OneSec;
	}
}
