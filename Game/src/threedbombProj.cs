/*
 * Fakes height from the parent projectile's age over life: the ball bumps in scale while the
 * shadow's size and alpha follow; nothing happens without a parent Proj.
 */
using UnityEngine;
public class threedbombProj : MonoBehaviour {
	Proj p;

	void Start() {
		p = GetComponentInParent<Proj>();
	}

	int timer;
	void FixedUpdate() {
		timer++;
		if (p != null) {
			transform.Find("ball").SetScale(KMath.Bump(0.8f, 5, p.age/(float)p.life));
			transform.Find("shadow").SetScale(1 * KMath.Bump(0.1f, 0.9f, p.age/(float)p.life));
			transform.Find("shadow").SR().SetAlpha(KMath.Bump(1, -0.4f, p.age/(float)p.life));
		}
	}
}
