using System;
using UnityEngine;

/// <summary>
/// The hook a tank shoots at a crate it grapples: it flies from the tank to the crate over 30
/// ticks, opens the crate there (onHit) and is gone. With the crate or tank missing, the crate is
/// opened at once.
/// </summary>
public class GrapplingHook : MonoBehaviour {

	Vector3 from;
	Vector3 to;
	Action onHit;
	int timer;

	public void Init(int cid, int tid, Action onHit) {
		this.onHit = onHit;
		Crate c = Crates.getCrate(cid);
		Tank t = Game.round.getTank(tid);
		if (c == null || t == null) {
			Hit();
			return;
		}
		from = t.mc.transform.position;
		to = c.mc.transform.position;
		transform.position = from;
		transform.rotation = GO.Rotation(ExtensionMethods.RotationTo(from, to) - 90);
		Audio.Play(Game.audio.ropeThrow, from);
	}

	void FixedUpdate() {
		if (onHit != null) {
			timer++;
			transform.position = KMath.EaseOut(from, to, Mathf.Min(1f, timer / 30f));
			if (timer == 30) Hit();
		}
	}

	void Hit() {
		onHit();
		onHit = null;
		Destroy(gameObject);
	}
}
