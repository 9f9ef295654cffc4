using System;
using UnityEngine;

/// <summary>
/// Modal question with two buttons, spawned from dialogPrefab (children Text, Btn1 and Btn2 each
/// with a Text). A button click runs its action after closing; Escape or pad B answers with the
/// first (the "No"), Enter or pad A with the second. A new Show replaces an open dialog.
/// dialog is null while none is open. The prefab carries this script.
/// </summary>
public class PopupDialog : kMonoBehaviour {
	public static GameObject dialogPrefab;
	public static GameObject dialog;
	Action act1, act2;
	int timer;

	public static void Show(string msg, string btn1, Action act1, string btn2, Action act2) {
		if (dialog != null) Destroy(dialog);
		dialog = Spawn.GO(dialogPrefab, null, 0, 0, -9f, "PopupDialog");
		PopupDialog d = dialog.Comp<PopupDialog>();
		d.act1 = act1;
		d.act2 = act2;
		dialog.transform.Find("Text").TMP().text = msg;
		dialog.transform.Find("Btn1").Find("Text").TMP().text = btn1;
		dialog.transform.Find("Btn2").Find("Text").TMP().text = btn2;
		dialog.transform.Find("Btn1").Comp<MouseDetector>().mouseDown = () => d.Answer(act1);
		dialog.transform.Find("Btn2").Comp<MouseDetector>().mouseDown = () => d.Answer(act2);
	}

	public static bool showing() {
		return dialog != null;
	}

	void Answer(Action act) {
		if (dialog != gameObject) return;
		Destroy(dialog);
		dialog = null;
		if (act != null) act();
	}

	void Update() {
		// The first frames are skipped so the key that opened the dialog does not answer it.
		if (++timer <= 5) return;
		if (Input.GetKeyDown(KeyCode.Escape) || GamePad.GetButtonDown(GamePad.Button.B)) Answer(act1);
		else if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter) || GamePad.GetButtonDown(GamePad.Button.A)) Answer(act2);
	}
}
