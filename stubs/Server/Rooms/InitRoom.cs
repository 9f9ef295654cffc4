// Stands in for the game's "SSLU Init v94" room: each user's own room (its id is the user id). On
// join it sends the player's stored state as InitSuccess; a second login of the same user is refused
// within a minute of the user's last one, else takes over.
using System;
using System.Collections.Generic;
using PlayerIOClient;

namespace Server
{
	public partial class InitRoom : RoomHandler
	{
		/// <summary>While another session of the user is live, a login within a minute of the user's last (refused ones
		/// count) is refused with already_on; a later one takes over (logged_on_elsewhere to the others).</summary>
		public override void OnJoin(Player player)
		{
			var user = Server.Users[player.ConnectUserId];
			var recent = DateTime.UtcNow - user.LastLogin < TimeSpan.FromMinutes(1);
			user.LastLogin = DateTime.UtcNow;
			if (recent && Players.Count > 1)
			{
				kick(player, "already_on");
				return;
			}
			foreach (var other in Players.ToArray())
			{
				if (other != player)
					kick(other, "logged_on_elsewhere");
			}
			player.Send(InitSuccess(user));
			player.Send(dailyWin(user));
		}

		/// <summary>Each message type the init room answers goes to its handler (in the InitRoom.*.cs files).</summary>
		public override void OnMessage(Player player, Message message)
		{
			switch (message.Type)
			{
				case "ClaimDailyWin": claimDailyWin(player); break;
				case "ReadNews": readNews(player, message); break;
				case "BuyTankUpg": case "ResetTankUpgs": tankUpgrade(Server.Users[player.ConnectUserId], message); break;
				case "CreateClan": case "RequestJoinClan": case "ApproveDenyClanMember": case "KickClanMember":
				case "LeaveClan": case "PostClanMessage": case "ChangeClanName": case "RefreshClan": clan(Server.Users[player.ConnectUserId], message); break;
				case "PushSteamAchievement": achievement(Server.Users[player.ConnectUserId], message.GetString(0)); break;
				// The player object and the vault are the server's own memory: nothing to reload.
				case "RefreshPayVault": case "RefreshInitPlayerObject": break;
			}
		}

		/// <summary>The layout Me.Load reads: xp, elo, mod, last news seen, hacker flag, then the
		/// items, tank upgrades, weapon upgrades, stats and missions blocks.</summary>
		public static Message InitSuccess(User u)
		{
			var m = Message.Create("InitSuccess", u.Xp, u.Elo, u.Mod, u.LastNewsSeen, u.PossibleHacker);
			pairs(m, u.ItemCounts);
			pairs(m, u.ItemXp);
			m.Add(u.SkillResetWait);
			pairs(m, u.TankUpgrades);
			pairs(m, u.WeaponXp);
			pairs(m, u.Stats);
			m.Add(u.Missions.Count);
			foreach (var set in u.Missions)
			{
				m.Add(set.Key, set.Value.Count);
				foreach (var done in set.Value)
					m.Add(done);
			}
			return m;
		}

		private static void pairs<T>(Message m, Dictionary<string, T> block)
		{
			m.Add(block.Count);
			foreach (var pair in block)
				m.Add(pair.Key, pair.Value);
		}
	}
}
