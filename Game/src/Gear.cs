using UnityEngine;

/// <summary>
/// A gear the server hands out, thrown among the rocks (Debris places it, at ten times world
/// scale); after 300 ticks it is collected: it shrinks away with the gear sound.
/// </summary>
public class Gear : MonoBehaviour {

	public int id;
	int timer;

	public void Init(int gid) {
		id = gid;
	}

	void FixedUpdate() {
		timer++;
		if (timer > 300) transform.SetScale(Mathf.Max(0f, 1f - (timer - 300) / 20f));
		if (timer == 320) {
			Audio.Play(Game.audio.gearGet, Vector3.zero);
			Destroy(gameObject);
		}
	}
}
