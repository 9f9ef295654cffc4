/*
 * Makes a room-list refresh button with a 200-tick cooldown; timer starts at 1000, so the first
 * click works. Gamepad selection is allowed only while its sprite is enabled.
 */
using UnityEngine;

using Cyclone;

public class LobbyRefreshBtn : kMonoBehaviour {
	int timer = 1000;
	int rotTimer;
	void Start() {
		GamePadPOI.Add(gameObject, OnMouseDown, ()=>transform.SR().enabled);
	}

	void OnMouseDown() {
		if(timer > 200) {
			Audio.Play(Game.audio.menu, Vector3.zero, 1,1, false);
			Scene_Lobby.instance.RefreshRooms();
			timer = 0;
		}
	}

	void Update () {

	}

	float hoverPct;
	bool hover;
	void FixedUpdate() {
		timer ++;

		// The alpha floor is 0.2 during the cooldown and 0.5 after it.
		hoverPct = Mathf.Max(timer < 200 ? 0.2f : 0.5f, Mathf.Min(1, (hover || GamePadPOI.isSel(gameObject)) && timer > 200 ? hoverPct + 0.3f : hoverPct - 0.1f));
		transform.SR().color = new Color(1,1,1, hoverPct);


		// Spins 12 degrees per tick until it wraps to 0 at 180, so each spin finishes its half
		// turn.
		if(rotTimer > 0 || Scene_Lobby.REFRESHING)
			rotTimer = (rotTimer+12)%180;

		transform.rotation = GO.Rotation(rotTimer * -1);
	}

	void OnMouseEnter() {
		hover = true;
	}
	void OnMouseExit() {
		hover = false;
	}
}
