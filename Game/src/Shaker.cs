/*
 * Runs a damped spring offset and a decaying rotational wobble every physics step; Shake kicks
 * both, and getOffset adds an opening drop to the spring position.
 */
using UnityEngine;

public class Shaker : kMonoBehaviour {

	Vector2 pos = new Vector2 (0, 0);
	Vector2 vel = new Vector2 (0, 0);
	Vector2 randForce = new Vector2 (0, 0);

	float shakeRot;
	int shakeTimer;

	void FixedUpdate () {
		pos += vel;
		// The spring pulls velocity back by 0.8 of the displacement, and the 0.9 damping on both
		// values makes each kick die out.
		vel += pos * -0.8f;
		vel += randForce;
		vel *= 0.9f;
		pos *= 0.9f;
		randForce *= 0.8f;

		shakeTimer ++;
		shakeRot *= 0.8f;

		transform.rotation = GO.Rotation(Mathf.Sin ((float)shakeTimer / 2f) * shakeRot);
	}

	public Vector3 getOffset () {
		// While sceneTimer is under 170, adds a vertical offset that eases from 25 down to 0. For
		// example, at 85 the ease gets t = 0.5.
		return new Vector3 (pos.x, pos.y + (Scene_Game.sceneTimer < 170 ? KMath.EaseOut_Cube (25, 0, (float)Scene_Game.sceneTimer / 170f) : 0), 0);
	}

	public void Shake (float amt, int time) {
		float fac = 0.01f;
		vel += new Vector2 (amt * ((float)Game.rand.NextDouble () - 0.5f), amt * ((float)Game.rand.NextDouble () - 0.5f)) * fac;
		randForce = new Vector2 (amt * ((float)Game.rand.NextDouble () - 0.5f), amt * ((float)Game.rand.NextDouble () - 0.5f)) * fac;
		randForce *= 1.5f;
		// The tilt amplitude is a random value within ±amt/10. Resetting the timer restarts the
		// sine phase that FixedUpdate applies to it.
		shakeRot = amt / 10f * ((float)Game.rand.NextDouble () * 2f - 1f);
		shakeTimer = 0;
	}

}
