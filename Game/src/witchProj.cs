/*
 * Faces the sprite left when the parent projectile moves left; Start runs FixedUpdate once so the
 * first frame is already right.
 */
using UnityEngine;
public class witchProj : MonoBehaviour {
	Proj p;
	void Start () {
		p = GetComponentInParent<Proj>();
		FixedUpdate();
	}

	void FixedUpdate () {
		transform.Find("object").SetScaleX((p.p.Xvel < 0) ? -1 : 1);
	}
}
