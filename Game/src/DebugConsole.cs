using UnityEngine;

/// <summary>A log console (the type of Game.console): Log passes a line to Debug.Log.</summary>
public class DebugConsole : MonoBehaviour {
	public static void Log(string line) {
		Debug.Log(line);
	}
}
