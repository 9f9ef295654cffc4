// Stands in for the game's "SSLU Init v94" room: the lobby's part. The daily win (DailyWinUpdate on login and
// on the day's first won round; ClaimDailyWin spins the wheel: DailyWinSpin with the slice picked, its gears
// added to the vault), the release notes read (ReadNews), and the XP leaderboard notice at a round's end
// (UpdateLeaderboardPos when the player's rank has risen).
using System;
using System.Linq;
using PlayerIOClient;

namespace Server
{
	public partial class User
	{
		/// <summary>The last day (UTC) the user won a round, and claimed that day's win.</summary>
		public DateTime WonDay, ClaimedDay;
	}

	public partial class InitRoom
	{
		/// <summary>The gears of the wheel's slices, in DailyWinSpinner's order.</summary>
		private static readonly int[] wheel = { 10, 3, 10, 1, 0, 100, 0, 1 };
		private static readonly Random wheelPick = Random.Shared;

		private static Message dailyWin(User u)
		{
			return Message.Create("DailyWinUpdate", u.WonDay == DateTime.UtcNow.Date, u.ClaimedDay == DateTime.UtcNow.Date);
		}

		private void claimDailyWin(Player player)
		{
			var u = Server.Users[player.ConnectUserId];
			if (u.WonDay != DateTime.UtcNow.Date || u.ClaimedDay == u.WonDay)
				return;
			u.ClaimedDay = u.WonDay;
			var slice = wheelPick.Next(wheel.Length);
			u.Coins += wheel[slice];
			player.Send("DailyWinSpin", slice);
			player.Send(dailyWin(u));
		}

		/// <summary>The newest release notes the player has been shown: sent back as InitSuccess's last news seen.</summary>
		private void readNews(Player player, Message m)
		{
			Server.Users[player.ConnectUserId].LastNewsSeen = m.GetInt(0);
		}

		/// <summary>At a round's end, for each player (by its game connection): the day's first win, and the
		/// player's new place on the XP board (users with XP, most first) when it has risen.</summary>
		public static void RoundEnded(StandInServer server, Player conn, User u, int xpGained, bool victory)
		{
			if (victory && u.WonDay != DateTime.UtcNow.Date)
			{
				u.WonDay = DateTime.UtcNow.Date;
				conn.Send(dailyWin(u));
			}
			var before = u.Xp - xpGained;
			var others = server.Users.Values.Where(o => o != u && o.Xp > 0).ToList();
			int rankOld = before > 0 ? 1 + others.Count(o => o.Xp > before) : 0, rankNew = u.Xp > 0 ? 1 + others.Count(o => o.Xp > u.Xp) : 0;
			if (rankNew > 0 && (rankOld == 0 || rankNew < rankOld))
				conn.Send("UpdateLeaderboardPos", "xp", u.Xp, rankOld, rankNew, others.Count + 1);
		}
	}
}
