/*
 * Static GameObject helpers: hide or show every Renderer in an object and its children, fetch its
 * MonoBehaviour, and build a rotation of the given degrees about z.
 */
using UnityEngine;

public static class GO {
	public static void setVisible(GameObject go, bool vis) {
		Renderer[] rends = go.GetComponentsInChildren<Renderer>();
		foreach (Renderer rend in rends) {
			rend.enabled = vis;
		}
	}
	public static MonoBehaviour Script(GameObject go) {
		return go.GetComponent<MonoBehaviour>();
	}
	public static Quaternion Rotation(float rot) {
		// NaN or infinite angles give the identity rotation instead of a broken quaternion.
		if (rot.IsNanOrInfinity()) {
			return Quaternion.identity;
		} else {
			var q = new Quaternion();
			q.eulerAngles = new Vector3(0f, 0f, rot);
			return q;
		}
	}
}
