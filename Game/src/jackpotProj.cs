/*
 * Counts a jackpot number up by one every two frames to a cap taken from the parent projectile's
 * projClr, with rising scale and a ticking sound.
 */
using UnityEngine;
public class jackpotProj : MonoBehaviour {
	Proj p;
	void Start() {
		p = GetComponentInParent<Proj>();
		if (p != null) {
			jackpotCap = p.p.projClr;
		}
	}

	int timer;
	uint jackpotCap = 100;
	void FixedUpdate () {
		timer++;
		transform.SetScale(0.5f + (timer / 400f));
		transform.Find("Dmg").TMP().text = timer/2 <= jackpotCap ? (timer/2) + "" : "X";
		// This is the frame after the cap is passed: with cap 100, frame 201 shows X and turns
		// red.
		if (timer == (jackpotCap*2+1)) {
			Audio.Play(Game.audio.fart);
			transform.SR().color = new Color(1, 0, 0, 1);
			transform.Find("Dmg").TMP().color = new Color(1, 1, 1, 1);
		}
		if (timer % 6 == 0 && timer < (jackpotCap*2+1)) {
			Audio.Play(Game.audio.jackpot, Vector3.zero, 0.5f, 0.9f + (timer/400f));
		}
	}
}
