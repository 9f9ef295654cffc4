using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A log console: Log keeps the last MAX lines (and passes them to Debug.Log); a console object
/// shows them in its Text child and becomes Game.console.
/// </summary>
public class DebugConsole : MonoBehaviour {
	const int MAX = 40;
	public static List<string> lines = new List<string>();

	public static void Log(string line) {
		Debug.Log(line);
		lines.Add(line);
		if (lines.Count > MAX) lines.RemoveAt(0);
	}

	void Awake() {
		Game.console = this;
	}

	void Update() {
		transform.Find("Text").TM().text = string.Join("\n", lines.ToArray());
	}
}
