// Stand-in for Steamworks.NET's value types, enums and callback structs (CSteamID, AppId_t, CGameID, HAuthTicket,
// SteamAPICall_t, EPersonaState, EFriendFlags, ELobbyType, PersonaStateChange_t, UserStatsReceived_t,
// GameLobbyJoinRequested_t, LobbyCreated_t, LobbyEnter_t, FriendGameInfo_t) and Callback<T>.
using System;

namespace Steamworks
{
	public struct CSteamID : IEquatable<CSteamID>
	{
		public ulong m_SteamID;

		public CSteamID(ulong id) { m_SteamID = id; }

		public bool Equals(CSteamID other) => m_SteamID == other.m_SteamID;
		public override bool Equals(object o) => o is CSteamID c && Equals(c);
		public override int GetHashCode() => m_SteamID.GetHashCode();
		public static bool operator ==(CSteamID a, CSteamID b) => a.m_SteamID == b.m_SteamID;
		public static bool operator !=(CSteamID a, CSteamID b) => a.m_SteamID != b.m_SteamID;
		public override string ToString() => m_SteamID.ToString();
	}

	public struct AppId_t
	{
		public uint m_AppId;

		public AppId_t(uint id) { m_AppId = id; }
	}

	public struct CGameID
	{
		public ulong m_GameID;

		public CGameID(AppId_t app) { m_GameID = app.m_AppId; }

		public AppId_t AppID() => new AppId_t((uint)(m_GameID & 0xFFFFFF));
	}

	public struct HAuthTicket
	{
		public uint m_HAuthTicket;
	}

	public struct SteamAPICall_t
	{
		public ulong m_SteamAPICall;
	}

	/// <summary>
	/// Only offline and online here; Steamworks.NET's EPersonaState also has busy, away, snooze and
	/// further states.
	/// </summary>
	public enum EPersonaState { k_EPersonaStateOffline = 0, k_EPersonaStateOnline = 1 }

	[Flags]
	public enum EFriendFlags { k_EFriendFlagImmediate = 4 }

	public enum ELobbyType { k_ELobbyTypePrivate = 0, k_ELobbyTypeFriendsOnly = 1, k_ELobbyTypePublic = 2 }

	public struct PersonaStateChange_t
	{
		public ulong m_ulSteamID;
	}

	public struct UserStatsReceived_t
	{
		public ulong m_nGameID;
	}

	public struct GameLobbyJoinRequested_t
	{
		public CSteamID m_steamIDLobby;
	}

	/// <summary>
	/// Carries the lobby id only; Steamworks.NET's LobbyCreated_t also has an m_eResult field.
	/// </summary>
	public struct LobbyCreated_t
	{
		public ulong m_ulSteamIDLobby;
	}

	public struct LobbyEnter_t
	{
		public ulong m_ulSteamIDLobby;
	}

	public struct FriendGameInfo_t
	{
		public CGameID m_gameID;
		public CSteamID m_steamIDLobby;
	}

	/// <summary>A registration for callbacks of struct type T, delivered by SteamAPI.RunCallbacks.</summary>
	public sealed class Callback<T>
	{
		public delegate void DispatchDelegate(T param);

		readonly DispatchDelegate dispatch;

		Callback(DispatchDelegate dispatch) { this.dispatch = dispatch; }

		public static Callback<T> Create(DispatchDelegate dispatch)
		{
			var cb = new Callback<T>(dispatch);
			StandIn.Steam.Register(typeof(T), dispatch);
			return cb;
		}

		public void Unregister() => StandIn.Steam.Unregister(typeof(T), dispatch);
	}
}
