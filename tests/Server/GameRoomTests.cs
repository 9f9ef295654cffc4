using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PlayerIOClient;
using Tests.Library;
using Xunit;
using static Tests.Library.StandInFixture;

namespace Tests.Server
{
	/// <summary>The game room's rules, through the library's Connection; layouts are read as the game's parsers read them.</summary>
	[Collection("StandIn")]
	public class GameRoomTests : StandInTests
	{
		public GameRoomTests(StandInFixture standIn) : base(standIn) { }

		/// <summary>A new user's connection to a game room, and what the room has sent it.</summary>
		private sealed class Seat
		{
			public readonly Client Client = NewClient();
			public readonly Connection Conn;
			public readonly TaskCompletionSource<string> Gone = new TaskCompletionSource<string>();
			private readonly BlockingCollection<Message> got = new BlockingCollection<Message>();

			public Seat(string roomId, Dictionary<string, string> roomData, bool join = false)
			{
				var data = new Dictionary<string, string> { { "username", "Tester" }, { "partCode", "clclcl" }, { "victorySong", "epic" } };
				Conn = Wait<Connection>((ok, fail) => {
					Callback<Connection> hook = c => {
						c.OnMessage += (s, m) => got.Add(m);
						c.OnDisconnect += (s, reason) => Gone.TrySetResult(reason);
						ok(c);
					};
					if (join)
						Client.Multiplayer.JoinRoom(roomId, data, hook, fail);
					else
						Client.Multiplayer.CreateJoinRoom(roomId, "SSLU Game v94", true, roomData, data, hook, fail);
				});
			}

			/// <summary>The next message of that type (that meets the condition); those before it are passed over.</summary>
			public Message Next(string type, Func<Message, bool> condition = null)
			{
				while (got.TryTake(out var m, TimeSpan.FromSeconds(20)))
					if (m.Type == type && (condition == null || condition(m)))
						return m;
				throw new TimeoutException(type);
			}

			/// <summary>A skirmish against one AI, launched: its first Turn.</summary>
			public static Seat Skirmish(out Turn turn)
			{
				var seat = new Seat(null, new Dictionary<string, string> { { "SP", "true" } });
				seat.Conn.Send("AddAI");
				seat.Conn.Send("Ready", true);
				seat.Next("Launch");
				turn = new Turn(seat.Next("Turn"));
				return seat;
			}
		}

		/// <summary>A Turn read in Round.initTurn's order, for a mode with no data of its own.</summary>
		private sealed class Turn
		{
			public readonly List<object[]> Tanks = new List<object[]>();
			public readonly short[] Heights = new short[Map.LEN];
			public readonly int ArsenalOwner;
			public readonly List<object[]> Arsenal, Props = new List<object[]>();

			public Turn(Message m)
			{
				uint i = 12, n = (uint)m.GetInt(i++);
				for (int k = 0; k < n; k++, i += 23 + (uint)m.GetInt(i + 22))
					Tanks.Add(Enumerable.Range(0, 23).Select(j => m[i + (uint)j]).ToArray());
				for (int k = 0; k < Map.LEN; k++)
					Heights[k] = (short)m.GetInt(i++);
				ArsenalOwner = m.GetInt(i);
				Arsenal = PIO.genArray(m, i + 2, m.GetInt(i + 1), 5, ref i).Select(r => r.ToArray()).ToList();
				i += 1 + 4 * (uint)m.GetInt(i);
				n = (uint)m.GetInt(i++);
				for (int k = 0; k < n; k++)
				{
					var size = m.GetString(i + 1) == "target" ? 5u : 0u;
					Props.Add(Enumerable.Range(0, (int)size).Select(j => m[i + (uint)j]).ToArray());
					i += size;
				}
			}

			public object[] Mine(string cuid) { return Tanks.Single(t => (string)t[2] == cuid && !(bool)t[1]); }
		}

		/// <summary>GameInfo's player rows, read as Game.gotGameInfo reads them; the index after them.</summary>
		private static List<List<object>> players(Message info, out uint next)
		{
			next = 0;
			new GameOptions().LoadFromMessage(info, 8, ref next);
			return PIO.genArray(info, next + 1, info.GetInt(next), 12, ref next);
		}

		private static uint find(Message m, string kind) { return (uint)Enumerable.Range(0, (int)m.Count).First(i => m[(uint)i] as string == kind); }

		[Fact]
		public void JoiningSendsGameInfoInItsLayoutAndTheLobbyListsTheRoom()
		{
			var id = Guid.NewGuid().ToString("N");
			var host = new Seat(id, new Dictionary<string, string> { { "title", "Tanks" } });
			standIn.Server.Credit(host.Client.ConnectUserId, 7);
			var guest = new Seat(id, null, true);

			var info = guest.Next("GameInfo");
			Assert.Equal(new object[] { id, "Tanks", host.Client.ConnectUserId, (int)GameType.MP, false }, new[] { info[0], info[1], info[2], info[3], info[5] });
			Assert.IsType<float>(info[4]);
			var options = new GameOptions();
			uint next = 0;
			options.LoadFromMessage(info, 8, ref next);
			Assert.Equal("dm", options.GetOption<string>(options.MODE_KEY));
			Assert.Equal(2, options.cap);
			var row = players(info, out next).Single(p => (string)p[0] == host.Client.ConnectUserId);
			Assert.Equal(new object[] { "Tester", 0, false, false, 0, "clclcl", false, false, "", 7, 0f }, row.Skip(1));
			Assert.Equal(new object[] { 0, 0 }, new[] { info[next], info[next + 1] });
			Assert.Equal(next + 2, info.Count);

			var listed = Wait<RoomInfo[]>((ok, fail) => guest.Client.Multiplayer.ListRooms("SSLU Game v94", new Dictionary<string, string> { { "title", "Tanks" }, { "host_cuid", host.Client.ConnectUserId } }, 10, 0, ok, fail)).Single();
			Assert.Equal(new[] { "2", "False", "Tester", "True", "dm", "200", "0", "False", "1" }, new[] { "cap", "friends", "host", "team", "mode", "hp", "map", "playing", "avglvl" }.Select(k => listed.RoomData[k]));
			var third = new Seat(id, null, true);
			Assert.Equal("full", third.Next("DisconnectReason").GetString(0));
		}

		/// <summary>Full and all ready, the room launches three seconds later; an unready in between starts the count again.</summary>
		[Fact]
		public void ReadyLaunchesTheRoundAndTurnCarriesTanksTerrainAndArsenal()
		{
			var me = new Seat(null, new Dictionary<string, string> { { "SP", "true" } });
			me.Conn.Send("AddAI");
			me.Conn.Send("Ready", true);
			System.Threading.Thread.Sleep(1500);
			me.Conn.Send("Ready", false);
			me.Conn.Send("Ready", true);
			var since = System.Diagnostics.Stopwatch.StartNew();
			me.Next("Launch");
			Assert.True(since.ElapsedMilliseconds >= 2500);
			var turn = new Turn(me.Next("Turn"));

			Assert.Equal(2, turn.Tanks.Count);
			Assert.Single(turn.Tanks, t => (bool)t[1]);
			Assert.Equal(turn.Mine(me.Client.ConnectUserId)[0], turn.ArsenalOwner);
			Assert.Equal(12, turn.Arsenal.Sum(w => (int)w[1] + (int)w[2] + (int)w[3] + (int)w[4]));
			Assert.Equal(Content.C_MAP.maps[0].hpa, turn.Heights);
		}

		[Fact]
		public void FireLandsWhereTheGroundIsAndItsCraterLowersTheNextTurn()
		{
			var me = Seat.Skirmish(out var turn);
			var tank = turn.Mine(me.Client.ConnectUserId);
			var weapon = turn.Arsenal.First();

			me.Conn.Send("Fire", tank[0], weapon[0], Enumerable.Range(0, 4).First(l => (int)weapon[1 + l] > 0), 50, (int)tank[8] < 500 ? 45 : 315);
			var sim = me.Next("Simulation");
			uint p = find(sim, "Proj"), e = find(sim, "Expl");
			double x = sim.GetDouble(p + 4), y = sim.GetDouble(p + 5), vx = sim.GetDouble(p + 6), vy = sim.GetDouble(p + 7);
			for (int k = 1; k < sim.GetInt(p + 2) - sim.GetInt(p + 1); k++)
			{
				x += vx;
				y += vy;
				vx += sim.GetDouble(p + 8);
				vy += sim.GetDouble(p + 9);
			}
			Assert.Equal(sim.GetDouble(e + 4), x, 6);
			Assert.Equal(Map.mapY(x, turn.Heights), sim.GetDouble(e + 5), 6);
			Assert.True(y <= Map.mapY(x, turn.Heights));
			var after = new Turn(me.Next("Turn"));
			var column = (int)Math.Round(x / 5);
			Assert.True(after.Heights[column] < turn.Heights[column]);
		}

		/// <summary>What a shot's option and weapon bring: with Atmospheric Nudge on, a second full-power shot in a row straight up
		/// is turned aside; an earthquake shakes the ground (the next Turn is marked quaked, with new heights) and hurts every
		/// other tank.</summary>
		[Fact]
		public void NudgeTurnsRepeatedShotsStraightUpAndAQuakeShakesTheGround()
		{
			var me = new Seat(null, new Dictionary<string, string> { { "SP", "true" } });
			me.Conn.Send("AddAI");
			me.Conn.Send("EditOptions", 0, 0, 1, "ng", true);
			me.Conn.Send("Ready", true);
			me.Next("Launch");
			var turn = new Turn(me.Next("Turn"));
			var round = RoundOf(standIn.Server, me.Client.ConnectUserId);
			var mine = round.Tanks.First(t => !t.IsAi);
			lock (standIn.Server)
			{
				mine.Arsenal["quake"] = new[] { 1, 0, 0, 0 };
				mine.Straight = 1;
				mine.X = 500;
			}

			me.Conn.Send("Fire", mine.Id, "quake", 0, 100, 0);
			var sim = me.Next("Simulation");
			Assert.NotEqual(0, sim.GetDouble(find(sim, "Proj") + 6), 6);
			var after = me.Next("Turn");
			Assert.True(after.GetBoolean(7));
			var next = new Turn(after);
			Assert.True(turn.Heights.Zip(next.Heights).Count(h => h.First != h.Second) > 100);
			var ai = next.Tanks.Single(t => (bool)t[1]);
			Assert.True((int)ai[12] < (int)ai[13]);
		}

		[Fact]
		public void MoveBeyondTheFuelIsCorrected()
		{
			var me = Seat.Skirmish(out var turn);
			var tank = turn.Mine(me.Client.ConnectUserId);
			var way = (int)tank[8] < 500 ? 1 : -1;

			me.Conn.Send("Move", tank[0], (float)((int)tank[8] + 400 * way), (int)tank[10] - 1);
			var fix = me.Next("MovementCorrection");
			Assert.Equal((int)tank[8] + (int)tank[10] * way, fix.GetInt(0));
			Assert.Equal(0, fix.GetInt(1));
		}

		[Fact]
		public void TheOneLeftWinsAndTheGearsEarnedAreInTheVault()
		{
			var id = Guid.NewGuid().ToString("N");
			var host = new Seat(id, null);
			var guest = new Seat(id, null, true);
			host.Conn.Send("Ready", true);
			guest.Conn.Send("Ready", true);
			host.Next("Launch");
			guest.Conn.Disconnect();

			var end = host.Next("EndRound");
			Assert.True(end.GetBoolean(1) && end.GetBoolean(2));
			var gears = 10 + 3 * (uint)end.GetInt(9);
			Assert.Equal(2, end.GetInt(gears));
			Wait((ok, fail) => host.Client.PayVault.Refresh(ok, fail));
			Assert.Equal(end.GetInt(gears + 1), host.Client.PayVault.Coins);
			Assert.Equal(2, host.Client.PayVault.Coins);
			host.Conn.Send("LeavingResults");
			var back = players(host.Next("GameInfo", m => !(bool)players(m, out _)[0][7]), out _)[0];
			Assert.True((bool)back[8]);
		}

		[Fact]
		public void AMissionRoomPlaysItsMissionAtOnceAndALockedOneIsRefused()
		{
			var me = new Seat(null, new Dictionary<string, string> { { "mission", "true" }, { "missionSet", "T" }, { "missionNum", "0" } });

			var info = me.Next("GameInfo");
			Assert.Equal(new object[] { (int)GameType.MISSION, true, "T", 0 }, new[] { info[3], info[5], info[6], info[7] });
			me.Next("Launch");
			var turn = new Turn(me.Next("Turn"));
			Assert.Equal(Content.C_MIS.getMission("T", 0).heroX, (int)turn.Mine(me.Client.ConnectUserId)[8]);
			Assert.Equal(new[] { 600, 820 }, turn.Props.Select(t => (int)t[2]));
			Assert.All(turn.Props, t => Assert.IsType<float>(t[4]));
			Assert.Equal(Content.C_MIS.getMission("T", 0).map, turn.Heights);

			var locked = new Seat(null, new Dictionary<string, string> { { "mission", "true" }, { "missionSet", "8" }, { "missionNum", "0" } });
			Assert.Equal("mission_hero_already_exists", locked.Next("DisconnectReason").GetString(0));
		}

		[Fact]
		public void TeamChatReachesOnlyTheTeam()
		{
			var id = Guid.NewGuid().ToString("N");
			var a = new Seat(id, null);
			a.Conn.Send("EditOptions", 0, 0, 1, "cp", 4);
			var b = new Seat(id, null, true);
			var c = new Seat(id, null, true);
			a.Conn.Send("ChooseTeam", 1);
			b.Conn.Send("ChooseTeam", 1);
			c.Conn.Send("ChooseTeam", 2);
			a.Next("GameInfo", m => players(m, out _).Sum(p => (int)p[5]) == 4);
			a.Conn.Send("ChatMessage", "ours", true);
			a.Conn.Send("ChatMessage", "all", false);

			var heard = b.Next("ChatMessage");
			Assert.Equal(new object[] { a.Client.ConnectUserId, "ours", true }, new[] { heard[0], heard[1], heard[2] });
			Assert.Equal("all", c.Next("ChatMessage").GetString(1));
		}

		[Fact]
		public void TheHostKicksAPlayer()
		{
			var id = Guid.NewGuid().ToString("N");
			var host = new Seat(id, null);
			var guest = new Seat(id, null, true);

			host.Conn.Send("KickPlayer", guest.Client.ConnectUserId);
			Assert.Equal("kicked", guest.Next("DisconnectReason").GetString(0));
			Assert.True(guest.Gone.Task.Wait(TimeSpan.FromSeconds(10)));
			Assert.Equal("kicked", guest.Gone.Task.Result);
		}

		[Fact]
		public void TheRangeMovesItsDummyAndATracerShowsThePath()
		{
			var me = new Seat(null, new Dictionary<string, string> { { "range", "true" } });
			var turn = new Turn(me.Next("Turn"));
			var tank = turn.Mine(me.Client.ConnectUserId);
			var dummy = turn.Tanks.Single(t => (bool)t[1]);

			me.Conn.Send("ChangeRangeAIPos", 600, dummy[0]);
			var moved = me.Next("Movement");
			Assert.Equal(new object[] { dummy[0], 600 }, new[] { moved[0], moved[1] });
			me.Conn.Send("UseItem", tank[0], "tracer", 2, 40, 45);
			var tracer = me.Next("Tracer");
			Assert.True(tracer.Count > 4 && tracer.Count % 2 == 0);
			Assert.InRange(tracer.GetInt(0) - (int)tank[8], 5, 40);
		}
	}
}
