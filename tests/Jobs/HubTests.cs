using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PlayerIOClient;
using Server;
using UnityEngine;
using Xunit;

/// <summary>The hub's tabs, challenges and tournaments from the host's start, against the stand-in backend; a second
/// player, where one is needed, is the library's own client.</summary>
public class HubTests : HostTestBase
{
	/// <summary>
	/// The path of the hub's instance under the sidebar, which every hub path below starts from.
	/// </summary>
	const string H = "Sidebar/Hub(Clone)";

	public HubTests(HostFixture fixture) : base(fixture) { }

	/// <summary>Opens the hub (closed) on the tab.</summary>
	void Open(int tab)
	{
		// Assumes the hub is closed, as its summary says; the two frames let it appear before the
		// tab is clicked.
		Run("click Sidebar/HubBtn", "wait 2");
		Tab(tab);
	}

	/// <summary>Clicks the tab and waits while the hub slides to its screen.</summary>
	void Tab(int tab)
	{
		// Twenty frames cover the slide, and the assert fails at once if the click didn't select
		// the tab, before a later path lookup would fail instead.
		Run("click " + H + "/HubTab(Clone)#" + tab, "wait 20");
		Assert.Equal(tab, Hub.selected);
	}

	static GameObject At(string path) => StandIn.Engine.Find(path);

	/// <summary>The visible text of the object at the path, as tree shows it.</summary>
	static string Text(string path)
	{
		// Only the tree's first line is the object itself. For a line such as Val "On", the first
		// quote is at index 4 and Substring(5, 2) gives On, dropping the closing quote; a line
		// with no quote gives the empty string.
		string line = StandIn.Engine.Tree(path).Split('\n')[0];
		int quote = line.IndexOf('"');
		return quote < 0 ? "" : line.Substring(quote + 1, line.Length - quote - 2);
	}

	/// <summary>Another player, logged in through the library, with what its connections receive.</summary>
	sealed class Other
	{
		public readonly Client Client;
		public readonly List<Message> Got = new List<Message>();
		public string Id => Client.ConnectUserId;

		public Other(string name)
		{
			Client = Await<Client>((ok, fail) => PlayerIO.QuickConnect.SimpleRegister("game", name, "password", null, null, null, null, null, null, ok, e => fail(e)));
			Client.Multiplayer.DevelopmentServer = new ServerEndpoint("127.0.0.1", 8184);
		}

		public Connection Join(string roomId, string type, Dictionary<string, string> roomData = null, bool create = true)
		{
			// The join data every room join sends: the player's id as username and a fixed part
			// code.
			var data = new Dictionary<string, string> { { "username", Client.ConnectUserId }, { "partCode", "clclcl" } };
			return Await<Connection>((ok, fail) => {
				// The message hook is attached before ok completes the wait, so messages sent
				// right after the join are kept.
				Callback<Connection> hook = c => { c.OnMessage += (s, m) => Got.Add(m); ok(c); };
				// With create the room is made or joined by id and type; otherwise it must already
				// exist, as the tournament's room does.
				if (create) Client.Multiplayer.CreateJoinRoom(roomId, type, true, roomData, data, hook, fail);
				else Client.Multiplayer.JoinRoom(roomId, data, hook, fail);
			});
		}

		/// <summary>
		/// The latest message of that type, or null if none has come yet; tests wait for it to
		/// become non-null.
		/// </summary>
		public Message Last(string type) => Got.LastOrDefault(m => m.Type == type);
	}

	[Fact]
	public void SettingsChangeAndAreKept()
	{
		ReachLobby(NewName("set"));
		Run("click Sidebar/SettingsBtn", "wait 20");
		Assert.Equal(0, Hub.selected);
		// Works from either starting value by pressing the arrow that leads to the other value.
		bool was = Settings.profanityFilter;
		Run("click " + H + "/Hub_Settings(Clone)/HubSettingSlot(Clone)#2/" + (was ? "leftArrow" : "rightArrow"));
		Assert.Equal(was ? "Off" : "On", Text(H + "/Hub_Settings(Clone)/HubSettingSlot(Clone)#2/Val"));
		// Reloading from PlayerPrefs shows that the change was written; pro_fil holds 1 for on and
		// 0 for off.
		Settings.LoadFromDisk();
		Assert.Equal(!was, Settings.profanityFilter);
		Assert.Equal(was ? 0 : 1, PlayerPrefs.GetInt("pro_fil", -1));
		Run("click " + H + "/Hub_Settings(Clone)/HubSettingSlot(Clone)#0/leftArrow");
		// One press of the left arrow on the music slot leaves the volume at 0.4, to three
		// decimals.
		Assert.Equal(0.4f, Settings.musicVol, 3);
	}

	[Fact]
	public void ProgressAndTheBrowsersShowThePlayersState()
	{
		// A level-3 tester with two multiplayer games played and four shields, set on the server
		// before login so the game loads them.
		var user = Tester(NewName("prog"), 3);
		user.Stats["mp_play"] = 2;
		user.ItemCounts["shield"] = 4;
		ReachLobby(user.Name);
		Open(1);
		Assert.Equal(1f, At(H + "/Hub_Progress(Clone)/HubProgressLevelSlot(Clone)#0/Bar").transform.localScale.x);
		// This slot needs 200 XP, and the tester has the level-3 threshold of 100, so 100 remain.
		Assert.Equal("200 xp required  (100 to go)", Text(H + "/Hub_Progress(Clone)/HubProgressLevelSlot(Clone)#3/XPToGo"));
		Assert.Equal("0 / 100 Upgrades", Text(H + "/Hub_Progress(Clone)/HubProgressSlot(Clone)#1/Subtext"));
		Tab(4);
		Run("click " + H + "/Hub_Weapons(Clone)/HubWeaponSlot(Clone)#1", "wait 2");
		// Picking the second weapon slot puts that family's current weapon in the showcase.
		Assert.Equal(Content.C_WEP.families[1].curWep(), At(H + "/Hub_Weapons(Clone)/Showcase").GetComponent<WeaponsShowcase>().sel);
		Tab(5);
		Run("tree " + H + "/Hub_Items(Clone)");
		Tab(6);
		Run("tree " + H + "/Hub_Challenges(Clone)");
		// The item and challenge trees are checked together: four shields, and the play challenge
		// at 2 of 5, titled Player.
		string tree = output.ToString();
		Assert.Contains("Count \"x4\"", tree);
		Assert.Contains("ProgressText \"2 / 5\"", tree);
		Assert.Contains("Title \"Player\"", tree);
	}

	[Fact]
	public void TankUpgradesAreBoughtWithTheLevelsPointsAndReset()
	{
		var user = Tester(NewName("tank"), 3);
		ReachLobby(user.Name);
		Open(2);
		string points = H + "/Hub_Tank(Clone)/Web/Points";
		// A level-3 tester has two points to spend.
		Assert.Equal("2", Text(points));
		// Node 1 (c2) can't be bought before c1: ten frames later it still isn't owned.
		Run("click " + H + "/Hub_Tank(Clone)/Web/HubTankNode(Clone)#1");
		Run("wait 10");
		Assert.False(Me.tankUpgrades.has("c2"));
		Run("click " + H + "/Hub_Tank(Clone)/Web/HubTankNode(Clone)#0");
		WaitFor(() => Me.tankUpgrades.has("c1"), 150);
		Assert.Equal("1", Text(points));
		Run("click " + H + "/Hub_Tank(Clone)/Web/HubTankNode(Clone)#1");
		WaitFor(() => Me.tankUpgrades.has("c2"), 150);
		// Sent straight to the server with both points spent; the server keeps only c1 and c2.
		PIO.initConn.Send("BuyTankUpg", "t1");
		Run("wait 10");
		Assert.Equal(new[] { "c1", "c2" }, user.TankUpgrades.Keys.OrderBy(k => k));
		// Resetting through the confirm button gives both points back, and the text then shows the
		// seven-day wait.
		Run("click " + H + "/Hub_Tank(Clone)/UpgResetBtn", "click PopupDialog/Btn2");
		WaitFor(() => Me.tankUpgrades.numPoints() == 2, 150);
		Assert.Equal("You can reset upgrades again in 7 days", Text(H + "/Hub_Tank(Clone)/UpgResetText"));
		Run("click " + H + "/Hub_Tank(Clone)/Web/HubTankNode(Clone)#0");
		WaitFor(() => Me.tankUpgrades.has("c1"), 150);
		// A second reset sent inside that wait changes nothing, in the game or on the server.
		PIO.initConn.Send("ResetTankUpgs");
		Run("wait 10");
		Assert.True(Me.tankUpgrades.has("c1") && user.TankUpgrades.ContainsKey("c1"));
	}

	[Fact]
	public void ClanIsMadeJoinedRunAndLeft()
	{
		var user = Tester(NewName("clan"), 5);
		ReachLobby(user.Name);
		var other = new Other(NewName("mate"));
		// The other player's init room, named by its own id, is where clan updates to it arrive.
		Connection otherInit = other.Join(other.Id, PIO.initConnName);
		Open(7);
		string clan = H + "/Hub_Clan(Clone)";
		// Each field typed into after a click on it.
		Run("click " + clan + "/Popup/CreateTagInput", "type TC" + user.Name.Substring(4, 3), "click " + clan + "/Popup/CreateNameInput", "type Testers", "wait 1");
		// The tag is TC plus three characters of the name's random part, so each run makes a new
		// one.
		Run("click " + clan + "/Popup/CreateBtn");
		WaitFor(() => Me.inClan, 150);
		string tag = Me.clanCentral.clan.tag;
		Assert.Equal("TC" + user.Name.Substring(4, 3), tag);
		Assert.True(Me.clanLeader);
		Assert.Equal(tag, user.ClanTag);
		// Sent in lower case and matched to the tag; the new member stays pledged until the leader
		// ticks its check.
		otherInit.Send("RequestJoinClan", tag.ToLower());
		WaitFor(() => Me.clanCentral.clan.users.Count == 2, 150);
		Run("wait 2", "click " + clan + "/ClanMemberSlot(Clone)#1/Check");
		WaitFor(() => !Me.clanCentral.clan.users[1].pledge && other.Last("ClanUpdate").GetString(0) == tag, 150);
		Assert.Equal(tag, fixture.Server.Users[other.Id].ClanTag);
		Assert.Equal(tag, other.Last("ClanUpdate").GetString(0));
		// The server's record of the clan holds no pledge either.
		Assert.DoesNotContain(InitRoom.Clans(fixture.Server)[tag].Members, m => m.Pledge);
		Run("click " + clan + "/InputText", "type hello clan", "wait 1");
		// The cooldown is set past its cap, so the post isn't held back.
		Cooldowns.postClanMsg = Cooldowns.postClanMsgCap + 1;
		Run("click " + clan + "/PostBtn");
		WaitFor(() => Me.clanCentral.clan.messages.Count == 1, 150);
		Assert.Equal("hello clan", Me.clanCentral.clan.messages[0].text);
		// The wrench focuses the title's field, which starts from the name.
		Run("click " + clan + "/Title/Wrench", "type Club", "wait 1", "key KeypadEnter");
		// The typed Club is added after the name Testers.
		WaitFor(() => Me.clanCentral.clan.name == "TestersClub", 150);
		// Kicking clears the member's tag on the server and sends it an empty ClanUpdate.
		Run("wait 2", "click " + clan + "/ClanMemberSlot(Clone)#1/KickX", "click PopupDialog/Btn2");
		WaitFor(() => Me.clanCentral.clan.users.Count == 1 && other.Last("ClanUpdate").GetString(0) == "", 150);
		Assert.Equal("", fixture.Server.Users[other.Id].ClanTag);
		Assert.Equal("", other.Last("ClanUpdate").GetString(0));
		// When the leader leaves as the last member the clan ends, and the server keeps no clan.
		Run("wait 2", "click " + clan + "/LeaveClanBtn", "click PopupDialog/Btn2");
		WaitFor(() => Me.clanCentral.clan == null, 150);
		Run("wait 2", "tree " + clan);
		Assert.False(Me.inClan || Me.clanLeader);
		// Only the tree printed after leaving is checked: the text after the last Hub_Clan(Clone),
		// which no longer holds the post button.
		Assert.DoesNotContain("PostBtn", output.ToString().Split("Hub_Clan(Clone)").Last());
		Assert.Empty(InitRoom.Clans(fixture.Server));
		otherInit.Disconnect();
	}

	[Fact]
	public void ShopSellsForEarnedGearsOnlyAndTheBoughtSongIsChosen()
	{
		var user = Tester(NewName("shop"));
		// 105 gears are credited before login; buying the 8-Bit song leaves 5.
		fixture.Server.Credit(user.Id, 105);
		ReachLobby(user.Name);
		// The shop lists the catalogue it has when a tab is chosen; the catalogue comes from BigDB after login.
		WaitFor(() => GearStash.LOADED_PVITEMS, 150);
		Run("click Sidebar/Account/GearsBtn", "wait 20", "click " + H + "/Hub_Shop(Clone)/ShopTab(Clone)#3", "wait 2");
		string tiles = H + "/Hub_Shop(Clone)/ShopTile_Song(Clone)#";
		Assert.Equal("8-Bit", Text(tiles + "0/Name"));
		Run("click " + tiles + "0/BuyBtn", "click PopupDialog/Btn2");
		// The Owned mark on the tile's button turns on once the purchase is in.
		WaitFor(() => At(tiles + "0/BuyBtn/Owned").GetComponent<SpriteRenderer>().enabled, 500);
		Assert.True(Me.gearStash.Has("song_8bit"));
		Assert.Equal(5, Me.gearStash.gears);
		// Five gears can't buy the second song: no confirm dialog opens, and the server still
		// holds 5.
		Run("click " + tiles + "1/BuyBtn", "wait 2");
		Assert.False(PopupDialog.showing());
		Assert.Equal(5, fixture.Server.Users[user.Id].Coins);
		Tab(9);
		// Slot 7 is clicked first, then slot 2, the bought song, which stays chosen, is saved to
		// PlayerPrefs and goes into the lobby's join data.
		Run("click " + H + "/Hub_Songs(Clone)/HubSongSlot(Clone)#7", "click " + H + "/Hub_Songs(Clone)/HubSongSlot(Clone)#2");
		Assert.Equal("8bit", Settings.victorySong);
		Assert.Equal("8bit", PlayerPrefs.GetString("victory_song", ""));
		Assert.Equal("8bit", Scene_Lobby.getJoinData()["victorySong"]);
		Assert.Equal("Unlocked in the shop", Text(H + "/Hub_Songs(Clone)/HubSongSlot(Clone)#2/Lock"));
	}

	[Fact]
	public void ChallengeReachedGivesItsXPTheScreenAndTheAchievement()
	{
		var user = Tester(NewName("chal"));
		user.Stats["mp_play"] = 5;
		ReachLobby(user.Name);
		WaitFor(() => user.SteamAchievements.Contains("play5"), 150);
		Assert.Contains("GetAchievement play5 -> False", StandIn.Steam.Calls);
		fixture.Server.Credit(user.Id, 3);
		// A round ended on the server rewards the reached challenge: its screen shows +50 XP, and
		// the three credited gears reach the game.
		lock (fixture.Server) InitRoom.RoundOver(fixture.Server, user);
		WaitFor(() => ChallengeCompleteScreen.Showing(), 150);
		Assert.Equal(50, Me.xp);
		Assert.Equal("Player", Text("ChallengeComplete(Clone)/Box/Title"));
		Assert.Equal("+50 XP", Text("ChallengeComplete(Clone)/XP"));
		Assert.Equal(3, Me.gearStash.gears);
		// A second round rewards nothing more, and a pushed win5 the player hasn't reached is not
		// recorded.
		lock (fixture.Server) InitRoom.RoundOver(fixture.Server, user);
		PIO.initConn.Send("PushSteamAchievement", "win5");
		Run("wait 10");
		Assert.Equal(50, user.Xp);
		Assert.DoesNotContain("win5", user.SteamAchievements);
	}

	/// <summary>The server sets a pushed achievement on Steam's backend, where the Steam client reads it at the next login.</summary>
	[Fact]
	public void APushedAchievementIsSetAtTheNextLoginAndNotPushedAgain()
	{
		var user = new User { Id = "steam" + StandIn.Steam.UserId, Name = "steam" + StandIn.Steam.UserId };
		user.Stats["mp_play"] = 5;
		lock (fixture.Server) fixture.Server.Users[user.Id] = user;
		Environment.SetEnvironmentVariable("STEAM_API_URL", fixture.ApiUrl.Replace("/api", "/steam"));
		try
		{
			Boot(false);
			WaitFor(() => user.SteamAchievements.Contains("play5"), 150);
			Quit();
			// Until the server has taken the leaving, and so every push the first login sent.
			WaitFor(() => { lock (fixture.Server) return !fixture.Server.Rooms.Values.Any(r => r.Players.Any(p => p.ConnectUserId == user.Id)); }, 150);
			// Counts taken now, so only the second login's Steam calls and output are checked.
			int calls = StandIn.Steam.Calls.Count, from = output.ToString().Length;
			Boot(false);
			WaitFor(() => StandIn.Steam.Calls.Skip(calls).Contains("GetAchievement play5 -> True"), 150);
			Run("wait 10");
			Assert.Contains("GetAchievement play5 -> True", StandIn.Steam.Calls.Skip(calls));
			// The achievement reads as set, so the game doesn't push it again.
			Assert.DoesNotContain("PushSteamAchievement", output.ToString().Substring(from));
		}
		finally
		{
			Environment.SetEnvironmentVariable("STEAM_API_URL", null);
		}
	}

	[Fact]
	public void TournamentIsPlayedToAChampionThenResets()
	{
		// Saved here and restored in finally, since it is lowered to 0 near the end.
		int reset = TournamentRoom.RESET_SECONDS;
		try
		{
			var user = Tester(NewName("cup"));
			user.Stats["mp_play"] = 4;
			ReachLobby(user.Name);
			// A message may show after login; it is dismissed so the menu can be clicked.
			if (GameMessage.showing())
				Run("click GameMessage/OkBtn");
			var rivals = Enumerable.Range(0, 3).Select(i => new Other(NewName("rival"))).ToList();
			Run("click Root/MenuTree/MenuOption(Clone)#0", "wait 20", "click Root/MenuTree/MenuOption(Clone)#4");
			WaitFor(() => Application.loadedLevelName == "Tournament" && Tournament.me != null && !Utils.showingOverlay(), 150);
			// The first option's first button makes a four-player tournament, as the wait on cap 4
			// shows.
			Run("wait 2", "click Root/TourneyOptions/TourneyOption(Clone)#0", "wait 5", "click Root/TourneyOptions/TourneyOption(Clone)#0/TourneyOptionButton(Clone)#0");
			WaitFor(() => Tournament.options.cap == 4, 150);
			string id = Tournament.options.roomID;
			// The rival joins the existing room by its id without creating it.
			var entries = new List<Connection> { rivals[0].Join(id, null, create: false) };
			At("Root/Chat/InputText").GetComponent<InputText>().inputText = "good luck";
			Run("key Return");
			entries[0].Send("ChatMessage", "you too");
			WaitFor(() => Tournament.chat.messages.Count == 2 && rivals[0].Last("ChatMessage") != null, 150);
			// The rival gets the chat with the sender's id and text.
			Assert.Equal(new object[] { user.Id, "good luck" }, new[] { rivals[0].Last("ChatMessage")[0], rivals[0].Last("ChatMessage")[1] });
			Run("wait 2", "tree Root/Chat");
			Assert.Contains("\"you too\"", output.ToString());
			// The other two fill the tournament to four; the bracket is drawn and each rival is
			// told its match number.
			entries.AddRange(rivals.Skip(1).Select(r => r.Join(id, null, create: false)));
			WaitFor(() => Tournament.bracket != null && rivals.All(r => r.Last("EnterTourneyMatch") != null), 150);
			// Each rival joins its match's game room, named by the tournament id and match number,
			// with both also in the room data.
			var games = rivals.Select(r => r.Join(id + "_" + r.Last("EnterTourneyMatch").GetInt(1), PIO.gameConnName,
				new Dictionary<string, string> { { "tourneyID", id }, { "matchID", r.Last("EnterTourneyMatch").GetInt(1) + "" } })).ToList();
			WaitFor(() => Application.loadedLevelName == "Game" && rivals.All(r => r.Last("Launch") != null), 300);
			// Rivals 0 and 1 leave their games, so the player and rival 2 go through to the final.
			games[0].Disconnect();
			games[1].Disconnect();
			WaitFor(() => Tournament.bracket.finals.state == TourneyMatch.TourneyMatchState.STARTED, 150);
			Assert.Equal(Tournament.me, Tournament.bracket.finals.t1.plr);
			Assert.Equal(rivals[2].Id, Tournament.bracket.finals.t2.plr.cuid);
			// The tournament's first match counted as the fifth multiplayer game.
			Assert.Contains("play5", user.ChallengesRewarded);
			// Cleared so that only the final's EnterTourneyMatch is read, not the first round's.
			rivals[2].Got.Clear();
			WaitFor(() => rivals[2].Last("EnterTourneyMatch") != null, 150);
			var final = rivals[2].Join(id + "_" + rivals[2].Last("EnterTourneyMatch").GetInt(1), PIO.gameConnName,
				new Dictionary<string, string> { { "tourneyID", id }, { "matchID", rivals[2].Last("EnterTourneyMatch").GetInt(1) + "" } });
			WaitFor(() => rivals[2].Last("Launch") != null && Application.loadedLevelName == "Game", 300);
			User champion = fixture.Server.Users[rivals[2].Id];
			int xp = champion.Xp;
			// The player leaves the final, so rival 2 wins it.
			PIO.gameConn.Disconnect();
			WaitFor(() => Application.loadedLevelName == "Tournament" && Tournament.bracket?.finals.winner != null && !Utils.showingOverlay(), 200);
			Assert.Equal(rivals[2].Id, Tournament.bracket.finals.winner.plr.cuid);
			// The champion gains at least 200 XP, and its XP update carries the server's new
			// total.
			Assert.True(champion.Xp >= xp + 200);
			WaitFor(() => rivals[2].Got.Any(m => m.Type == "XPUpdate" && m.GetInt(0) == champion.Xp), 150);
			Assert.Contains(rivals[2].Got, m => m.Type == "XPUpdate" && m.GetInt(0) == champion.Xp);
			Run("wait 2", "tree Root/Bracket");
			Assert.Contains("XP \"+200 XP\"", output.ToString());
			// The champion's fireworks sound each rocket's launch and its burst.
			Func<AudioClip, bool> sounds = clip => UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)).Cast<AudioSource>().Any(a => a.clip == clip);
			WaitFor(() => sounds(Game.audio.fireworkLaunch) && sounds(Game.audio.fireworkBoom), 100);
			Assert.True(sounds(Game.audio.fireworkLaunch) && sounds(Game.audio.fireworkBoom));
			entries[0].Disconnect();
			// With no wait the tournament resets once rival 0 has left: the bracket is cleared,
			// and three teams remain, shown as 3 of 4.
			TournamentRoom.RESET_SECONDS = 0;
			WaitFor(() => Tournament.bracket == null, 150);
			Assert.Equal(3, Tournament.teams.Count);
			Assert.Equal("(3/4)", Text("Root/Loading/Players"));
			Run("click Root/LeaveBtn");
			WaitFor(() => Application.loadedLevelName == "Lobby", 150);
			entries.ForEach(e => e.Disconnect());
		}
		finally
		{
			TournamentRoom.RESET_SECONDS = reset;
		}
	}
}
