// Stands in for the game's "SSLU Tournament v94" room: entrants join until the size the host chose (option "cp": 4, 8
// or 16) is reached; then a knockout bracket in join order is drawn and each match whose two entrants are known is
// played in the game room "<room id>_<match id>" (EnterTourneyMatch to both, once neither is still in a game room).
// A game room reports its match's winner (MatchOver); the winner moves up, and the champion gets the winner's XP.
// An entrant who leaves loses the match being played or waited for. RESET_SECONDS after the final the tournament
// starts again with whoever is in the room. Everyone gets TourneyInfo at each change.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PlayerIOClient;

namespace Server
{
	public class TournamentRoom : RoomHandler
	{
		public class Entrant
		{
			public Player Conn;
			public User User;
			public string Name, PartCode;
			public int Id;
		}

		/// <summary>A bracket match: teams are entrant ids (-1: not known yet), state 0 waiting, 1 started, 2 finished;
		/// a match's children feed its t1 and t2.</summary>
		public class Match
		{
			public int Id, T1 = -1, T2 = -1, Winner = -1, State;
			public bool Entered;
			public Match Child1, Child2;
		}

		const int STARTED = 1, FINISHED = 2, TickMs = 200;
		/// <summary>Seconds from the final's end to the reset (the client counts the same RESET_TIMER_CAP).</summary>
		public static int RESET_SECONDS = 60;
		/// <summary>The game's tournament options: their keys and defaults (in this order), and the values each allows.</summary>
		static readonly TourneyOptions rules = new TourneyOptions();

		readonly List<Entrant> entrants = new List<Entrant>();
		/// <summary>Entrant id to name, kept after the entrant leaves (the bracket shows it).</summary>
		readonly Dictionary<int, string> teams = new Dictionary<int, string>();
		readonly Dictionary<string, object> options = rules.constraints.ToDictionary(c => c.Key, c => c.Value.def);
		readonly List<Match> matches = new List<Match>();
		Match final;
		string title, host;
		int made, resetTicks;
		Timer timer;

		int cap { get { return (int)options["cp"]; } }
		int winnerXP { get { return 50 * cap; } }

		public override void OnJoin(Player player)
		{
			if (timer == null)
			{
				RoomData.TryGetValue("title", out title);
				host = player.ConnectUserId;
				timer = new Timer(_ => { lock (Server) tick(); }, null, TickMs, TickMs);
			}
			var refusal = entrants.Any(e => e.Conn.ConnectUserId == player.ConnectUserId) ? "sameidjoined" : final != null ? "inprogress" : entrants.Count >= cap ? "full" : null;
			if (refusal != null)
			{
				kick(player, refusal);
				return;
			}
			var user = Server.Users[player.ConnectUserId];
			player.JoinData.TryGetValue("username", out var name);
			player.JoinData.TryGetValue("partCode", out var part);
			var e = new Entrant { Conn = player, User = user, Name = name ?? user.Name, PartCode = part ?? "clclcl", Id = ++made };
			entrants.Add(e);
			teams[e.Id] = e.Name;
			changed();
		}

		public override void OnLeave(Player player)
		{
			var e = entrants.FirstOrDefault(x => x.Conn == player);
			if (e == null)
				return;
			entrants.Remove(e);
			if (entrants.Count == 0)
			{
				timer.Dispose();
				return;
			}
			if (host == e.Conn.ConnectUserId)
				host = entrants[0].Conn.ConnectUserId;
			var playing = matches.FirstOrDefault(m => m.State == STARTED && (m.T1 == e.Id || m.T2 == e.Id));
			if (final == null)
				teams.Remove(e.Id);
			else if (playing != null)
				won(playing, playing.T1 == e.Id ? playing.T2 : playing.T1);
			changed();
		}

		public override void OnMessage(Player player, Message m)
		{
			switch (m.Type)
			{
				case "EditOptions":
					if (player.ConnectUserId != host || final != null)
						return;
					var size = cap;
					for (uint i = 0; i < m.GetInt(0); i++)
						if (options.TryGetValue(m.GetString(1 + 2 * i), out var old) && old.GetType() == m[2 + 2 * i].GetType())
							options[m.GetString(1 + 2 * i)] = m[2 + 2 * i];
					if (!rules.constraints[rules.CAP_KEY].vals.Contains(cap) || cap < entrants.Count)
						options["cp"] = size;
					changed();
					break;
				case "ChatMessage":
					foreach (var e in entrants.Where(e => e.Conn != player))
						e.Conn.Send("ChatMessage", player.ConnectUserId, m.GetString(0));
					break;
			}
		}

		/// <summary>The result of the game room of match matchID in tournament tourneyID: the winners' user ids.</summary>
		public static void MatchOver(StandInServer server, Dictionary<string, string> roomData, IEnumerable<string> winners)
		{
			if (roomData.TryGetValue("tourneyID", out var id) && server.Rooms.TryGetValue(id, out var room) && room is TournamentRoom t
				&& int.TryParse(roomData.GetValueOrDefault("matchID"), out var matchId) && t.matches.FirstOrDefault(m => m.Id == matchId) is Match match && match.State == STARTED)
			{
				var winner = t.entrants.FirstOrDefault(e => winners.Contains(e.Conn.ConnectUserId) && (e.Id == match.T1 || e.Id == match.T2));
				if (winner == null)
					return;
				t.won(match, winner.Id);
				t.changed();
			}
		}

		/// <summary>The tournament's options that a match's game room plays with (HP, shot type, wind, items).</summary>
		public static void MatchOptions(StandInServer server, Dictionary<string, string> roomData, Dictionary<string, object> gameOptions)
		{
			if (roomData.TryGetValue("tourneyID", out var id) && server.Rooms.TryGetValue(id, out var room) && room is TournamentRoom t)
				foreach (var key in new[] { "hp", "sh", "wd", "it" })
					gameOptions[key] = t.options[key];
		}

		private void won(Match match, int winner)
		{
			match.Winner = winner;
			match.State = FINISHED;
			var parent = matches.FirstOrDefault(m => m.Child1 == match || m.Child2 == match);
			if (parent != null)
			{
				if (parent.Child1 == match)
					parent.T1 = winner;
				else
					parent.T2 = winner;
				if (parent.T1 < 0 || parent.T2 < 0)
					return;
				parent.State = STARTED;
				var gone = new[] { parent.T1, parent.T2 }.Where(id => entrants.All(e => e.Id != id)).ToList();
				if (gone.Count > 0)
					won(parent, gone[0] == parent.T1 ? parent.T2 : parent.T1);
				return;
			}
			var champion = entrants.FirstOrDefault(e => e.Id == winner);
			if (champion != null)
			{
				champion.User.Xp += winnerXP;
				champion.Conn.Send("XPUpdate", champion.User.Xp);
			}
		}

		/// <summary>Draws the bracket once the room is full.</summary>
		private void changed()
		{
			if (final == null && entrants.Count == cap)
			{
				matches.Clear();
				final = draw(entrants.Select(e => e.Id).ToList());
			}
			send();
		}

		private Match draw(List<int> ids)
		{
			var m = new Match { Id = matches.Count + 1 };
			matches.Add(m);
			if (ids.Count == 2)
			{
				m.T1 = ids[0];
				m.T2 = ids[1];
				m.State = STARTED;
			}
			else
			{
				m.Child1 = draw(ids.Take(ids.Count / 2).ToList());
				m.Child2 = draw(ids.Skip(ids.Count / 2).ToList());
			}
			return m;
		}

		/// <summary>Sends each started match's entrants into it once neither is in a game room; after the final, counts to the reset.</summary>
		private void tick()
		{
			foreach (var m in matches.Where(m => m.State == STARTED && !m.Entered))
			{
				var pair = entrants.Where(e => e.Id == m.T1 || e.Id == m.T2).ToList();
				if (pair.Any(e => Server.Rooms.Values.Any(r => r is GameRoom && r.Players.Any(p => p.ConnectUserId == e.Conn.ConnectUserId))))
					continue;
				m.Entered = true;
				foreach (var e in pair)
					e.Conn.Send("EnterTourneyMatch", Id, m.Id);
			}
			if (final == null || final.Winner < 0 || ++resetTicks * TickMs < RESET_SECONDS * 1000)
				return;
			final = null;
			resetTicks = 0;
			teams.Clear();
			foreach (var e in entrants)
				teams[e.Id] = e.Name;
			changed();
		}

		/// <summary>TourneyInfo, the layout Tournament.GotTourneyInfo reads, to everyone; then the RoomData the lobby lists.</summary>
		private void send()
		{
			var m = Message.Create("TourneyInfo", Id, title ?? "", host, winnerXP, resetTicks * TickMs / 1000, options.Count);
			foreach (var o in options)
				m.Add(o.Key, o.Value);
			m.Add(entrants.Count);
			foreach (var e in entrants)
				m.Add(e.Conn.ConnectUserId, e.Name, e.Id, e.User.Xp, e.User.Mod, e.PartCode, e.User.ClanTag, e.User.Coins, e.User.Elo);
			m.Add(teams.Count);
			foreach (var t in teams)
				m.Add(t.Key, entrants.Any(e => e.Id == t.Key) ? t.Key : -1, t.Value);
			m.Add(final != null);
			if (final != null)
				add(m, final);
			foreach (var e in entrants)
				e.Conn.Send(m);
			var head = entrants.First(e => e.Conn.ConnectUserId == host);
			RoomData["cap"] = cap.ToString();
			RoomData["host"] = head.Name;
			RoomData["started"] = (final != null).ToString();
		}

		/// <summary>A match in pre-order: t1, t2, winner, t1hp, t2hp (-1: full), state, children.</summary>
		private static void add(Message m, Match match)
		{
			m.Add(match.T1, match.T2, match.Winner, -1, -1, match.State, match.Child1 == null ? 0 : 2);
			if (match.Child1 != null)
			{
				add(m, match.Child1);
				add(m, match.Child2);
			}
		}
	}
}
