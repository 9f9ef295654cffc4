using UnityEngine;

/// <summary>
/// The in-game HUD; its parts, such as the weapon grid, are reached through instance.
/// </summary>
public class HUD : MonoBehaviour {
	public static HUD instance;

	void Awake() {
		instance = this;
	}
}
