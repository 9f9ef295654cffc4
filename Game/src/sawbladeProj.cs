/*
 * Sets the blade's global rotation to a running total that changes by -20.5 each frame, in
 * LateUpdate.
 */
using UnityEngine;
public class sawbladeProj : MonoBehaviour {
	float rot;
	float rotSpd = -20.5f;

	void LateUpdate() {
		rot += rotSpd;//ROTATION OF SAWBLADE
		transform.SetGlobalRotation(rot);
	}
}
