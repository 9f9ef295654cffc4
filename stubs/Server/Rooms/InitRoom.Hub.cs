// Stands in for the game's "SSLU Init v94" room, the hub's part: tank upgrades (bought with the points of the
// player's level, reset once a week), clans (kept per server: create, request to join, approve or deny, kick, post,
// rename, leave; ClanUpdate to each member and requester who is online, PlayerClanTagUpdate to the rooms they are
// in), challenges completed by a round's stats, and Steam achievements pushed for completed challenges.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using PlayerIOClient;

namespace Server
{
	public partial class InitRoom
	{
		/// <summary>A clan as the init room keeps it: members (a pledge is a request to join) and messages, oldest first.</summary>
		public class ClanData
		{
			public string Tag, Name;
			public readonly List<(string Cuid, bool Leader, bool Pledge)> Members = new List<(string, bool, bool)>();
			public readonly List<(string Cuid, long Time, string Text)> Messages = new List<(string, long, string)>();
		}

		const int ClanLevel = 5, ResetDays = 7, MaxClanMessages = 50;
		static readonly ConditionalWeakTable<StandInServer, Dictionary<string, ClanData>> clanTables = new ConditionalWeakTable<StandInServer, Dictionary<string, ClanData>>();

		/// <summary>The server's clans by tag (tags compare without case).</summary>
		public static Dictionary<string, ClanData> Clans(StandInServer server)
		{
			return clanTables.GetValue(server, s => new Dictionary<string, ClanData>(StringComparer.OrdinalIgnoreCase));
		}

		private void tankUpgrade(User u, Message m)
		{
			if (m.Type == "BuyTankUpg")
			{
				var key = m.GetString(0);
				if (!parents().TryGetValue(key, out var parent) || u.TankUpgrades.ContainsKey(key) || parent != null && !u.TankUpgrades.GetValueOrDefault(parent)
					|| u.Level - 1 - u.TankUpgrades.Count < 1)
					return;
				u.TankUpgrades[key] = true;
			}
			else if (u.SkillResetWait <= 0 && u.TankUpgrades.Count > 0)
			{
				u.TankUpgrades.Clear();
				u.SkillResetWait = ResetDays;
			}
			else
				return;
			var update = Message.Create("TankUpgUpdate", u.SkillResetWait);
			pairs(update, u.TankUpgrades);
			send(u.Id, update);
		}

		/// <summary>Each tank upgrade node's key to its parent's (null for the four roots).</summary>
		private static Dictionary<string, string> parents()
		{
			var map = new Dictionary<string, string>();
			void walk(TankUpgradeDef[] defs, string parent)
			{
				foreach (var d in defs ?? new TankUpgradeDef[0])
				{
					map[d.nodeKey] = parent;
					walk(d.children, d.nodeKey);
				}
			}
			walk(Content.C_TANKUP.tankUpgrades, null);
			return map;
		}

		private void clan(User u, Message m)
		{
			var clans = Clans(Server);
			var mine = clanOf(u.Id);
			var me = mine?.Members.First(x => x.Cuid == u.Id);
			var leader = me != null && me.Value.Leader;
			string refusal = null;
			switch (m.Type)
			{
				case "CreateClan":
					var tag = m.GetString(0).Trim();
					refusal = mine != null ? "You are already in a clan" : u.Level < ClanLevel ? "You must be level " + ClanLevel + " to create a clan"
						: tag.Length < 2 || m.GetString(1).Trim().Length == 0 ? "Enter a clan tag and name" : clans.ContainsKey(tag) ? "That clan tag is taken" : null;
					if (refusal != null)
						break;
					mine = clans[tag] = new ClanData { Tag = tag, Name = m.GetString(1).Trim() };
					mine.Members.Add((u.Id, true, false));
					setTag(u, tag);
					break;
				case "RequestJoinClan":
					clans.TryGetValue(m.GetString(0).Trim(), out var wanted);
					refusal = mine != null ? "You are already in a clan" : wanted == null ? "No clan has the tag " + m.GetString(0).Trim() : null;
					if (refusal != null)
						break;
					mine = wanted;
					mine.Members.Add((u.Id, false, true));
					break;
				case "ApproveDenyClanMember":
				case "KickClanMember":
					var cuid = m.GetString(0);
					var at = mine == null ? -1 : mine.Members.FindIndex(x => x.Cuid == cuid && !x.Leader && x.Pledge == (m.Type != "KickClanMember"));
					if (!leader || at < 0)
						return;
					if (m.Type == "ApproveDenyClanMember" && m.GetBoolean(1))
					{
						mine.Members[at] = (cuid, false, false);
						setTag(Server.Users[cuid], mine.Tag);
					}
					else
					{
						mine.Members.RemoveAt(at);
						if (m.Type == "KickClanMember")
							setTag(Server.Users[cuid], "");
						send(cuid, clanUpdate(null));
					}
					break;
				case "LeaveClan":
					if (mine == null)
						return;
					mine.Members.RemoveAll(x => x.Cuid == u.Id);
					if (!me.Value.Pledge)
						setTag(u, "");
					if (mine.Members.All(x => x.Pledge))
					{
						clans.Remove(mine.Tag);
						foreach (var pledge in mine.Members)
							send(pledge.Cuid, clanUpdate(null));
						mine.Members.Clear();
					}
					else if (leader && !mine.Members.Any(x => x.Leader))
					{
						var heir = mine.Members.FindIndex(x => !x.Pledge);
						mine.Members[heir] = (mine.Members[heir].Cuid, true, false);
					}
					send(u.Id, clanUpdate(null));
					break;
				case "PostClanMessage":
					if (me == null || me.Value.Pledge || m.GetString(0).Trim().Length == 0)
						return;
					mine.Messages.Add((u.Id, DateTime.Now.ToBinary(), m.GetString(0).Trim()));
					if (mine.Messages.Count > MaxClanMessages)
						mine.Messages.RemoveAt(0);
					break;
				case "ChangeClanName":
					if (!leader || m.GetString(0).Trim().Length == 0)
						return;
					mine.Name = m.GetString(0).Trim();
					break;
				case "RefreshClan":
					send(u.Id, clanUpdate(mine));
					return;
			}
			if (refusal != null)
				send(u.Id, Message.Create("GameMessage", refusal));
			else if (mine != null)
				foreach (var x in mine.Members)
					send(x.Cuid, clanUpdate(mine));
		}

		/// <summary>The clan the user is in or has asked to join, or null.</summary>
		private ClanData clanOf(string cuid)
		{
			return Clans(Server).Values.FirstOrDefault(c => c.Members.Any(x => x.Cuid == cuid));
		}

		/// <summary>ClanUpdate: tag ("" for none), name, members (cuid, leader, pledge), messages (cuid, time, text).</summary>
		private static Message clanUpdate(ClanData c)
		{
			if (c == null)
				return Message.Create("ClanUpdate", "");
			var m = Message.Create("ClanUpdate", c.Tag, c.Name, c.Members.Count);
			foreach (var x in c.Members)
				m.Add(x.Cuid, x.Leader, x.Pledge);
			m.Add(c.Messages.Count);
			foreach (var x in c.Messages)
				m.Add(x.Cuid, x.Time, x.Text);
			return m;
		}

		/// <summary>A user's clan tag changes: kept, and told to the other rooms the user is in (lobby chat, game).</summary>
		private void setTag(User u, string tag)
		{
			u.ClanTag = tag;
			foreach (var room in Server.Rooms.Values.Where(r => !(r is InitRoom) && r.Players.Any(p => p.ConnectUserId == u.Id)).ToList())
				room.Broadcast("PlayerClanTagUpdate", u.Id, tag);
		}

		/// <summary>Sends to the user's own init room, if the user is online.</summary>
		private void send(string cuid, Message m)
		{
			send(Server, cuid, m);
		}

		private static void send(StandInServer server, string cuid, Message m)
		{
			if (server.Rooms.TryGetValue(cuid, out var room) && room is InitRoom)
				room.Broadcast(m);
		}

		/// <summary>After a round has added to the user's stats and coins: each challenge whose stat has reached its goal
		/// and was not yet rewarded gives its XP (CompletedChallenge with the new total), and the vault is refreshed
		/// (RefreshPayVault), since the round's gears are in it.</summary>
		public static void RoundOver(StandInServer server, User u)
		{
			foreach (var c in Content.C_CHAL.challenges.Where(c => u.Stats.GetValueOrDefault(c.stat) >= c.goal && u.ChallengesRewarded.Add(c.key)))
			{
				u.Xp += c.xpReward;
				send(server, u.Id, Message.Create("CompletedChallenge", c.key, u.Xp));
			}
			send(server, u.Id, Message.Create("RefreshPayVault"));
		}

		/// <summary>PushSteamAchievement: a completed challenge's achievement is set for the user (each push is logged).</summary>
		private static void achievement(User u, string key)
		{
			var c = Content.C_CHAL.getChallenge(key);
			bool set = c != null && u.Stats.GetValueOrDefault(c.stat) >= c.goal && u.SteamAchievements.Add(key);
			Console.WriteLine("[steam] PushSteamAchievement " + key + " for " + u.Id + (set ? ": set" : ": not set"));
		}
	}

	public partial class User
	{
		/// <summary>The challenges whose XP the user has had; the Steam achievements set for the user through
		/// PushSteamAchievement (the server stands in for Steam's backend here: WebPages.cs serves them).</summary>
		public readonly HashSet<string> ChallengesRewarded = new HashSet<string>(), SteamAchievements = new HashSet<string>();
	}
}
