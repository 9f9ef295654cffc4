/*
 * Instantiates a prefab under a parent, resets its local scale to one, places it at the given
 * local position and optionally renames it.
 */
using UnityEngine;

public class Spawn : MonoBehaviour {

	public static GameObject GO (UnityEngine.Object prefab) {
		return GO (prefab, null, 0, 0, 0, null);
	}

	public static GameObject GO (UnityEngine.Object prefab, Transform parent, float X = 0, float Y = 0, float Z = 0, string name = null) {

		// Throws InvalidCastException if the prefab is not a GameObject.
		GameObject g = (GameObject)Instantiate (prefab);
		// SetParent keeps the world transform by default, which is why scale and position are set
		// afterwards.
		g.transform.SetParent (parent);
		g.transform.localScale = new Vector3 (1, 1, 1);
		g.transform.localPosition = new Vector3 (X, Y, Z);

		if (name != null) {
			g.name = name;
		}

		return g;

	}

}
