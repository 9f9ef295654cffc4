/*
 * Bobs the connect text around its starting position. Once Scene_Connect.TEXTFLY is set, it flies
 * off with a random sideways drift and spin instead.
 */
using UnityEngine;

public class MenuConnectText : MonoBehaviour {

	public static MenuConnectText instance;

	Vector3 startPos;
	float flyRotSpd, flyXSpd;
	void Start() {
		instance = this;
		startPos = transform.position;
		// Random spin and drift values make each fly-away different.
		flyRotSpd = Random.Range(-30f, 30f);
		flyXSpd = Random.Range(-0.01f, 0.01f);
	}
	int timer, flyTimer;
	void FixedUpdate() {
		timer++;
		if (Scene_Connect.TEXTFLY) {
			flyTimer++;
			// Adds to the position each tick, so the speed itself grows: upward by 0.005·t^1.5 and
			// sideways in proportion to t.
			transform.position += new Vector3(flyTimer * flyXSpd, 0.005f * Mathf.Pow(flyTimer, 1.5f));
			// Clamping to ±flyTimer ramps the spin up over the first ticks, up to 30 degrees per
			// tick.
			transform.Rotate(new Vector3(0, 0, Mathf.Clamp(flyRotSpd, flyTimer * -1, flyTimer * 1)));
		} else {
			// Unequal periods of 60 and 107 ticks keep the x and y bobbing out of sync.
			transform.position = startPos + new Vector3(0.3f * Mathf.Sin(timer / 60f), 0.15f * Mathf.Cos(timer / 107f));
			transform.rotation = GO.Rotation(2f * Mathf.Sin(timer / 35f));
		}
	}

}
