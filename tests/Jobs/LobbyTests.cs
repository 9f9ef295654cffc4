using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using PlayerIOClient;
using Server;
using UnityEngine;
using Xunit;

/// <summary>The lobby and social jobs from the host's start: the menu, the server list, chat, mute and report,
/// leaderboards, the daily win, Steam friends, the update check and news, gamepad navigation.</summary>
public class LobbyJobTests : HostTestBase
{
	/// <summary>
	/// Steam id of "Buddy" in STEAM_FRIENDS. A room whose host_cuid is "steam" plus this id counts
	/// as hosted by that friend.
	/// </summary>
	const ulong FriendId = 76561198000000777;
	/// <summary>
	/// Both the friend's lobby in STEAM_FRIENDS and the room id handed to Join, so the friend's
	/// game and the server room are the same room.
	/// </summary>
	const string FriendLobby = "109775249999999001";

	/// <summary>The Steam stand-in reads its friends once, so they are set before any test runs: one plays this game in
	/// FriendLobby, one does not.</summary>
	[ModuleInitializer]
	internal static void SteamFriends() => Environment.SetEnvironmentVariable("STEAM_FRIENDS", FriendId + ":Buddy:" + FriendLobby + ";76561198000000888:Pal");

	public LobbyJobTests(HostFixture fixture) : base(fixture) { }

	/// <summary>Runs the test with the game's two outside addresses pointed at the stand-in's pages; after it, the game
	/// knows no newer build again (as a new process), so other tests' new players get no release notes.</summary>
	void WithPages(Action test)
	{
		// Every "/api" in the fixture's address becomes "/www/", so an address ending in /api
		// points at the page root of the same server instead.
		string www = fixture.ApiUrl.Replace("/api", "/www/");
		Environment.SetEnvironmentVariable("WWW_REDIRECT", www);
		try { test(); }
		finally
		{
			// This runs in finally, so the redirect and the build id are reset even when the test
			// throws. A leftover newestBuildID would make later logins see a newer build.
			Environment.SetEnvironmentVariable("WWW_REDIRECT", null);
			CheckForUpdates.newestBuildID = 0;
		}
	}

	/// <summary>In the Lobby with the menu's selection back at its first item, its focus off the sliders (both outlive the scene).</summary>
	void LobbyAtTop(string name)
	{
		ReachLobby(name);
		// This is cleared first so the arrow keys move the menu tree rather than a slider.
		MenuTree.SelSlider = false;
		// Escape leaves any open branch, and the six UpArrow presses walk the selection back up to
		// the first item from wherever the previous test left it.
		Run("key Escape", "key UpArrow", "key UpArrow", "key UpArrow", "key UpArrow", "key UpArrow", "key UpArrow");
	}

	/// <summary>
	/// Looks up the server's record for the user this host is connected as, by PlayerIO's connect
	/// user id.
	/// </summary>
	User MyUser() => fixture.Server.Users[PIO.client.ConnectUserId];

	/// <summary>Another player: a newly registered client joined to the room (made with roomData if new); what it gets is kept.</summary>
	sealed class Other
	{
		public string Name;
		/// <summary>
		/// Set inside the register callback before joining, so Id works as soon as registration
		/// succeeds.
		/// </summary>
		public Client Client;
		public Connection Conn;
		/// <summary>
		/// Filled by the connection's OnMessage handler for the whole life of the connection.
		/// </summary>
		public readonly List<Message> Got = new List<Message>();
		public string Id => Client.ConnectUserId;
	}

	/// <summary>
	/// Chains register, room join and connection through callbacks inside Await: ok resolves with
	/// the connection, fail with the error. A null roomId lets the server choose the room id, and
	/// roomData is passed as the data for a room that gets created.
	/// </summary>
	Other Join(string roomId, string roomType, Dictionary<string, string> roomData = null)
	{
		var other = new Other { Name = NewName("o") };
		// A local copy of the name, captured by the nested callbacks.
		var name = other.Name;
		other.Conn = Await<Connection>((ok, fail) => PlayerIO.QuickConnect.SimpleRegister("game", name, "password", null, null, null, null, null, null, client => {
			other.Client = client;
			client.Multiplayer.CreateJoinRoom(roomId, roomType, true, roomData, new Dictionary<string, string> { { "username", name } }, conn => {
				// The handler is attached before ok, so messages sent right after Join returns are
				// already recorded.
				conn.OnMessage += (s, m) => other.Got.Add(m);
				ok(conn);
			}, fail);
		}, e => fail(e)));
		// Fails the test here if Await returned without a connection, rather than on a later null
		// access.
		Assert.NotNull(other.Conn);
		return other;
	}

	/// <summary>In the Lobby with the lobby chat joined, and another player in the same chat room.</summary>
	Other ChatWithOther()
	{
		ReachLobby(NewName("chat"));
		// Waits up to 500 ticks; the assertion then prints every state that gates the chat, so a
		// timeout shows which one was still blocking.
		WaitFor(LobbyChat.chatActive, 500);
		Assert.True(LobbyChat.chatActive(), "lobChat " + Settings.lobChat + " cover " + LoadingCover.showing() + " retry " + Global.lobbyLoadRetryMission + " loading " + LobbyChat.loading + " chat " + (LobbyChat.chat != null) + " scene " + Application.loadedLevelName);
		// The room is found by the player's connect user id, not by a known id; First throws if
		// the player is in no chat room.
		var room = fixture.Server.Rooms.Values.OfType<ChatRoom>().First(r => r.Players.Any(p => p.ConnectUserId == PIO.client.ConnectUserId));
		var other = Join(room.Id, PIO.chatConnName);
		// Two users means the player plus the joined client.
		WaitFor(() => LobbyChat.users.Count == 2, 100);
		return other;
	}

	[Fact]
	public void MenuTreeOptionsLeadWhereTheirCodeSays()
	{
		// Each Escape below returns to the tree's root before the next branch is entered by its
		// DownArrow count.
		LobbyAtTop(NewName("menu"));
		Run("key Return", "wait 2");
		Assert.Equal(LobbySliders.SliderState.MP, LobbySliders.state);
		Assert.Equal("MULTIPLAYER", MenuTree.par.GetComponent<MenuOption>().text);
		Run("key Escape", "key DownArrow", "key Return", "wait 2");
		Assert.Equal(LobbySliders.SliderState.SP, LobbySliders.state);
		Run("key Escape", "key DownArrow", "key DownArrow", "key Return", "key Return", "key DownArrow", "key DownArrow", "key Return", "wait 2");
		Assert.Contains("ActivateGameOverlayToWebPage http://steamcommunity.com/stats/APP_ID/leaderboards/743177/", StandIn.Steam.Calls);
		Assert.Equal(LobbySliders.SliderState.LB, LobbySliders.state);
		Run("key Escape", "key DownArrow", "key Return", "key Return", "wait 2");
		Assert.Contains("ActivateGameOverlayToWebPage http://forums.game.example", StandIn.Steam.Calls);
		Run("key Escape", "key DownArrow", "key Return", "wait 2");
		Assert.Contains("Text \"SETTINGS\"", StandIn.Engine.Tree("Sidebar/Hub(Clone)"));
		// Return opens settings, then DownArrow and Return choose quit. The quit clears Hub.hub
		// and sets QuitRequested, which is reset so later tests do not see it.
		Run("key Return", "key DownArrow", "key Return");
		Assert.Null(Hub.hub);
		Assert.True(StandIn.Engine.QuitRequested);
		StandIn.Engine.QuitRequested = false;
		// Four UpArrow presses from the quit item reach the option that starts the firing range,
		// asserted by the game type.
		Run("key UpArrow", "key UpArrow", "key UpArrow", "key UpArrow", "key Return");
		WaitFor(() => Application.loadedLevelName == "Game", 300);
		Assert.Equal(GameType.RANGE, Game.options.type);
	}

	[Fact]
	public void MissionSetArrowsPageThroughTheSetsAndStopAtTheFirst()
	{
		ReachLobby(NewName("sets"));
		const string slots = "Root/Sliders/Slider_Singleplayer/SPSlots", arrows = slots + "/SetHolder/Top/Arrow";
		// One right click moves from the first set to the next.
		Run("click " + arrows + "Right", "wait 2");
		string tree = StandIn.Engine.Tree(slots);
		Assert.Contains("MissionSet \"Mission Set 2\"", tree);
		Assert.Contains("Title \"Rough Terrain\"", tree);
		// Counts the slot boxes: for example "aXbXc".Split("X") gives 3 parts, so 2 boxes.
		Assert.Equal(2, tree.Split("SPSlotBox(Clone)").Length - 1);
		// Three left clicks from set 1: the first reaches set 0, and the other two must not go
		// below it.
		Run("click " + arrows + "Left", "click " + arrows + "Left", "click " + arrows + "Left", "wait 2");
		Assert.Equal(0, LobbySPSlots.set);
		Assert.Contains("Title \"Tutorial\"", StandIn.Engine.Tree(slots));
	}

	[Fact]
	public void ServerListShowsRoomsWithTheirBadgesKeepsFriendsOnlyToFriendsAndCoolsDownRefresh()
	{
		ReachLobby(NewName("list"));
		// The rooms are created before any refresh, each with a server-chosen id and its own
		// title.
		var open = Join(null, PIO.gameConnName, new Dictionary<string, string> { { "title", "Open Game" } });
		var far = Join(null, PIO.gameConnName, new Dictionary<string, string> { { "title", "Veterans" } });
		var stranger = Join(null, PIO.gameConnName, new Dictionary<string, string> { { "title", "Strangers Only" } });
		var buddy = Join(FriendLobby, PIO.gameConnName, new Dictionary<string, string> { { "title", "Buddies Only" } });
		Join(null, PIO.tournamentConnName, new Dictionary<string, string> { { "title", "Cup" } });
		var rooms = fixture.Server.Rooms.Values;
		var veterans = rooms.First(r => r.Players.Any(p => p.ConnectUserId == far.Id)).RoomData;
		// Both the host's and the average level are set to 60, so the row shows in red with "lv.
		// 60" and the "LVL DIFF" column.
		veterans["host_lvl"] = veterans["avglvl"] = "60";
		// Friends-only with no friend as host, so this room must not appear in the list.
		rooms.First(r => r.Players.Any(p => p.ConnectUserId == stranger.Id)).RoomData["friends"] = "True";
		var buddies = rooms.First(r => r.Id == FriendLobby).RoomData;
		buddies["friends"] = "True";
		// The host is the Steam friend, so this friends-only room is listed with the friend's name
		// "Buddy".
		buddies["host_cuid"] = "steam" + FriendId;
		// Waits for any refresh already running to end, so the first click below starts a fresh
		// one.
		WaitFor(() => !Scene_Lobby.REFRESHING, 200);
		// The second click comes immediately after the first. Exactly one AudioSource with the
		// "menu" clip must exist afterwards, so the second click is not acted on.
		Run("click Root/Sliders/Slider_Multiplayer/Slots/ListTitle(Clone)/RefreshBtn", "click Root/Sliders/Slider_Multiplayer/Slots/ListTitle(Clone)/RefreshBtn");
		Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)).Cast<AudioSource>(), a => a.clip.name == "menu");
		WaitFor(() => !Scene_Lobby.REFRESHING, 200);
		string list = StandIn.Engine.Tree("Root/Sliders/Slider_Multiplayer");
		Assert.Contains("Name \"Open Game\"", list);
		Assert.Contains("Details \"<#99FF99>lv. 1 ", list);
		Assert.Contains("Name \"Veterans\"", list);
		Assert.Contains("Details \"<#FF9999>lv. 60 ", list);
		Assert.Contains("Text \"LVL DIFF\"", list);
		Assert.Contains("Name \"Buddies Only\"", list);
		Assert.Contains("Name \"Buddy\"", list);
		Assert.DoesNotContain("Strangers Only", list);
		Assert.Contains("Players \"1\"", list);
		// The open game's slot is in open_slots; the Veterans slot is only checked in slots.
		Assert.Contains(Slider_Multiplayer.open_slots, g => g.GetComponent<GameSlot>().r.RoomData["title"] == "Open Game");
		Assert.Contains(Slider_Multiplayer.slots, g => g.GetComponent<GameSlot>().r.RoomData["title"] == "Veterans");
		foreach (var o in new[] { open, far, stranger, buddy })
			o.Conn.Disconnect();
	}

	[Fact]
	public void LobbyChatListsItsUsersRelaysMessagesAndFiltersProfanityAsSet()
	{
		var other = ChatWithOther();
		Assert.Contains("Level \"1\"", StandIn.Engine.Tree("Root/LobbyChat"));
		// The filter is on when the first line arrives and off for the second, so only the first
		// is masked.
		Settings.profanityFilter = true;
		other.Conn.Send("ChatMessage", "what a bastard shot");
		WaitFor(() => LobbyChat.GetMessages().Count == 1, 100);
		Settings.profanityFilter = false;
		other.Conn.Send("ChatMessage", "no bastard here");
		WaitFor(() => LobbyChat.GetMessages().Count == 2, 100);
		Run("type gg all", "wait 1", "key Return");
		// Waits for three things together: the typed line shown locally, a third message stored,
		// and the same text relayed to the other client.
		WaitFor(() => StandIn.Engine.Tree("Root/LobbyChat").Contains("ChatLine(Clone) \"gg all\"") && LobbyChat.GetMessages().Count == 3
			&& other.Got.Any(m => m.Type == "ChatMessage" && m.GetString(1) == "gg all"), 100);
		string chat = StandIn.Engine.Tree("Root/LobbyChat");
		Assert.Contains("ChatLine(Clone) \"what a ******* shot\"", chat);
		Assert.Contains("ChatLine(Clone) \"no bastard here\"", chat);
		Assert.Contains("ChatLine(Clone) \"gg all\"", chat);
		Assert.Contains("User \"" + other.Name + "\"", chat);
		Assert.Contains("User \"" + StandIn.Steam.UserName + "\"", chat);
		// Single proves the relay happened exactly once, with the sender's id at index 0 and the
		// text at index 1.
		Assert.Single(other.Got, m => m.Type == "ChatMessage" && m.GetString(0) == PIO.client.ConnectUserId && m.GetString(1) == "gg all");
		Assert.Equal(3, LobbyChat.GetMessages().Count);
		other.Conn.Disconnect();
		// The other client's disconnect drops the user list back to the player alone.
		WaitFor(() => LobbyChat.users.Count == 1, 100);
		// A chat connection that drops while the player stays in the lobby is joined again.
		LobbyChat.chat.conn.Disconnect();
		WaitFor(() => LobbyChat.chat.conn.Connected, 300);
		Assert.True(LobbyChat.chat.conn.Connected);
	}

	/// <summary>The chat room the user is in, and where the other player stands in its list.</summary>
	(ChatRoom Room, int At) ChatOf(string cuid, Other other)
	{
		// Reads under the server's lock, since rooms and their player lists change while the host
		// runs.
		lock (fixture.Server)
		{
			var room = fixture.Server.Rooms.Values.OfType<ChatRoom>().FirstOrDefault(r => r.Players.Any(p => p.ConnectUserId == cuid));
			// At is -1 when there is no room, or when other is absent or null; a null id matches
			// no player. So ChatOf(me, null) yields only the room.
			return (room, room == null ? -1 : room.Players.FindIndex(p => p.ConnectUserId == other?.Id));
		}
	}

	/// <summary>A player muted in the lobby chat stays muted when the game is started again (each run a program of
	/// its own, with the same PlayerPrefs); unmuted, the player's lines show again.</summary>
	[Fact]
	public void MutedUsersChatIsHiddenAndTheMuteListKept()
	{
		// A fixed Steam id and one PlayerPrefs file, so both processes log in as the same user
		// with the same saved mute list.
		const ulong id = 76561198000000701;
		string prefs = System.IO.Path.GetTempFileName(), me = "steam" + id;
		Other other;
		using (var first = new HostProcess(id, prefs))
		{
			first.ReachLobby();
			first.Run("wait 250");
			Assert.True(HostProcess.Until(() => ChatOf(me, null).Room != null));
			other = Join(ChatOf(me, null).Room.Id, PIO.chatConnName);
			// The UI row is chosen by the other's position in the server's player list, so the
			// test relies on both listing users in the same order.
			first.Run("wait 50", "click Root/LobbyChat/ChatUser(Clone)#" + ChatOf(me, other).At + "/Mute");
			first.Quit();
		}
		using (var again = new HostProcess(id, prefs))
		{
			again.ReachLobby();
			again.Run("wait 250");
			// The second process must be in a chat room that holds the other client before
			// anything is sent.
			Assert.True(HostProcess.Until(() => ChatOf(me, other).At >= 0));
			// Sent while still muted.
			other.Conn.Send("ChatMessage", "can you hear me");
			string user = "Root/LobbyChat/ChatUser(Clone)#" + ChatOf(me, other).At;
			// A second Mute click toggles the mute off, then prints the user row's tree.
			again.Run("wait 50", "click " + user + "/Mute", "tree " + user);
			Assert.True(HostProcess.Until(() => again.Printed.Contains("Name \"" + other.Name + "\"")));
			other.Conn.Send("ChatMessage", "now you can");
			again.Run("wait 50", "tree Root/LobbyChat/Chunks");
			// Quit returns all output the process printed, which includes both tree dumps.
			string printed = again.Quit();
			Assert.Contains("ChatLine(Clone) \"now you can\"", printed);
			// The line sent while muted stays hidden even after the unmute.
			Assert.DoesNotContain("can you hear me", printed);
		}
		other.Conn.Disconnect();
	}

	[Fact]
	public void ReportInTheRoomReachesTheServerOnce()
	{
		// The host's room exists, with a fixed id, before the player reaches the lobby, so
		// JoinGame can join it by that id.
		var host = Join("109775240000005555", PIO.gameConnName, new Dictionary<string, string> { { "title", "Report Me" } });
		ReachLobby(NewName("report"));
		Scene_Lobby.instance.JoinGame("109775240000005555");
		WaitFor(() => Application.loadedLevelName == "Room" && Game.players.Count == 2, 300);
		// ReportBtn opens a confirmation, and Btn2 confirms the report.
		Run("wait 5", "click PlayerSlots/PlayerSlot(Clone)/BoxesEnd/ReportBtn", "click PopupDialog/Btn2");
		WaitFor(() => fixture.Server.Users[host.Id].ReportedBy.Count > 0, 100);
		Assert.Contains(PIO.client.ConnectUserId, fixture.Server.Users[host.Id].ReportedBy);
		Assert.True(ReportList.isReported(host.Id));
		// A second report is refused on the client with a message, and the server still holds one
		// reporter.
		Run("click PlayerSlots/PlayerSlot(Clone)/BoxesEnd/ReportBtn");
		Assert.Contains("[GameMessage] You have already reported this user.", output.ToString());
		Assert.Single(fixture.Server.Users[host.Id].ReportedBy);
		host.Conn.Disconnect();
	}

	[Fact]
	public void ClanLeaderboardComesFromTheStandInAndARankUpIsNoticed() => WithPages(() =>
	{
		var clans = InitRoom.Clans(fixture.Server);
		// Two clans with 700 and 900 XP, each with one member registered as a server user keyed by
		// its tag.
		foreach (var (tag, name, xp) in new[] { ("LOW", "Lowlanders", 700), ("TOP", "Top Guns", 900) })
		{
			var member = fixture.Server.Users[tag] = new User { Id = tag, Name = tag, Xp = xp };
			clans[tag] = new InitRoom.ClanData { Tag = tag, Name = name };
			clans[tag].Members.Add((member.Id, true, false));
		}
		LobbyAtTop(NewName("ranks"));
		// The check is run here, and the wait that follows needs the clan board's two entries.
		CheckForUpdates.Check();
		WaitFor(() => Leaderboards.leaderboardInfo?.clanlb.Length == 2, 200);
		// The first three presses open the leaderboards; the next Return and two DownArrow presses
		// pick the clan board.
		Run("key DownArrow", "key DownArrow", "key DownArrow", "key Return", "key DownArrow", "key DownArrow", "key Return", "wait 5");
		string board = StandIn.Engine.Tree("Root/Sliders/Slider_Leaderboards");
		Assert.Contains("Rank \"1.\"", board);
		Assert.Contains("Name \"Top Guns\"", board);
		Assert.Contains("Score \"900\"", board);
		// TOP at 900 must come before LOW at 700 in the board's tree.
		Assert.True(board.IndexOf("[TOP]") < board.IndexOf("[LOW]"));
		// Notices queued in earlier tests' rounds (shown only in a lobby or room) are not this player's.
		LeaderboardPos.queue.Clear();
		var me = MyUser();
		// 1000 XP puts the player above both clans' members before the round-end report.
		me.Xp = 1000;
		InitRoom.RoundEnded(fixture.Server, fixture.Server.Rooms[me.Id].Players[0], me, 999, false);
		WaitFor(() => LeaderboardPos.notif != null, 150);
		// Gives the notice time to be built before its tree is read.
		Run("wait 120");
		string notice = StandIn.Engine.Tree("LeaderboardPosNotif(Clone)");
		Assert.Contains("Rank \"1\"", notice);
		Assert.Contains("Cheer \"Top 1!\"", notice);
	});

	[Fact]
	public void DailyWinClaimSpinsToTheServersSliceAndAddsItsGears()
	{
		string name = NewName("daily");
		Boot(true, name);
		WaitFor(() => Scene_Connect.CANADVANCE, 250);
		// The win is set on the server after the first login. The quit and fresh login then let
		// the lobby read it at start.
		MyUser().WonDay = DateTime.UtcNow.Date;
		Quit();
		ReachLobby(name);
		Assert.Contains("Text", StandIn.Engine.Tree("Root/Sliders/Slider_News/WinOfTheDay/Btn"));
		Run("click Root/Sliders/Slider_News/WinOfTheDay/Btn");
		WaitFor(() => Scene_Lobby.root.Find("DailyWinSpinner").gameObject.activeSelf, 100);
		Run("wait 325");
		var nums = Enumerable.Range(0, 8).Select(i => StandIn.Engine.Find("Root/DailyWinSpinner/Spinner/Nums/Num" + i)).ToList();
		// The slice the spinner stopped on is the one scaled above 2.4 on x.
		var landed = nums.Single(n => n.transform.localScale.x > 2.4f);
		int gears = MyUser().Coins;
		// A zero-gear win is shown as "X", and any other amount by its number.
		Assert.Equal(gears == 0 ? "X" : gears.ToString(), landed.transform.Find("Text").GetComponent<TMPro.TextMeshPro>().text);
		// Either nothing was won, or the gear stash has loaded with the won amount.
		WaitFor(() => MyUser().Coins == 0 || GearStash.LOADED && Me.gearStash.gears == gears, 100);
		Assert.Equal(gears, Me.gearStash.gears);
		Assert.Contains("Claimed", StandIn.Engine.Tree("Root/Sliders/Slider_News/WinOfTheDay"));
		Assert.Equal(DateTime.UtcNow.Date, MyUser().ClaimedDay);
	}

	[Fact]
	public void SpinnerOnAZeroSliceSoundsTheLossNotTheWin()
	{
		ReachLobby(NewName("zero"));
		// The spin is pushed from the server side straight to the player's own room connection,
		// with slice value 4 and no claim.
		fixture.Server.Rooms[PIO.client.ConnectUserId].Players[0].Send("DailyWinSpin", 4);
		WaitFor(() => Scene_Lobby.root.Find("DailyWinSpinner").gameObject.activeSelf, 100);
		Run("wait 302");
		// After the spin's frames, the sound clips present show which outcome played.
		var clips = UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)).Cast<AudioSource>().Select(a => a.clip.name).ToList();
		Assert.Contains("fart", clips);
		Assert.DoesNotContain("goodpiano", clips);
	}

	[Fact]
	public void SteamFriendsShowWhoPlaysWithAvatarsAndJoinTheirGame()
	{
		// The friend's game exists before the host boots, so the friends list can show it as being
		// played.
		var game = Join(FriendLobby, PIO.gameConnName, new Dictionary<string, string> { { "title", "Buddy's Game" } });
		Boot(false);
		WaitFor(() => Scene_Connect.CANADVANCE, 250);
		// Return advances from the connect scene to the Lobby.
		Run("key Return");
		WaitFor(() => Application.loadedLevelName == "Lobby", 100);
		Run("wait 2");
		string friends = StandIn.Engine.Tree("Root/SteamFriends");
		Assert.Contains("Name \"Buddy\"", friends);
		Assert.Contains("Name \"Pal\"", friends);
		Assert.Contains("Playing \"Playing ", friends);
		// The avatar sprite arrives after the list is built, so it is waited for separately.
		WaitFor(() => StandIn.Engine.Find("Root/SteamFriends/FriendSlot(Clone)/Avatar").GetComponent<SpriteRenderer>().sprite != null, 100);
		Assert.NotNull(StandIn.Engine.Find("Root/SteamFriends/FriendSlot(Clone)/Avatar").GetComponent<SpriteRenderer>().sprite);
		Run("click Root/SteamFriends/FriendSlot(Clone)/JoinBtn");
		WaitFor(() => Application.loadedLevelName == "Room", 300);
		Assert.Contains(fixture.Server.Rooms[FriendLobby].Players, p => p.ConnectUserId == PIO.client.ConnectUserId);
		// Joining through the friend slot also joins the Steam lobby with the same id.
		Assert.Equal(ulong.Parse(FriendLobby), StandIn.Steam.CurrentLobby);
		game.Conn.Disconnect();
	}

	[Fact]
	public void SteamInviteJoinsItsGameUnlessAlreadyInOne()
	{
		const string lobby = "109775240000007777";
		var game = Join(lobby, PIO.gameConnName, new Dictionary<string, string> { { "title", "Invited" } });
		ReachLobby(NewName("invited"));
		StandIn.Steam.Invite(ulong.Parse(lobby));
		// Game's options and players are static: the room's GameInfo (the one that has me) is waited for too.
		WaitFor(() => Application.loadedLevelName == "Room" && fixture.Server.Rooms[lobby].Players.Count == 2
			&& Game.me?.cuid == PIO.client.ConnectUserId && Game.players.Count == 2, 300);
		Assert.Contains(fixture.Server.Rooms[lobby].Players, p => p.ConnectUserId == PIO.client.ConnectUserId);
		Assert.Equal(lobby, Game.options.roomID);
		Assert.Contains("JoinLobby " + lobby, StandIn.Steam.Calls);
		// The same invite while already in that room is refused with a message instead of a join.
		StandIn.Steam.Invite(ulong.Parse(lobby));
		Run("wait 2");
		Assert.Contains("[GameMessage] You must leave game to accept invite", output.ToString());
		game.Conn.Disconnect();
	}

	[Fact]
	public void UpdateCheckReadsTheNewestBuildAndItsNotesShowOnceWithTheHackNotice() => WithPages(() =>
	{
		string name = NewName("news");
		Boot(true, name);
		fixture.Server.BuildId = 7;
		// "\\n" is a literal backslash and n in the notes; the output below shows it turned into
		// real line breaks.
		fixture.Server.BuildNotes = "Faster tanks.\\nNew maps";
		CheckForUpdates.Check();
		// Waits both for the check to read build 7 and for the connect scene to allow advancing.
		WaitFor(() => CheckForUpdates.newestBuildID == 7 && Scene_Connect.CANADVANCE, 250);
		Assert.True(CheckForUpdates.IsUpdateAvailable());
		Run("key Return");
		WaitFor(() => Application.loadedLevelName == "Lobby", 100);
		// The server records that the player saw the notes for build 7.
		WaitFor(() => MyUser().LastNewsSeen == 7, 100);
		// "\r" is removed so the comparison holds whatever line endings the output uses.
		Assert.Contains("[GameMessage] What's new:\nFaster tanks.\nNew maps\n(PC)", output.ToString().Replace("\r", ""));
		Assert.Equal(7, MyUser().LastNewsSeen);
		Assert.DoesNotContain("HackNotif", StandIn.Engine.Tree("Root/Sliders/Slider_News"));
		// The hacker flag is set before logging in again, so the second lobby shows HackNotif.
		MyUser().PossibleHacker = true;
		Quit();
		ReachLobby(name);
		// Splitting on "What's new:" and skipping the first part leaves one part per time the
		// notes were shown: once across both logins.
		Assert.Single(output.ToString().Split("What's new:").Skip(1));
		Assert.Contains("HackNotif", StandIn.Engine.Tree("Root/Sliders/Slider_News"));
	});

	[Fact]
	public void GamepadStickAndButtonsWorkTheMenuAndTheDpadTheTargets()
	{
		LobbyAtTop(NewName("pad"));
		// Stick down moves the selection from the first item to index 1. The stick is returned to
		// 0 so it gives a single step.
		Run("axis Vertical -1", "wait 2", "axis Vertical 0", "wait 1");
		Assert.Equal(1, MenuTree.selIndex);
		// Stick up returns to the first item, and JoystickButton0 selects it, opening the
		// multiplayer slider.
		Run("axis Vertical 1", "wait 2", "axis Vertical 0", "key JoystickButton0", "wait 2");
		Assert.Equal(LobbySliders.SliderState.MP, LobbySliders.state);
		WaitFor(() => !Scene_Lobby.REFRESHING, 200);
		// After the refresh ends, the D-pad moves the gamepad target to the refresh button, and
		// the target indicator appears.
		Run("wait 20", "axis DpadY -1", "wait 2", "axis DpadY 0", "wait 1");
		Assert.NotNull(GamePadPOI.selected.go.GetComponent<LobbyRefreshBtn>());
		Assert.NotEmpty(StandIn.Engine.Tree("GamePadPOIIndicator(Clone)"));
		// JoystickButton3 presses the targeted refresh button.
		Run("key JoystickButton3");
		Assert.True(Scene_Lobby.REFRESHING);
		WaitFor(() => !Scene_Lobby.REFRESHING, 200);
		// The mouse takes over again, as for the tests after this one.
		Run("click Root/MenuTree");
		// The mouse click switches the game out of gamepad mode.
		Assert.False(GamePad.ACTIVE);
	}
}
