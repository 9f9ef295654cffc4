/*
 * Waiting lobby slot that spins its gear and opens Steam's invite dialog when clicked.
 */
using UnityEngine;

public class RoomWaitingSlot : kMonoBehaviour {

	void Start() {
	
	}
	
	void Update() {
		transform.Find("Gear").transform.Rotate(new Vector3(0, 0, -.5f));
	}

	void OnMouseDown() {
		Steamworks.SteamFriends.ActivateGameOverlayInviteDialog(Game.getLobbySteamID());
	}
}
