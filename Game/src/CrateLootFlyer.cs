using UnityEngine;

/// <summary>
/// One prize of an opened crate: it arcs from the crate to the tank that got it over `time` ticks,
/// gives itself to the tank if it is the local player's, then its text rises and fades.
/// </summary>
public class CrateLootFlyer : kMonoBehaviour {

	Tank t;
	CrateLootItem loot;
	Vector3 cPos;
	Vector3 initialVec;
	float time;
	int timer;
	bool ended;

	/// <summary>
	/// The crate is read here, as it is removed right after.
	/// </summary>
	public void Init(Crate c, Tank t, CrateLootItem loot, float time) {
		this.t = t;
		this.loot = loot;
		this.time = time;
		cPos = new Vector3(c.x, c.getY(), 0);
		initialVec = Random.onUnitSphere * 200;
		transform.Find("Text").TMP().text = loot.getText();
		transform.Find("Text").TMP().SetAlpha(0);
	}

	void FixedUpdate() {
		if (Game.initted && loot != null) {
			timer++;
			// per runs 0-1 in flight, then 1-3 while the text rises and fades.
			float per = timer / time;
			Vector3 tPos = new Vector3(t.x, t.y, 0);
			if (per < 1) {
				Vector3 vec = KMath.EaseIn(KMath.EaseOut(cPos, cPos + initialVec, per), tPos, per);
				transform.position = new Vector3(Map.toWorldX(vec.x), Map.toWorldY(vec.y), -1);
			} else if (per <= 3) {
				if (!ended) {
					ended = true;
					Audio.Play(Game.audio.magic, Vector3.zero);
					if (t == Game.round.me) loot.AwardToMe();
				}
				transform.Find("Text").SetY(KMath.EaseOut(0, 1.2f, (per - 1) / 2f));
				transform.Find("Text").TMP().SetAlpha(1 - (per - 1) / 2f);
			} else {
				Destroy(gameObject);
			}
		}
	}
}
