/*
 * Keeps the player's Steam lobby membership matched to whether a game connection is open. Invites
 * are turned into lobbyInvite, either from the +connect_lobby launch argument or from an invite
 * accepted in Steam, which then moves to the Lobby scene.
 */
using UnityEngine;
using Steamworks;
using System;

public class SteamLobbies : kMonoBehaviour {

	/// <summary>
	/// Lobby ID string from the command line or an accepted invite, and null when neither gave one.
	/// </summary>
	public static string lobbyInvite = null;

	int timer;

	Callback<GameLobbyJoinRequested_t> acceptedInviteCallback;

	public static void CheckIfInvited () {
		string[] args = Environment.GetCommandLineArgs ();
		for (int i = 0; i < args.Length; i++) {
			// If +connect_lobby appears more than once, the last one wins.
			if (args [i] == "+connect_lobby" && args.Length > i + 1) {
				lobbyInvite = args [i + 1];
			}
		}
	}

	void Start () {
		// Held in a field so the callback object stays alive and invites keep arriving.
		acceptedInviteCallback = Callback<GameLobbyJoinRequested_t>.Create (AcceptedInvite);
	}

	void FixedUpdate () {
		timer++;

		// The check runs every 501 physics steps, about 10 s at Unity's default 0.02 s step.
		if (timer > 500) {
			timer = 0;

			FriendGameInfo_t r = new FriendGameInfo_t ();
			SteamFriends.GetFriendGamePlayed (Me.getSteamID (), out r);
			CSteamID l = r.m_steamIDLobby;

			bool inGame = PIO.gameConn != null && PIO.gameConn.Connected;

			// Joins the game's lobby when connected to a game but in no lobby, and leaves the
			// lobby when not in a game but still in one.
			if (inGame && l.m_SteamID == 0) {
				SteamMatchmaking.JoinLobby (Game.getLobbySteamID ());
			} else if (inGame == false && l.m_SteamID != 0) {
				SteamMatchmaking.LeaveLobby (l);
			}

		}
	}

	void AcceptedInvite (GameLobbyJoinRequested_t g) {
		if (PIO.initConn != null && PIO.initConn.Connected) {
			// An invite is taken only while connected to the init server and not in a game.
			if (PIO.gameConn == null || !PIO.gameConn.Connected) {
				lobbyInvite = g.m_steamIDLobby + "";
				Transition.ChangeScene ("Lobby");
			}
			else {
				GameMessage.Show ("You must leave game to accept invite");
			}
		}
	}
}
