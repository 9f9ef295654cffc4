/*
 * Shows one Steam friend row. Init stores the id, sets the name, requests the avatar
 * asynchronously, and calls Refresh. Refresh reads the friend's persona state and current game,
 * then sets the join button, the "Playing" line, dimming for offline friends, and listPriority,
 * which is 1 for a joinable lobby, 2 otherwise, and 3 when offline. Clicking opens the Steam
 * overlay chat, but only for a friend who was online at the last Refresh.
 */
using UnityEngine;
using System.Collections;

using Cyclone;
using Steamworks;

public class LobbyFriendSlot : kMonoBehaviour {
	public static Hashtable textDict = new Hashtable();
	
	CSteamID steamID;
	public EPersonaState friendPersonaState;
	
	public int listPriority = 3;

	public void Init(CSteamID steamID) {
		this.steamID = steamID;

		var name = transform.Find("Name").GetComponent<TextMesh>();
		var ts = new TextSize(name, textDict);
		name.text = ts.AddEllipses(steamName(), 2);

		SteamAvatars.GetAvatar(steamID, SetTex);

		Refresh();
	}
	
	public void SetTex(Texture2D tex) {
		// this != null uses Unity's overloaded check, so an avatar that arrives after the slot is
		// destroyed is ignored.
		if(tex != null && this != null) {
			transform.Find("Avatar").GetComponent<SpriteRenderer>().sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.0f,0.0f));
			// At the default 100 pixels per unit, this scale makes any avatar 0.36 units square.
			transform.Find("Avatar").transform.localScale = new Vector3(36f/tex.width,36f/tex.height,1);
		}
	}

	public void Refresh() {
		friendPersonaState = SteamFriends.GetFriendPersonaState(steamID);

		FriendGameInfo_t friendGame;
		bool IsPlaying = SteamFriends.GetFriendGamePlayed(steamID, out friendGame);

		bool SHELLSHOCKLIVE = friendGame.m_gameID.AppID().m_AppId == 326460;
		CSteamID steamIDLobby = friendGame.m_steamIDLobby;

		// A lobby id of 0 means the friend is in no lobby, so the join button is deactivated.
		if(SHELLSHOCKLIVE && steamIDLobby.m_SteamID != 0) {
			listPriority = 1;
			transform.Find("JoinBtn").GetComponent<SteamFriendJoinBtn>().Activate(steamIDLobby);
		} else {
			listPriority = 2;
			transform.Find("JoinBtn").GetComponent<SteamFriendJoinBtn>().Deactivate();
		}

		if(IsPlaying) {
			transform.Find("Name").SetY(-0.15f);
			transform.Find("Playing").SetY(-0.31f);
			transform.Comp<MeshRenderer>("Playing").enabled = true;
			string appName = "?";
			// A result of -1 means the name wasn't available, so the text falls back to "other
			// game".
			int NAME_RESULT = SteamAppList.GetAppName(friendGame.m_gameID.AppID(), out appName, 100);
			if(SHELLSHOCKLIVE)
				appName = "ShellShock Live";
			else if(NAME_RESULT == -1)
				appName = "other game";
			transform.Find("Playing").TMP().text = "Playing "+appName;
		} else {
			transform.Find("Name").SetY(-0.2f);
			transform.Comp<MeshRenderer>("Playing").enabled = false;
		}

		// Offline overrides the priority set above with 3 and dims the row to alpha 0.2.
		if(SteamFriends.GetFriendPersonaState(steamID) == EPersonaState.k_EPersonaStateOffline) {
			listPriority = 3;
			transform.Find("Name").GetComponent<TextMesh>().color = new Color(1,1,1,0.2f);
			transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.2f);
			transform.Find("Avatar").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.2f);
		} else {
			transform.Find("Name").GetComponent<TextMesh>().color = new Color(1,1,1,1f);
			transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1f);
			transform.Find("Avatar").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1f);
		}
	}

	public string steamName() {
		return SteamFriends.GetFriendPersonaName(steamID);
	}

	public void OnMouseDown() {
		if(isOnline()) {
			Audio.Play(Game.audio.menu, Vector3.zero, 1,1, false);
			SteamFriends.ActivateGameOverlayToUser("chat", steamID);
		}
	}

	bool hover = false;
	void OnMouseOver() {
		hover = true;
	}
	void OnMouseExit() {
		hover = false;
	}
	float hoverPct;
	void FixedUpdate() {
		//dampen
		hoverPct = Mathf.Max(0,Mathf.Min(1, hover && isOnline() ? hoverPct + 0.4f : hoverPct - 0.2f));

		//set transparency color
		transform.Find("Hover").SR().color = new Color(1,1,1, hoverPct);
	}

	bool isOnline() {
		// Reads the state cached at the last Refresh, not a live query.
		return true &&
			friendPersonaState != EPersonaState.k_EPersonaStateOffline;
	}
}
