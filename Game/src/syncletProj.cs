/*
 * On a 10-frame cycle, bumps the sprite's scale and shifts its color from green toward white.
 */
using UnityEngine;
public class syncletProj : MonoBehaviour {
	void Start () {
	}
	int timer;
	void FixedUpdate () {
		timer++;
		transform.Find("Sprite").SetScale(KMath.Bump(1, 1, (timer% 10)/10f));
		transform.Find("Sprite").SR().color = new Color(timer% 10/10f, 1, timer% 10/10f, 1);
	}
}
