/*
 * Join button bound to a Steam lobby ID. Activate shows it and enables its collider, and
 * Deactivate sets the ID to 0, which hides it and makes clicks do nothing. A click passes the
 * lobby ID to the lobby scene's JoinGame.
 */
using UnityEngine;
using PlayerIOClient;

public class SteamFriendJoinBtn : kMonoBehaviour {

	public Steamworks.CSteamID lobbyID;

	bool hover;
	float hoverPct;

	void Start () {
		GamePadPOI.Add (gameObject, OnMouseDown);
	}

	public void Activate (Steamworks.CSteamID lobbyID) {
		this.lobbyID = lobbyID;
		transform.Comp<BoxCollider2D> ().enabled = true;
		Draw ();
	}

	public void Deactivate () {
		lobbyID = new Steamworks.CSteamID (0);
		transform.Comp<BoxCollider2D> ().enabled = false;
		Draw ();
	}

	void Draw () {
		GetComponent<SpriteRenderer> ().enabled = lobbyID.m_SteamID != 0;
	}

	void OnMouseDown () {
		if (lobbyID.m_SteamID != 0) {
			// The lobby ID is passed as its decimal string.
			Scene_Lobby.instance.JoinGame (lobbyID.ToString ());
		}
	}

	void OnMouseEnter () {
		hover = true;
	}

	void OnMouseExit () {
		hover = false;
	}

	void FixedUpdate () {
		// Alpha stays between 0.9 and 1, moving 0.1 per step, so hovering only brightens the
		// button slightly.
		hoverPct = Mathf.Max (0.9f, Mathf.Min (1, hover || GamePadPOI.isSel(gameObject) ? (hoverPct + 0.1f) : (hoverPct - 0.1f)));
		transform.SR ().color = new Color (1, 1, 1, hoverPct);
	}

}
