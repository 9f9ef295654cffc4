/*
 * Tracks at most one overlay object: Show records it, Hide destroys it and clears the reference,
 * and Showing reports whether one is recorded.
 */
using UnityEngine;

public class ItemUseOverlay {
	public static GameObject gameObject;

	public static void Show(GameObject gameObject) {
		ItemUseOverlay.gameObject = gameObject;
	}

	public static void Hide() {
		if (gameObject != null) {
			GameObject.Destroy(gameObject);
			gameObject = null;
		}
	}

	public static bool Showing() {
		return gameObject != null;
	}
}
