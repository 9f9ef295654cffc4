// Stand-in for Steamworks.NET's interfaces (SteamAPI, SteamFriends, SteamUser, SteamUserStats, SteamMatchmaking,
// SteamApps, SteamAppList, SteamUtils) over the local stand-in state in StandIn.Steam: one local user, the friends a
// setting lists, lobbies made and joined in process, 32x32 blank avatars.
using System;
using StandIn;

namespace Steamworks
{
	public static class SteamAPI
	{
		public static bool IsSteamRunning() => true;
		public static void RunCallbacks() => Steam.RunCallbacks();
	}

	public static class SteamFriends
	{
		public static string GetPersonaName() => Steam.UserName;
		public static int GetFriendCount(EFriendFlags flags) => Steam.friends.Count;
		public static CSteamID GetFriendByIndex(int index, EFriendFlags flags) => new CSteamID(Steam.friends[index].id);
		public static string GetFriendPersonaName(CSteamID id) => Steam.NameOf(id);
		public static bool HasFriend(CSteamID id, EFriendFlags flags) => Steam.FindFriend(id) != null;

		public static EPersonaState GetFriendPersonaState(CSteamID id)
			=> id.m_SteamID == Steam.UserId || Steam.FindFriend(id) != null ? EPersonaState.k_EPersonaStateOnline : EPersonaState.k_EPersonaStateOffline;

		/// <summary>The local user plays this game, in its current lobby; a friend does when the setting gives a lobby.</summary>
		public static bool GetFriendGamePlayed(CSteamID id, out FriendGameInfo_t info)
		{
			info = new FriendGameInfo_t();
			ulong lobby;
			if (id.m_SteamID == Steam.UserId) lobby = Steam.CurrentLobby;
			else if (Steam.FindFriend(id) is var f && f != null && f.lobby != 0) lobby = f.lobby;
			else return false;
			info.m_gameID = new CGameID(new AppId_t(Steam.AppId));
			info.m_steamIDLobby = new CSteamID(lobby);
			return true;
		}

		/// <summary>False: the stand-in has every user's information at once.</summary>
		public static bool RequestUserInformation(CSteamID id, bool requireNameOnly) => false;

		public static int GetMediumFriendAvatar(CSteamID id) => Steam.AvatarOf(id);

		public static void ActivateGameOverlayToWebPage(string url) => Steam.Record("ActivateGameOverlayToWebPage " + url);
		public static void ActivateGameOverlayToUser(string dialog, CSteamID id) => Steam.Record("ActivateGameOverlayToUser " + dialog + " " + id);
		public static void ActivateGameOverlayInviteDialog(CSteamID lobby) => Steam.Record("ActivateGameOverlayInviteDialog " + lobby);
	}

	public static class SteamUser
	{
		public static CSteamID GetSteamID() => new CSteamID(Steam.UserId);

		/// <summary>The ticket is the local user id as 8 bytes, little-endian.</summary>
		public static HAuthTicket GetAuthSessionTicket(byte[] ticket, int maxTicket, out uint ticketLength)
		{
			BitConverter.TryWriteBytes(new Span<byte>(ticket, 0, 8), Steam.UserId);
			if (!BitConverter.IsLittleEndian) Array.Reverse(ticket, 0, 8);
			ticketLength = 8;
			return new HAuthTicket { m_HAuthTicket = 1 };
		}
	}

	public static class SteamUserStats
	{
		/// <summary>The user's achievements come from Steam's backend (STEAM_API_URL) before UserStatsReceived_t.</summary>
		public static bool RequestCurrentStats()
		{
			Steam.Record("RequestCurrentStats");
			Steam.LoadAchievements();
			Steam.Queue(new UserStatsReceived_t { m_nGameID = Steam.AppId });
			return true;
		}

		public static bool GetAchievement(string name, out bool achieved)
		{
			achieved = Steam.Achieved(name);
			Steam.Record("GetAchievement " + name + " -> " + achieved);
			return true;
		}
	}

	public static class SteamMatchmaking
	{
		public static SteamAPICall_t CreateLobby(ELobbyType type, int maxMembers)
		{
			ulong lobby = Steam.NewLobby();
			Steam.CurrentLobby = lobby;
			Steam.Record("CreateLobby " + type + " " + maxMembers + " -> " + lobby);
			Steam.Queue(new LobbyCreated_t { m_ulSteamIDLobby = lobby });
			Steam.Queue(new LobbyEnter_t { m_ulSteamIDLobby = lobby });
			return new SteamAPICall_t { m_SteamAPICall = lobby };
		}

		public static SteamAPICall_t JoinLobby(CSteamID lobby)
		{
			Steam.CurrentLobby = lobby.m_SteamID;
			Steam.Record("JoinLobby " + lobby);
			Steam.Queue(new LobbyEnter_t { m_ulSteamIDLobby = lobby.m_SteamID });
			return new SteamAPICall_t { m_SteamAPICall = lobby.m_SteamID };
		}

		public static void LeaveLobby(CSteamID lobby)
		{
			if (Steam.CurrentLobby == lobby.m_SteamID) Steam.CurrentLobby = 0;
			Steam.Record("LeaveLobby " + lobby);
		}
	}

	public static class SteamApps
	{
		public static int GetAppBuildId() => Steam.BuildId;
	}

	public static class SteamAppList
	{
		/// <summary>The name's length, or -1 when the app is unknown (only this game is known).</summary>
		public static int GetAppName(AppId_t app, out string name, int maxNameLength)
		{
			name = app.m_AppId == Steam.AppId ? "This game" : null;
			return name == null ? -1 : name.Length;
		}
	}

	public static class SteamUtils
	{
		public static bool GetImageSize(int image, out uint width, out uint height)
		{
			bool ok = Steam.IsAvatar(image);
			width = height = ok ? 32u : 0u;
			return ok;
		}

		/// <summary>A blank (all zero) 32x32 RGBA image.</summary>
		public static bool GetImageRGBA(int image, byte[] dest, int destBufferSize)
		{
			if (!Steam.IsAvatar(image) || destBufferSize < 32 * 32 * 4) return false;
			Array.Clear(dest, 0, 32 * 32 * 4);
			return true;
		}
	}
}
