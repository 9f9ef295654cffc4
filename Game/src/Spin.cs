/*
 * Rotates the object about Z by speed degrees every physics step.
 */
using UnityEngine;

public class Spin : MonoBehaviour {
	
	public float speed;

	void FixedUpdate() {
		transform.Rotate(new Vector3(0, 0, speed));
	}
}
