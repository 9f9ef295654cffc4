/*
 * Manages the lobby chat room as static state over a PlayerIO connection. FixedUpdate checks every
 * 201 ticks: it joins while the "Lobby" scene is loaded and no loading cover is showing, and
 * leaves in any other scene. Joining lists chat rooms and joins the busiest one below joinCap. The
 * connection's messages then go through handleMessage, which updates users or chat and refreshes
 * LobbyChatBox. The loading flag blocks overlapping joins and hides messages until a join
 * finishes.
 */
using System;
using System.Text;
using System.Collections.Generic;

using Steamworks;
using Cyclone;
using PlayerIOClient;
using UnityEngine;

public class LobbyChat {
	public static int joinCap = 10;

	public static Chat chat;
	public static bool loading = false;
	public static List<LobbyChatUser> users = new List<LobbyChatUser>();

	public static void enterChat() {
		if(chat == null || !chat.conn.Connected) {
			// The join is skipped when the lobby chat setting is off or a join is already pending.
			if(!loading && Settings.lobChat) {
				loading = true;
				PIO.client.Multiplayer.ListRooms(PIO.chatConnName,new Dictionary<string, string>(),100,0,roomInfo => {
					string id = null;
					int onlineCount = 0;
					foreach(var r in roomInfo) {
						// Takes the room with the most users under joinCap; with >=, a tie goes to
						// the later room. id stays null when no room qualifies.
						if(r.OnlineUsers < joinCap && r.OnlineUsers >= onlineCount) {
							onlineCount = r.OnlineUsers;
							id = r.Id;
						}
					}
					PIO.client.Multiplayer.CreateJoinRoom(id,PIO.chatConnName,true,new Dictionary<string,string>(), new Dictionary<string,string>() {
						{"username", Steamworks.SteamFriends.GetPersonaName()}
					},(conn) => {
						loading = false;
						chat = new Chat(conn, false);
						chat.RecieveMessage += ReceiveMessage;

						conn.OnMessage += handleMessage;
					}, e => {
						loading = false;
						GameMessage.Show("Could not Join Chat:\n"+e);
					});
				}, e => {
					loading = false;
					GameMessage.Show("Could not Join Chat:\n"+e);
				});
			}
		}
	}

	public static void leaveChat() {
		// Does nothing while a join is pending, so that join still completes.
		if(chat != null && chat.conn.Connected && !loading) {
			loading = false;
			chat.RecieveMessage -= ReceiveMessage;
			chat.conn.Disconnect();
			chat = null;

			users.Clear();
		}
	}

	public static bool chatActive() {
		// True once a chat object exists, even if its connection has since dropped.
		return chat != null && !loading;
	}

	public static void SendMessage(string text) {
		if(chat != null && chat.conn.Connected && !loading) {
			chat.SendMessage(text);
		}
	}

	public static void ReceiveMessage() {
		var lcb = LobbyChatBox.instance;
		if(Application.loadedLevelName == "Lobby" && lcb != null) {
			Audio.Play(Game.audio.chat, Vector3.zero, 1,1, false);
			lcb.RefreshMessages();
		}
	}

	static int timer = 0;
	public static void FixedUpdate() {
		timer++;
		if(timer > 200) {
			timer = 0;
			if((chat == null || !chat.conn.Connected) && Application.loadedLevelName == "Lobby" && !Global.lobbyLoadRetryMission && !LoadingCover.showing())
				enterChat();
			else if(chat != null && chat.conn.Connected && Application.loadedLevelName != "Lobby")
				leaveChat();
		}
	}

	/// <summary>
	/// GetMessages returns an empty list while not connected or loading. GetUsername returns
	/// "&lt;left&gt;" for a cuid that isn't in the list.
	/// </summary>
	public static List<LobbyChatUser> GetUsers() { return users; } public static List<ChatMessage> GetMessages() { if(chat==null || !chat.conn.Connected || loading) return new List<ChatMessage>(); return chat.messages; } public static string GetUsername(string cuid) { foreach(var u in users) if(u.cuid == cuid) return u.username; return "<left>"; }
	public static void GotUserList(Message m) {
		users.Clear();
		// Each user takes 5 fields: cuid, username, mod flag, xp, clan tag. A 10-field message
		// yields 2 users.
		for(uint n = 0; n < m.Count; n+=5) {
			var u = new LobbyChatUser();
			u.cuid = m.GetString(n+0);
			u.username = m.GetString(n+1);
			u.mod = m.GetBoolean(n+2);
			u.xp = m.GetInt(n+3);
			u.clanTag = m.GetString(n+4);
			users.Add(u);
		}
		var lcb = LobbyChatBox.instance;
		if(lcb != null)
			lcb.RefreshUserList();
	}


	public static void handleMessage(object sender,Message m) {
		switch(m.Type) {

			// lobby chat
			case "UserList": GotUserList(m); break;
			case "ChatMessage": if(chat!=null) chat.GotMessage(m); break;
			case "PlayerClanTagUpdate":
				var cuid = m.GetString(0);
				// Updates every entry with the matching cuid, then refreshes the chat box's user
				// list.
				foreach(var u in users) {
					if(u.cuid == cuid) {
						var newClanTag = m.GetString(1);
						u.clanTag = newClanTag;
					}
				}
				var lcb = LobbyChatBox.instance;
				if(lcb != null)
					lcb.RefreshUserList();
				break;
		}
	}
}

public class LobbyChatUser {
	public string cuid;
	public string username;
	public bool mod;
	public int xp;
	public string clanTag;
}
