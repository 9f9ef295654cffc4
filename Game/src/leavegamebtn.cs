/*
 * A leave button that plays the menu sound, leaves the game and fades in on hover.
 */
using UnityEngine;

public class LeaveGameBtn : kMonoBehaviour {

	bool hover;
	float hoverPct;

	void Start () {	
		GamePadPOI.Add(gameObject, OnMouseDown);
	}
	
	void OnMouseDown () {
		Audio.Play(Game.audio.menu, Vector3.zero);
		Scene_Room.instance.LeaveGame();
	}
	
	void OnMouseEnter () {
		hover = true;
	}
	
	void OnMouseExit () {
		hover = false;
	}
	
	void FixedUpdate () {
		// hoverPct moves 0.1 per step within 0.5 to 1, so a full fade takes five steps.
		hoverPct = Mathf.Max(0.5f, Mathf.Min(1, hover || GamePadPOI.isSel(gameObject) ? hoverPct+0.1f : hoverPct-0.1f));
		transform.SR().color = new Color(1,1,1, hoverPct);
	}
	
}
