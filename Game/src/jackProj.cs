/*
 * Pulses the face between black and yellow on a sine cycle of about 19 frames.
 */
using UnityEngine;
public class jackProj : MonoBehaviour {
	void Start () {
	}
	int timer;
	void FixedUpdate () {
		timer++;

		transform.Find("face").SR().SetColorExceptAlpha(Color.Lerp(Color.black, Color.yellow, 0.5f + 0.5f*Mathf.Sin(timer / 3f)));
	}
}
