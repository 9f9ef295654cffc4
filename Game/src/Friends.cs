using System.Collections.Generic;
using Steamworks;

/// <summary>
/// The player's Steam friends, read once at connect (Init runs on a background thread; the list is
/// replaced whole when read). A friend is inGame when playing this game in a lobby, inGameLobby being
/// that lobby, whose id is also the game room's id.
/// </summary>
public static class Friends {
	const uint APP_ID = 326460;
	public static List<Friend> friends = new List<Friend>();

	public class Friend {
		public CSteamID id;
		public string name;
		public bool inGame;
		public CSteamID inGameLobby;
	}

	public static void Init() {
		List<Friend> list = new List<Friend>();
		if (SteamManager.Initialized) {
			int count = SteamFriends.GetFriendCount(EFriendFlags.k_EFriendFlagImmediate);
			for (int i = 0; i < count; i++) {
				Friend f = new Friend();
				f.id = SteamFriends.GetFriendByIndex(i, EFriendFlags.k_EFriendFlagImmediate);
				f.name = SteamFriends.GetFriendPersonaName(f.id);
				FriendGameInfo_t game;
				if (SteamFriends.GetFriendGamePlayed(f.id, out game) && game.m_gameID.AppID().m_AppId == APP_ID) {
					f.inGameLobby = game.m_steamIDLobby;
					f.inGame = f.inGameLobby.m_SteamID != 0;
				}
				list.Add(f);
			}
		}
		friends = list;
	}
}
