/*
 * Makes a lobby button that starts the firing range when clicked or picked with a gamepad, playing
 * the menu sound first. From FixedUpdate it checks for a new weapon on the first three ticks and
 * then every 60, and toggles the "new" text and effects to match. It also fades a hover highlight
 * in and out.
 */
using UnityEngine;

using Cyclone;

public class FiringRangeBtn : kMonoBehaviour {
	void Start() {
		GamePadPOI.Add(gameObject, OnMouseDown);
	}

	void OnMouseDown() {
		Audio.Play(Game.audio.menu, Vector3.zero, 1,1, false);
		Scene_Lobby.instance.StartFR();
	}

	bool hover = false;
	void OnMouseEnter() {
		hover = true;
	}
	void OnMouseExit() {
		hover = false;
	}

	int timer = 0;
	bool NEW;
	float hoverPct;
	void FixedUpdate() {
		timer++;
		if(timer <= 3 || timer % 60 == 0)
			NEW = Content.C_WEP.isNewWeapon();
		if(NEW) {
			transform.Find("NewText").gameObject.SetActive(true);
			transform.Find("Text").SetY(0);
			transform.Find("FX").gameObject.SetActive(true);
		} else {
			transform.Find("NewText").gameObject.SetActive(false);
			transform.Find("Text").SetY(-0.06f);
			transform.Find("FX").gameObject.SetActive(false);
		}

		// Rises 0.4 per tick while hovered or gamepad-selected and falls 0.2 otherwise, clamped to
		// 0..1, so it is full after 3 ticks and gone after 5.
		hoverPct = Mathf.Max(0,Mathf.Min(1, hover || GamePadPOI.isSel(gameObject) ? hoverPct + 0.4f : hoverPct - 0.2f));
		// With no hover and a new weapon, the alpha pulses between 0 and 1 with the sine of
		// timer/10.
		transform.Find("Hover").SR().color = new Color(1,1,1, hoverPct>0 ? hoverPct : (NEW ? 0.5f+0.5f*Mathf.Sin(timer/10f) : 0));
	}
}
