/*
 * Hover-and-click label that toggles the game chat box and fades its hover text in or out by 0.2
 * per physics tick.
 */
using UnityEngine;

public class EnterToChat : kMonoBehaviour {

	bool over;
	float Alpha;

	void OnMouseDown() {
		Audio.Play (Game.audio.menu, Vector3.zero, 1, 1, false);

		GameChatBox.instance.ToggleChat ();
	}
	
	void OnMouseEnter() {
		over = true;
	}
	
	void OnMouseExit() {
		over = false;
	}

	void FixedUpdate() {
		// Clamped to 0..1, so a full fade takes five ticks.
		Alpha = Mathf.Max(0, Mathf.Min(1, over ? Alpha + 0.2f : Alpha - 0.2f));

		transform.Find ("TextHover").TMP().SetAlpha(Alpha);
	}
}
