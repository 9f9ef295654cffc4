/*
 * Component holding trail emission settings; its Start and Update do nothing.
 */
using UnityEngine;

public class Trail : kMonoBehaviour {
	public int frameBtwnEmit;
	public float sizeMult = 1;
	public int emitPerFrm = 1;

	void Start() {

	}

	void Update() {

	}

}
