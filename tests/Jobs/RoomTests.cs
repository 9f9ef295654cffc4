using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PlayerIOClient;
using Server;
using UnityEngine;
using Xunit;

/// <summary>Game rooms from the host's start: quick join, create, join (list and invite), the room's settings, teams
/// and the host-idle countdown, ready with a wager, tank parts, a skirmish with AIs and extra tanks, the moderator's
/// kill. A second player is a library client.</summary>
public class RoomJobTests : HostTestBase, IDisposable
{
	public RoomJobTests(HostFixture fixture) : base(fixture) { }

	/// <summary>The other players' connections, closed after each test so that no room outlives it.</summary>
	static readonly List<Connection> others = new List<Connection>();

	public new void Dispose()
	{
		others.ForEach(c => c.Disconnect());
		others.Clear();
		base.Dispose();
	}

	static string NewRoomId() => (200000000000000000L + new System.Random().Next()).ToString();

	/// <summary>A registered tester (the game's tester password) at that level, with that many gears; its client.</summary>
	Client Tester(string name, int level = 1, int gears = 0, bool mod = false)
	{
		var client = Await<Client>((ok, fail) => PlayerIO.QuickConnect.SimpleRegister("game", name, "password", null, null, null, null, null, null, ok, e => fail(e)));
		var user = fixture.Server.Users[client.ConnectUserId];
		if (Content.XPLevels == null) Content.GenerateLevels();
		user.Xp = Content.XPLevels[level - 1];
		if (mod)
			fixture.Server.Moderators.Add(user.Id);
		fixture.Server.Credit(user.Id, gears);
		client.Multiplayer.DevelopmentServer = new ServerEndpoint("127.0.0.1", 8184);
		return client;
	}

	/// <summary>Another player at that level in a game room: one it creates with the room data, or joins (null).</summary>
	static Connection Enter(Client client, string roomId, Dictionary<string, string> roomData = null)
	{
		var join = new Dictionary<string, string> { { "username", "Other" }, { "partCode", "clclcl" }, { "victorySong", "" } };
		var conn = Await<Connection>((ok, fail) => {
			if (roomData == null) client.Multiplayer.JoinRoom(roomId, join, ok, fail);
			else client.Multiplayer.CreateJoinRoom(roomId, PIO.gameConnName, true, roomData, join, ok, fail);
		});
		others.Add(conn);
		return conn;
	}

	/// <summary>Clicks the menu tree's items in turn: the n-th shown item (the root's, then the open submenu's with them).</summary>
	static void Menu(params int[] items)
	{
		foreach (int i in items)
		{
			Host.Runner.Run("click Root/MenuTree/MenuOption(Clone)#" + i);
			Host.Runner.Run("wait 2");
		}
	}

	static void Click(string path, int frames = 2)
	{
		Host.Runner.Run("click " + path);
		Host.Runner.Run("wait " + frames);
	}

	/// <summary>Clicks, then runs frames until the answer is in (and one more, for what it made to start).</summary>
	static void Click(string path, Func<bool> answered)
	{
		Host.Runner.Run("click " + path);
		WaitFor(answered, 50);
		Host.Runner.Run("wait 1");
	}

	/// <summary>In the Lobby as a new tester, with the messages shown there (what's new) closed.</summary>
	void Lobby(string name)
	{
		ReachLobby(name);
		while (GameMessage.showing()) Click("GameMessage/OkBtn", 1);
	}

	/// <summary>From the Lobby, MULTIPLAYER, CREATE GAME: in the room it hosts.</summary>
	void HostAGame(string name)
	{
		Lobby(name);
		Menu(0, 3);
		WaitFor(() => InRoom(), 200);
	}

	/// <summary>In the Room with that many players, the way in (cover, transition) gone.</summary>
	static bool InRoom(int players = 1) => Application.loadedLevelName == "Room" && Game.me?.cuid == PIO.client.ConnectUserId && Game.players.Count == players
		&& !LoadingCover.showing() && !Transition.isShowing();

	/// <summary>The player reaches the room of that id, a second player with the one there, through its Steam lobby.</summary>
	static void Joined(string id)
	{
		WaitFor(() => InRoom(2), 300);
		Assert.Equal(id, Game.options.roomID);
		Assert.Contains("JoinLobby " + id, StandIn.Steam.Calls);
	}

	[Fact]
	public void QuickJoinPicksTheOpenRoomNearestInLevel()
	{
		string near = NewRoomId(), mid = NewRoomId(), far = NewRoomId();
		Enter(Tester(NewName("near"), 3), near, new Dictionary<string, string>());
		Enter(Tester(NewName("mid"), 15), mid, new Dictionary<string, string>());
		Enter(Tester(NewName("far"), 40), far, new Dictionary<string, string>());
		Lobby(NewName("quick"));
		Click("Root/Sliders/Slider_Multiplayer/QuickJoinBtn");
		Joined(near);
	}

	[Fact]
	public void CreateGameHostsTheRoomUnderANewSteamLobby()
	{
		HostAGame(NewName("create"));
		string lobby = StandIn.Steam.Calls.Last(c => c.StartsWith("CreateLobby ")).Split(' ').Last();
		Assert.Equal(lobby, Game.options.roomID);
		Assert.True(Game.me.isHost());
		Assert.Contains("Text \"" + Me.getName() + "'s Game\"", StandIn.Engine.Tree("RoomTitle"));
		var listed = Await<RoomInfo[]>((ok, fail) => PIO.client.Multiplayer.ListRooms(PIO.gameConnName, null, 0, 0, ok, fail)).Single(r => r.Id == lobby);
		Assert.Equal(Me.getName(), listed.RoomData["host"]);
		Assert.Equal("2", listed.RoomData["cap"]);
		Assert.Equal("False", listed.RoomData["friends"]);
	}

	/// <summary>Two players, each in a program of its own, CREATE GAME at once: two rooms, one each (the room is named
	/// by its Steam lobby, and Steam's lobby ids are each their own).</summary>
	[Fact]
	public void TwoHostsCreatingGamesGetTwoRooms()
	{
		var ids = new ulong[] { 76561198000000601, 76561198000000602 };
		var hosts = ids.Select(id => new HostProcess(id, System.IO.Path.GetTempFileName())).ToList();
		string roomOf(ulong id)
		{
			lock (fixture.Server)
				return fixture.Server.Rooms.Values.OfType<GameRoom>().FirstOrDefault(r => r.Players.Any(p => p.ConnectUserId == "steam" + id))?.Id;
		}
		try
		{
			Parallel.ForEach(hosts, h => h.ReachLobby());
			hosts.ForEach(h => h.Run("click Root/MenuTree/MenuOption(Clone)#0", "wait 2", "click Root/MenuTree/MenuOption(Clone)#3", "wait 200"));
			Assert.True(HostProcess.Until(() => ids.All(id => roomOf(id) != null)));
			Assert.NotEqual(roomOf(ids[0]), roomOf(ids[1]));
		}
		finally
		{
			hosts.ForEach(h => h.Dispose());
		}
	}

	/// <summary>The list's room asks 1 gear and is far above in level: too few gears, then the level question, then the
	/// wager question on ready; exactly the wager is enough for each. The host, who wagered too, leaves the round: it
	/// loses the wager, and I win it by forfeit.</summary>
	[Fact]
	public void JoinFromTheListChecksGearsAndLevelAndReadyAsksTheWager()
	{
		string id = NewRoomId(), name = NewName("lister");
		var high = Tester(NewName("high"), 45, 1);
		var host = Enter(high, id, new Dictionary<string, string>());
		host.Send("EditOptions", 0, 0, 2, "wg", 1, "ld", 100);
		Tester(name);
		Lobby(name);
		string slot = "Root/Sliders/Slider_Multiplayer/Slots/GameSlot(Clone)";
		WaitFor(() => StandIn.Engine.Find(slot) != null, 100);
		Click(slot);
		Assert.Contains("[GameMessage] You do not have enough gears to join", output.ToString());
		Click("GameMessage/OkBtn");
		fixture.Server.Credit(PIO.client.ConnectUserId, 1);
		Me.gearStash.Refresh();
		WaitFor(() => Me.gearStash.gears == 1, 100);
		Click(slot);
		Assert.Contains("much higher level than you", StandIn.Engine.Tree("PopupDialog"));
		Click("PopupDialog/Btn2");
		Joined(id);
		Click("ControllerList/RoomMenuBtn(Clone)#0");
		Assert.Contains("Text \"Wager 1 Gear?\"", StandIn.Engine.Tree("PopupDialog"));
		Click("PopupDialog/Btn2", () => Game.me.ready);
		Assert.True(Game.me.ready);
		host.Send("Ready", true);
		WaitFor(() => Application.loadedLevelName == "Game" && Game.round?.me != null, 300);
		host.Disconnect();
		WaitFor(() => Application.loadedLevelName == "Results", 300);
		Assert.True(Results.victory);
		Assert.Equal(3, Results.gearsEarned);
		Assert.Equal(new[] { 4, 0 }, new[] { fixture.Server.Users[PIO.client.ConnectUserId].Coins, fixture.Server.Users[high.ConnectUserId].Coins });
	}

	/// <summary>Title, mode (Assassin is free for all from 3 players: the server applies GameOptions' rules to what was
	/// sent), map and theme, as the room's players and the lobby's list get them back.</summary>
	[Fact]
	public void TheHostEditsTitleOptionsMapAndTheme()
	{
		HostAGame(NewName("editor"));
		Click("RoomTitle/Wrench");
		Host.Runner.Run("type 2");
		Host.Runner.Run("wait 1");
		Host.Runner.Run("key Return");
		WaitFor(() => Game.options.title == Me.getName() + "'s Game2", 50);
		Click("RoomOptions/RoomOption(Clone)#0");
		var data = fixture.Server.Rooms[Game.options.roomID].RoomData;
		Click("RoomOptions/RoomOption(Clone)#0/RoomOptionButton(Clone)#2", () => data["mode"] == "as");
		Click("RoomOptions/MiniMap");
		Click("MapSel/MapSelBox(Clone)#2", () => data["map"] == "2");
		Click("RoomOptions/MiniMap");
		Click("MapSel/MapSelTheme(Clone)#1", () => data["theme"] == "1");
		Host.Runner.Run("wait 2");
		Assert.Equal(Me.getName() + "'s Game2", Game.options.title);
		Assert.Equal("as", Game.options.mode.key);
		Assert.False(Game.options.team);
		Assert.Equal(3, Game.options.cap);
		Assert.Equal(2, Game.options.map);
		Assert.Equal(1, Game.options.theme);
		Assert.Contains("Name \"Valley\"", StandIn.Engine.Tree("RoomOptions/MiniMap"));
		Assert.Equal(new[] { "as", "False", "3", "2", "1" }, new[] { data["mode"], data["team"], data["cap"], data["map"], data["theme"] });
	}

	/// <summary>A team, the invite overlay, the host-idle countdown once the other player is ready, and leaving.</summary>
	[Fact]
	public void TeamsInviteIdleCountdownAndLeave()
	{
		HostAGame(NewName("teamer"));
		string id = Game.options.roomID;
		Click("ControllerList/RoomMenuBtn(Clone)#1", () => Game.me.team == 1);
		Assert.Equal(1, Game.me.team);
		Click("ControllerList/RoomMenuBtn(Clone)#3");
		Assert.Contains("ActivateGameOverlayInviteDialog " + id, StandIn.Steam.Calls);
		var other = Tester(NewName("ready"));
		var conn = Enter(other, id);
		conn.Send("Ready", true);
		WaitFor(() => InRoom(2) && Game.players[1].ready, 100);
		WaitFor(() => StandIn.Engine.Find("PlayerSlots/PlayerSlot(Clone)#0").GetComponent<PlayerSlot>().kickTimer > 5, 400);
		Assert.Matches("Kicking \"\\(Kicking in 3[0-4]\\)\"", StandIn.Engine.Tree("PlayerSlots/PlayerSlot(Clone)#0"));
		Click("ControllerList/RoomMenuBtn(Clone)#4");
		WaitFor(() => Application.loadedLevelName == "Lobby", 100);
		Assert.Equal(other.ConnectUserId, fixture.Server.Rooms[id].RoomData["host_cuid"]);
	}

	/// <summary>A gun picked in the Lobby is kept and joins with the player; a chassis picked in the room reaches it.</summary>
	[Fact]
	public void PartsPickedOutOfAndInARoom()
	{
		string name = NewName("parts"), parts = "Sidebar/Hub(Clone)/Hub_Parts(Clone)/HubPartSlot(Clone)";
		Tester(name, 20);
		Lobby(name);
		Click("Sidebar/HubBtn", 15);
		Click("Sidebar/Hub(Clone)/HubTab(Clone)#3", 15);
		Click(parts + "#1/rightArrow");
		Click("Sidebar/Hub(Clone)/X");
		Assert.Equal("cldtcl", PlayerPrefs.GetString("part_code", ""));
		Menu(1, 3);
		WaitFor(() => InRoom(), 200);
		Assert.Equal("cldtcl", Game.me.partCode);
		Click("PlayerSlots/PlayerSlot(Clone)/TankBox", 15);
		Click(parts + "#0/rightArrow", () => Game.me.partCode == "rddtcl");
		Click("Sidebar/Hub(Clone)/X");
		Assert.Equal("rddtcl", Game.me.partCode);
		Assert.Equal("rddtcl", PlayerPrefs.GetString("part_code", ""));
	}

	/// <summary>Before it, a locked mission is asked for: it must not leave the game-joining flag set.</summary>
	[Fact]
	public void SkirmishAddsLevelsMovesAndKicksAIsAndExtraTanks()
	{
		Lobby(NewName("skirmish"));
		Scene_Lobby.instance.StartMission("8", 0);
		Menu(1, 3);
		WaitFor(() => InRoom(), 200);
		Click("PlayerSlots/WaitingSlot(Clone)/AddAIBtn", () => Game.ais.Count == 1);
		Click("PlayerSlots/AISlot(Clone)/Level/UpArrow", () => Game.ais[0].lvl == 2);
		Click("PlayerSlots/AISlot(Clone)/TeamBox/RightArrow", () => Game.ais[0].team == 1);
		Assert.Equal(2, Game.ais.Single().lvl);
		Assert.Equal(1, Game.ais.Single().team);
		Click("RoomOptions/RoomOption(Clone)#2");
		Click("RoomOptions/RoomOption(Clone)#2/RoomOptionButton(Clone)#1", () => StandIn.Engine.Find("PlayerSlots/WaitingSlot(Clone)") != null);
		Click("PlayerSlots/WaitingSlot(Clone)/AddHumanBtn", () => Game.additionalTanks.Count == 1);
		Click("PlayerSlots/AdditionalTankSlot(Clone)/TeamBox/RightArrow", () => Game.additionalTanks[0].team == 1);
		Assert.Equal(4, Game.options.cap);
		Assert.Equal(1, Game.additionalTanks.Single().team);
		Assert.Contains("Name \"" + Game.additionalTanks[0].username + "\"", StandIn.Engine.Tree("PlayerSlots/AdditionalTankSlot(Clone)"));
		Click("PlayerSlots/AISlot(Clone)/BoxesEnd/KickBtn", () => Game.ais.Count == 0);
		Click("PlayerSlots/AdditionalTankSlot(Clone)/BoxesEnd/KickBtn", () => Game.additionalTanks.Count == 0);
		Assert.Empty(Game.ais);
		Assert.Empty(Game.additionalTanks);
	}

	[Fact]
	public void AModeratorKillsTheRoom()
	{
		string name = NewName("mod");
		Tester(name, mod: true);
		HostAGame(name);
		var other = Enter(Tester(NewName("victim")), Game.options.roomID);
		var gone = new TaskCompletionSource<string>();
		other.OnDisconnect += (s, reason) => gone.TrySetResult(reason);
		WaitFor(() => InRoom(2), 100);
		Click("ModKillRoomBtn");
		WaitFor(() => Application.loadedLevelName == "Lobby" && gone.Task.IsCompleted, 100);
		Assert.Contains("[GameMessage] The game has been shut down.", output.ToString());
		Assert.True(gone.Task.IsCompleted);
	}

	/// <summary>A GameInfo with no options: the player count follows the option count.</summary>
	[Fact]
	public void GameOptionsReadWithNoOptionsLeaveTheReaderAfterTheCount()
	{
		var options = new GameOptions();
		uint next = 0;
		options.LoadFromMessage(Message.Create("GameInfo", 3, 1, 0, 2), 0, ref next);
		Assert.Equal(3u, next);
	}
}
