// Stands in for the game's "SSLU Game v94" room: a game's lobby here (players, AIs, extra local tanks,
// title, options, teams, ready and wager, GameInfo and the lobby's RoomData); its rounds in
// GameRoom.Round.cs, a shot's flight and effects in GameRoom.Sim.cs, the computer players in
// GameRoom.Ai.cs. A background tick (every 100 ms, under the server's lock) drives what is timed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PlayerIOClient;

namespace Server
{
	public partial class GameRoom : RoomHandler
	{
		/// <summary>A human in the room.</summary>
		public class Seat
		{
			public Player Conn;
			public User User;
			public string Name, PartCode, Song;
			public int Team;
			public bool Ready, InResults, WonLast;
			public string Cuid { get { return Conn.ConnectUserId; } }
		}

		/// <summary>A computer player, or (Extra) one more tank of the host's played at the host's seat.</summary>
		public class Bot
		{
			public string Cuid, Name, PartCode = "clclcl";
			public int Lvl, Team;
			public bool WonLast, Extra;
			public MissionAIDef Def;
		}

		static readonly Random rand = Random.Shared;

		readonly List<Seat> seats = new List<Seat>();
		readonly List<Bot> ais = new List<Bot>(), extras = new List<Bot>();
		readonly GameOptions options = new GameOptions();
		GameType type;
		MissionDef mission;
		string title = "", host;
		int botsMade, hostIdle, ticks, launchAt;
		Timer timer;

		public override void OnJoin(Player player)
		{
			if (timer == null)
				open(player);
			var user = Server.Users[player.ConnectUserId];
			var refusal = type == GameType.MISSION && mission == null ? "mission_hero_already_exists"
				: seats.Any(s => s.Cuid == player.ConnectUserId) ? "sameidjoined"
				: round != null ? "inprogress"
				: seats.Count + ais.Count + extras.Count >= (type == GameType.RANGE || type == GameType.MISSION ? 1 : options.cap) ? "full" : null;
			if (refusal != null)
			{
				kick(player, refusal);
				return;
			}
			player.JoinData.TryGetValue("username", out var name);
			player.JoinData.TryGetValue("partCode", out var part);
			player.JoinData.TryGetValue("victorySong", out var song);
			seats.Add(new Seat { Conn = player, User = user, Name = name ?? user.Name, PartCode = part ?? "clclcl", Song = song ?? "", Ready = type == GameType.TM });
			if (type == GameType.RANGE)
				ais.Add(new Bot { Cuid = "ai1", Name = "Dummy", Lvl = 1, Team = 2 });
			changed();
			if (type == GameType.RANGE || type == GameType.MISSION)
				launch();
		}

		public override void OnLeave(Player player)
		{
			var seat = seats.FirstOrDefault(s => s.Conn == player);
			seats.Remove(seat);
			if (seats.Count == 0)
			{
				timer?.Dispose();
				timer = null;
				round = null;
				return;
			}
			if (seat == null)
				return;
			if (seat.Cuid == host)
				host = seats[0].Cuid;
			if (round != null)
			{
				// A leaver forfeits the wager: the round's end settles only the seats still there.
				seat.User.Coins = Math.Max(0, seat.User.Coins - options.wager);
				tankLeft(seat);
			}
			changed();
		}

		/// <summary>The room's kind and first settings come from the room data of the join that made it.</summary>
		private void open(Player first)
		{
			var data = RoomData;
			type = data.ContainsKey("range") ? GameType.RANGE : data.ContainsKey("mission") ? GameType.MISSION : data.ContainsKey("SP") ? GameType.SP : data.ContainsKey("tourneyID") ? GameType.TM : GameType.MP;
			data.TryGetValue("title", out title);
			title = title ?? "";
			host = first.ConnectUserId;
			options.type = type;
			if (type == GameType.MISSION)
			{
				data.TryGetValue("missionSet", out var set);
				mission = data.TryGetValue("missionNum", out var num) && int.TryParse(num, out var n) ? Content.C_MIS.getMission(set, n) : null;
				if (mission != null && !Server.Users[host].Unlocked(Content.C_MIS.getMissionSet(set).criteria))
					mission = null;
				else if (mission != null)
					options.options[options.SHOT_KEY] = mission.shotType;
			}
			TournamentRoom.MatchOptions(Server, data, options.options);
			options.RebuildConstraints();
			timer = new Timer(_ => { lock (Server) tick(); }, null, 100, 100);
		}

		public override void OnMessage(Player player, Message m)
		{
			var seat = seats.FirstOrDefault(s => s.Conn == player);
			if (seat == null)
				return;
			var edit = seat.Cuid == host && round == null;
			switch (m.Type)
			{
				case "Ready":
					if (round == null && (!m.GetBoolean(0) || seat.User.Coins >= options.wager))
						seat.Ready = m.GetBoolean(0);
					break;
				case "ChooseTeam":
					if (round == null && open(m.GetInt(0)))
						seat.Team = m.GetInt(0);
					break;
				case "ChangeTitle":
					if (edit)
						title = m.GetString(0);
					break;
				case "EditOptions":
					if (edit && type != GameType.MISSION && type != GameType.RANGE)
					{
						uint next = 0;
						options.LoadFromMessage(m, 0, ref next);
						keepToRules();
					}
					break;
				case "ChangePartCode":
					seat.PartCode = m.GetString(0);
					break;
				case "AddAI":
				case "AddHuman":
					if (edit && seats.Count + ais.Count + extras.Count < options.cap)
					{
						if (m.Type == "AddAI")
							ais.Add(new Bot { Cuid = "ai" + ++botsMade, Name = "Bot " + botsMade, Lvl = seat.User.Level });
						else
							extras.Add(new Bot { Cuid = host, Name = seat.Name + " " + (extras.Count + 2), Lvl = seat.User.Level, PartCode = seat.PartCode, Extra = true });
					}
					break;
				case "KickAI":
					if (edit)
						ais.RemoveAll(a => a.Cuid == m.GetString(0));
					break;
				case "KickHuman":
					if (edit && extras.Count > 0)
						extras.RemoveAt(extras.Count - 1);
					break;
				case "ChangeAILevel":
					foreach (var a in ais.Where(a => edit && a.Cuid == m.GetString(0)))
						a.Lvl = Math.Max(1, Math.Min(Content.XPLevels.Length, a.Lvl + (m.GetBoolean(1) ? 1 : -1)));
					break;
				case "ChooseAITeam":
				case "ChooseATTeam":
					foreach (var b in (m.Type == "ChooseAITeam" ? ais.Where(a => a.Cuid == m.GetString(0)) : extras.Where(e => e.Name == m.GetString(0))).ToList())
						if (edit && open(m.GetInt(1)))
							b.Team = m.GetInt(1);
					break;
				case "KickPlayer":
					foreach (var s in seats.Where(s => edit && s.Cuid == m.GetString(0) && s != seat).ToList())
						kick(s.Conn, "kicked");
					return;
				case "ReportPlayer":
					if (Server.Users.TryGetValue(m.GetString(0), out var reported))
						reported.ReportedBy.Add(seat.Cuid);
					return;
				case "Mod_KillRoom":
					foreach (var s in seats.Where(s => seat.User.Mod).ToList())
						kick(s.Conn, "gamekilled");
					return;
				case "ChatMessage":
					var toTeam = m.Count > 1 && m.GetBoolean(1);
					foreach (var s in seats.Where(s => s != seat && (!toTeam || teamOf(s) == teamOf(seat))))
						s.Conn.Send("ChatMessage", seat.Cuid, m.GetString(0), toTeam);
					return;
				case "LeavingResults":
					seat.InResults = false;
					break;
				case "RefreshGamePlayerObject":
				case "RefreshPayVault":
					break;
				default:
					if (round != null)
						play(seat, m);
					return;
			}
			changed();
		}

		/// <summary>GameOptions' rules, as the client's menus offer them: each option the rules (rebuilt from the options
		/// before it) no longer offer, or offer without the value set, falls back to its default, one at a time.</summary>
		private void keepToRules()
		{
			options.RebuildConstraints();
			var wrong = options.options.Keys.FirstOrDefault(k => !options.constraints.TryGetValue(k, out var c) || !c.vals.Contains(options.options[k]));
			if (wrong != null)
			{
				options.options.Remove(wrong);
				keepToRules();
			}
		}

		/// <summary>Whether a tank may take team t: 0 (undecided) always, else while fewer than half the cap hold it.</summary>
		private bool open(int t)
		{
			return t == 0 || (t == 1 || t == 2) && seats.Count(s => s.Team == t) + ais.Count(a => a.Team == t) + extras.Count(e => e.Team == t) < options.cap / 2;
		}

		private int teamOf(Seat seat)
		{
			var tank = round?.Tanks.FirstOrDefault(t => t.Seat == seat);
			return tank != null ? tank.Team : seat.Team;
		}

		/// <summary>Sends GameInfo; a room that is full and all ready launches once it has stayed so for three seconds, as the
		/// Room's LaunchCountdown counts them.</summary>
		private void changed()
		{
			sendInfo();
			bool go = round == null && type != GameType.RANGE && type != GameType.MISSION && seats.Count + ais.Count + extras.Count == options.cap
				&& seats.All(s => s.Ready && !s.InResults);
			launchAt = !go ? 0 : launchAt > 0 ? launchAt : ticks + 30;
		}

		/// <summary>GameInfo, the layout Game.gotGameInfo reads, to everyone seated; then the RoomData the lobby lists.</summary>
		private void sendInfo()
		{
			var m = Message.Create("GameInfo", Id, title, host, (int)type, type == GameType.MISSION || type == GameType.RANGE ? 1f : map().xpMult,
				mission != null, mission?.set ?? "", mission?.num ?? 0, options.theme, options.map, options.constraints.Count);
			foreach (var key in options.constraints.Keys)
				m.Add(key, options.GetOption<object>(key));
			m.Add(seats.Count);
			foreach (var s in seats)
				m.Add(s.Cuid, s.Name, s.User.Xp, s.User.Mod, s.Ready, s.Team, s.PartCode, s.InResults, s.WonLast, s.User.ClanTag, s.User.Coins, s.User.Elo);
			m.Add(ais.Count);
			foreach (var a in ais)
				m.Add(a.Cuid, a.Name, a.Lvl, a.Team, a.PartCode, a.WonLast);
			m.Add(extras.Count);
			foreach (var e in extras)
				m.Add(e.Team, e.Name);
			Broadcast(m);
			var head = seats.First(s => s.Cuid == host);
			foreach (var pair in new Dictionary<string, object> {
				{ "cap", options.cap - ais.Count - extras.Count }, { "friends", options.friends }, { "host_cuid", host }, { "host", head.Name }, { "title", title },
				{ "host_lvl", head.User.Level }, { "avglvl", (int)Math.Round(seats.Average(s => s.User.Level)) },
				{ "team", options.team }, { "mode", options.mode.key }, { "hp", options.hp }, { "turns", turnLimit() }, { "map", options.map },
				{ "theme", options.theme }, { "wager", options.wager }, { "playing", round != null }, { "lvldiff", options.lvldiff } })
				RoomData[pair.Key] = pair.Value.ToString();
		}

		private MapDef map() { return Content.C_MAP.maps[Math.Max(0, Math.Min(options.map, Content.C_MAP.maps.Length - 1))]; }

		private void tick()
		{
			if (++ticks % 10 == 0 && round == null && seats.Count > 1 && seats.Count + ais.Count + extras.Count == options.cap
				&& seats.All(s => s.Ready != (s.Cuid == host)))
			{
				if (++hostIdle >= 40)
				{
					hostIdle = 0;
					kick(seats.First(s => s.Cuid == host).Conn, "host_idle");
				}
			}
			else if (ticks % 10 == 0)
				hostIdle = 0;
			if (launchAt > 0 && ticks >= launchAt)
			{
				launchAt = 0;
				launch();
			}
			if (round != null || farewell != null)
				step();
		}
	}
}
