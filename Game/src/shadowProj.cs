/*
 * Keeps the shadow sprite on the terrain below the projectile, two map units down, easing its
 * angle toward the ground slope by averaging.
 */
using UnityEngine;
public class shadowProj : MonoBehaviour {
	void Start () {
	}
	void Update() {
		transform.Find("Sprite").transform.SetGlobalY(Map.toWorldY(-2 + Map.mapY(Map.worldToMapX(transform.position.x))));
		transform.Find("Sprite").transform.SetGlobalRotation(KMath.AvgAngle(Map.getAngle(Map.worldToMapX(transform.position.x)), transform.Find("Sprite").transform.rotation.eulerAngles.z));
	}
}
