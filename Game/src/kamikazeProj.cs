/*
 * Flips the plane sprite vertically when the parent projectile accelerates leftward.
 */
using UnityEngine;
public class kamikazeProj : kMonoBehaviour {
	int timer;

	void Start() {
		var p = GetComponentInParent<Proj>();
		if (p != null && p.acc.x < 0) {
            transform.Find("kamikazePlane").SetScaleY(-1);
		}
	}

	void FixedUpdate () {
		timer++;
	}
}
