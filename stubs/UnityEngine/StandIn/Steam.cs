// Part of the Steamworks stand-in: the one local user, friends and lobbies, read once from the environment:
//   STEAM_USER_ID    the local user's id (ulong; default 76561198000000042; 1 is refused and replaced by the default)
//   STEAM_USER_NAME  the local user's name (default "Player")
//   STEAM_FRIENDS    friends as id:name[:lobbyId] separated by ';' (default none); a friend with a lobby id is in this
//                    game (AppID 326460) in that lobby
//   STEAM_BUILD_ID   SteamApps.GetAppBuildId (default 1)
//   STEAM_API_URL    Steam's backend (e.g. http://127.0.0.1:8183/steam, the stand-in server), read at each
//                    RequestCurrentStats: the local user's achievements are GET {url}/achievements/{id}, one key a line
//                    (default none: no achievement is set)
// Callbacks are queued and delivered by SteamAPI.RunCallbacks. Overlay, stats, achievement and lobby calls are recorded
// (Calls) and logged as "[steam] ...".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using Steamworks;
using UnityEngine;

namespace StandIn
{
	public static class Steam
	{
		public const uint AppId = 326460;
		const ulong DefaultUser = 76561198000000042;

		internal sealed class Friend
		{
			internal ulong id;
			internal string name;
			internal ulong lobby;
		}

		static readonly object gate = new object();
		static readonly List<string> calls = new List<string>();
		static readonly List<object> queued = new List<object>();
		internal static readonly Dictionary<Type, List<Delegate>> dispatchers = new Dictionary<Type, List<Delegate>>();
		static readonly List<ulong> avatarIds = new List<ulong>();
		static ulong nextLobby = 109775240000000001;
		static readonly HashSet<string> achievements = new HashSet<string>();
		static readonly HttpClient http = new HttpClient();

		public static ulong UserId { get; }
		public static string UserName { get; }
		internal static readonly List<Friend> friends = new List<Friend>();
		internal static readonly int BuildId;

		/// <summary>The lobby the local user is in (0 if none).</summary>
		public static ulong CurrentLobby { get; internal set; }

		static Steam()
		{
			UserId = ulong.TryParse(Environment.GetEnvironmentVariable("STEAM_USER_ID"), out ulong id) && id != 1 && id != 0 ? id : DefaultUser;
			// Lobby ids are unique across processes: each user's run from its own thousand.
			nextLobby += UserId % 100000 * 1000;
			UserName = Environment.GetEnvironmentVariable("STEAM_USER_NAME") is string n && n.Length > 0 ? n : "Player";
			BuildId = int.TryParse(Environment.GetEnvironmentVariable("STEAM_BUILD_ID"), out int b) ? b : 1;
			foreach (var entry in (Environment.GetEnvironmentVariable("STEAM_FRIENDS") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				var f = entry.Split(':');
				if (f.Length < 2 || !ulong.TryParse(f[0], out ulong fid)) continue;
				friends.Add(new Friend { id = fid, name = f[1], lobby = f.Length > 2 && ulong.TryParse(f[2], out ulong l) ? l : 0 });
			}
		}

		/// <summary>The recorded overlay, stats, achievement and lobby calls so far.</summary>
		public static IReadOnlyList<string> Calls
		{
			get { lock (gate) return calls.ToArray(); }
		}

		/// <summary>An invitation into the lobby, as the overlay gives when the user accepts one: GameLobbyJoinRequested_t.</summary>
		public static void Invite(ulong lobbyId) => Queue(new GameLobbyJoinRequested_t { m_steamIDLobby = new CSteamID(lobbyId) });

		internal static void Record(string call)
		{
			lock (gate) calls.Add(call);
			Debug.Log("[steam] " + call);
		}

		internal static void Queue(object callback)
		{
			lock (gate) queued.Add(callback);
		}

		/// <summary>The local user's achievements, as Steam's backend (STEAM_API_URL) has them now.</summary>
		internal static void LoadAchievements()
		{
			var api = Environment.GetEnvironmentVariable("STEAM_API_URL");
			string[] keys = new string[0];
			if (!string.IsNullOrEmpty(api))
			{
				try { keys = http.GetStringAsync(api.TrimEnd('/') + "/achievements/" + UserId).Result.Split('\n', StringSplitOptions.RemoveEmptyEntries); }
				catch (AggregateException e) { Debug.Log("[steam] achievements not loaded: " + e.InnerException.Message); }
			}
			lock (gate)
			{
				achievements.Clear();
				achievements.UnionWith(keys);
			}
		}

		internal static bool Achieved(string name) { lock (gate) return achievements.Contains(name); }

		internal static ulong NewLobby() { lock (gate) return nextLobby++; }

		internal static Friend FindFriend(CSteamID id) => friends.Find(f => f.id == id.m_SteamID);

		internal static string NameOf(CSteamID id) => id.m_SteamID == UserId ? UserName : FindFriend(id)?.name ?? "[unknown]";

		/// <summary>The avatar image handle of a user: one per id, from 1 up.</summary>
		internal static int AvatarOf(CSteamID id)
		{
			lock (gate)
			{
				int i = avatarIds.IndexOf(id.m_SteamID);
				if (i < 0) { avatarIds.Add(id.m_SteamID); i = avatarIds.Count - 1; }
				return i + 1;
			}
		}

		internal static bool IsAvatar(int handle) { lock (gate) return handle >= 1 && handle <= avatarIds.Count; }

		internal static void Register(Type type, Delegate d)
		{
			lock (gate)
			{
				if (!dispatchers.TryGetValue(type, out var list)) dispatchers[type] = list = new List<Delegate>();
				list.Add(d);
			}
		}

		internal static void Unregister(Type type, Delegate d)
		{
			lock (gate) if (dispatchers.TryGetValue(type, out var list)) list.Remove(d);
		}

		/// <summary>Delivers every queued callback to each dispatcher registered for its struct type.</summary>
		internal static void RunCallbacks()
		{
			object[] now;
			lock (gate)
			{
				now = queued.ToArray();
				queued.Clear();
			}
			foreach (var cb in now)
			{
				Delegate[] targets;
				lock (gate) targets = dispatchers.TryGetValue(cb.GetType(), out var list) ? list.ToArray() : new Delegate[0];
				foreach (var d in targets)
				{
					try { d.DynamicInvoke(cb); }
					catch (System.Reflection.TargetInvocationException e) { Debug.LogError(e.InnerException); }
				}
			}
		}
	}
}
