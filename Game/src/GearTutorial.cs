using UnityEngine;

/// <summary>
/// Points out the first gear a player ever sees, once per install (PlayerPrefs "gearTut").
/// </summary>
public static class GearTutorial {

	public static GameObject tutPrefab;

	/// <summary>
	/// Gears live at ten times world scale among the rocks, so the note is placed at a tenth.
	/// </summary>
	public static void GearSpawned(GameObject gear) {
		if (PlayerPrefs.GetInt("gearTut", 0) == 1) return;
		PlayerPrefs.SetInt("gearTut", 1);
		GameObject tut = Spawn.GO(tutPrefab, null, gear.transform.position.x / 10f, gear.transform.position.y / 10f + 0.5f, -1f);
		Object.Destroy(tut, 5f);
	}
}
