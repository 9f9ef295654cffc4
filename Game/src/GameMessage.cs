using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Modal message box. Show queues the text; one box at a time is spawned from prefab (which carries
/// this script; children Text and OkBtn), kept across scene loads, and closed by OkBtn, Enter,
/// Space, Escape or pad A/B, after which the next queued text shows. The text is also logged.
/// </summary>
public class GameMessage : kMonoBehaviour {
	public static GameObject prefab;
	static GameObject box;
	static Queue<string> queue = new Queue<string>();
	int timer;

	public static void Show(string text) {
		Debug.Log("[GameMessage] " + text);
		queue.Enqueue(text);
		if (box == null) Next();
	}

	public static bool showing() {
		return box != null;
	}

	static void Next() {
		box = Spawn.GO(prefab, null, 0, 0, -9f, "GameMessage");
		DontDestroyOnLoad(box);
		box.transform.Find("Text").TMP().text = queue.Dequeue();
		box.transform.Find("OkBtn").Comp<MouseDetector>().mouseDown = Close;
	}

	static void Close() {
		Destroy(box);
		box = null;
		if (queue.Count > 0) Next();
	}

	void Update() {
		// The first frames are skipped so the key that led to the message does not close it.
		if (gameObject == box && ++timer > 5 && (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter) || Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Escape) || GamePad.GetButtonDown(GamePad.Button.A) || GamePad.GetButtonDown(GamePad.Button.B)))
			Close();
	}
}
