/*
 * Spins the goldfish at a random rate from a random angle and squash-stretches its back on a sine
 * period of about 63 frames.
 */
using UnityEngine;
public class goldfishProj : MonoBehaviour {

	float rotSpd;

	int timer;
	void Start () {
		rotSpd = Random.Range(-2.0f, 2.0f);
		transform.Find("goldfish").Rotate(new Vector3(0, 0, Random.Range(0f, 360f)));
	}

	void FixedUpdate () {
		timer++;
		transform.Find("goldfish").Rotate(new Vector3(0, 0, rotSpd));
		transform.Find("goldfishBack").SetScaleX(1 + (0.2f * Mathf.Sin(timer / 10f)));
		transform.Find("goldfishBack").SetScaleY(1f - (0.2f * Mathf.Sin(timer / 10f)));
	}
}
