using System;
using System.Linq;
using PlayerIOClient;
using Server;
using UnityEngine;
using Xunit;

/// <summary>Play from the host's start: the firing range, a skirmish against an AI to the results and back, a mission.</summary>
public class PlayJobTests : HostTestBase
{
	public PlayJobTests(HostFixture fixture) : base(fixture) { }

	string name;

	/// <summary>A new tester (of that level, given on the server) in the Lobby, its menu at the top as at the program's start (the
	/// menu keeps its place in statics).</summary>
	User Lobby(int level = 1)
	{
		name = NewName("play");
		if (level > 1)
			Tester(name, level);
		ReachLobby(name);
		MenuTree.instance.GoToRoot();
		MenuTree.selIndex = 0;
		MenuTree.SelSlider = false;
		return fixture.Server.Users["simple" + name];
	}

	/// <summary>From the Lobby: the singleplayer slider's skirmish button, (what the test does in the Room,) one more AI added,
	/// ready; until it is my turn in the Game scene.</summary>
	void Skirmish(Action inRoom = null)
	{
		var left = Game.options.roomID;
		Host.Runner.Run("click Root/Sliders/Slider_Singleplayer/SkirmishBtn");
		// Game's lists are static: the new room's own rows are waited for.
		WaitFor(() => Application.loadedLevelName == "Room" && Game.options.type == GameType.SP && Game.options.roomID != left && GameObject.Find("PlayerSlots/WaitingSlot(Clone)/AddAIBtn") != null, 150);
		inRoom?.Invoke();
		int ais = Game.ais.Count;
		Host.Runner.Run("click PlayerSlots/WaitingSlot(Clone)/AddAIBtn");
		WaitFor(() => Game.ais.Count > ais && GameObject.Find("PlayerSlots/WaitingSlot(Clone)") == null, 50);
		// A click while the slots are rebuilt from a GameInfo may miss: until the room has me ready, it is clicked again.
		for (int i = 0; i < 3 && Application.loadedLevelName == "Room" && !Game.me.ready; i++)
		{
			Host.Runner.Run("click PlayerSlots/PlayerSlot(Clone)/ReadyBtn");
			WaitFor(() => Game.me.ready || Application.loadedLevelName != "Room", 25);
		}
		// Full and all ready, the room counts down its seconds before the server launches it.
		Func<string> countdown = () => GameObject.Find("LaunchCountdown/Timer")?.GetComponent<TextMesh>().text;
		WaitFor(() => countdown() == "2 SECONDS" || Application.loadedLevelName != "Room", 150);
		Assert.Equal("2 SECONDS", countdown());
		WaitFor(() => Application.loadedLevelName == "Game" && Firing.canFire() && Scene_Game.sceneTimer > 100, 300);
		Assert.Equal("Game", Application.loadedLevelName);
	}

	/// <summary>The server's tanks of the game room this player is in.</summary>
	GameRoom.Battle Round() => Tests.Library.StandInFixture.RoundOf(fixture.Server, "simple" + name);

	[Fact]
	public void SkirmishIsPlayedToTheResultsAndBackToTheRoom()
	{
		var user = Lobby();
		// The room's chat: the line typed shows its text.
		Skirmish(() => {
			WaitFor(() => !Transition.isShowing() && !Utils.showingOverlay(), 100);
			Host.Runner.Run("type hi all");
			Host.Runner.Run("wait 1");
			Host.Runner.Run("key Return");
			WaitFor(() => StandIn.Engine.Tree("ChatBox").Contains("RoomChatLine(Clone) \"hi all\""), 100);
			Assert.Contains("RoomChatLine(Clone) \"hi all\"", StandIn.Engine.Tree("ChatBox"));
		});
		var me = Game.round.me;
		Assert.Equal(2, Game.round.tanks.Count);
		Assert.InRange(int.Parse(GameObject.Find("TurnTimer/Text").GetComponent<TMPro.TextMeshPro>().text), 40, 45);
		// Aiming by the arrow keys, moving by D, the next weapon by S.
		int power = Aimer.instance.POWER, angle = Aimer.instance.ANGLE, fuel = me.fuel;
		float x = me.x;
		var fam = WeaponSelector.instance.selFam;
		Host.Runner.Run("key UpArrow");
		Host.Runner.Run("key RightArrow");
		Assert.Equal(new[] { power + 1, angle + 1 }, new[] { Aimer.instance.POWER, Aimer.instance.ANGLE });
		Host.Runner.Run("hold D");
		Host.Runner.Run("wait 20");
		Host.Runner.Run("release D");
		WaitFor(() => Math.Abs(me.x - Round().Tanks.First(t => !t.IsAi).X) < 0.001, 50);
		Assert.True(me.x > x && me.fuel < fuel);
		Assert.Equal(me.x, Round().Tanks.First(t => !t.IsAi).X, 3);
		Host.Runner.Run("key S");
		Assert.NotEqual(fam, WeaponSelector.instance.selFam);
		// Chat: Return opens the box, the text goes out with the second Return and shows over my tank.
		Host.Runner.Run("key Return");
		Host.Runner.Run("type gg");
		Host.Runner.Run("wait 5");
		Host.Runner.Run("key Return");
		Host.Runner.Run("key Escape");
		Assert.Contains("gg", GameObject.Find("ChatBubble(Clone)/Text").GetComponent<TMPro.TextMeshPro>().text);
		Assert.Contains("GameChatLine(Clone) \"gg\"", StandIn.Engine.Tree("GameChatBox"));
		// The AI, one hit from dying, stands beside me; straight down, my blast reaches it.
		var ai = Round().Tanks.First(t => t.IsAi);
		ai.Hp = 1;
		ShootBeside(ai);
		WaitFor(() => UnityEngine.Object.FindObjectsOfType(typeof(Gear)).Length > 0, 100);
		Assert.False(Game.round.tanks.Single(t => t.AI).alive);
		Assert.Single(Game.round.currentProps.OfType<Prop_WeaponDrop>());
		Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType(typeof(Gear)));
		WaitFor(() => Application.loadedLevelName == "Results", 300);
		Assert.True(Results.victory);
		Assert.Equal(new[] { "In-Game XP", "Round Bonus", "Survivor", "MVP" }, Results.bonuses.Select(b => b.name));
		Assert.Equal(3, Results.gearsEarned);
		Assert.Equal(3, user.Coins);
		Host.Runner.Run("wait 150");
		Host.Runner.Run("tree");
		Assert.Contains("Name \"Round Bonus\"", output.ToString());
		Host.Runner.Run("click SkipBtn");
		WaitFor(() => Application.loadedLevelName == "Room" && !Game.me.inResults, 100);
		Assert.False(Game.me.inResults);
	}

	/// <summary>From the host's start to my turn in the firing range (the singleplayer slider's button).</summary>
	void Range(int level = 1)
	{
		Lobby(level);
		Host.Runner.Run("click Root/Sliders/Slider_Singleplayer/FiringRangeBtn");
		WaitFor(() => Application.loadedLevelName == "Game" && Firing.canFire() && Scene_Game.sceneTimer > 100, 300);
	}

	[Fact]
	public void TheRangeTakesAShotAtTheDummyAndTheDummyIsDragged()
	{
		Range();
		Assert.True(Game.options.range);
		var dummy = Game.round.tanks.Single(t => t.AI);
		Aimer.instance.POWER = 69;
		Aimer.instance.ANGLE = 45;
		Host.Runner.Run("key Space");
		WaitFor(() => dummy.hp < dummy.hpCap, 250);
		Assert.Equal(194, dummy.hp);
		WaitFor(() => Firing.canFire(), 150);
		Assert.Equal(dummy.hpCap, dummy.hp);
		// Pressed on the dummy, let go at pixel 769 (map x 400).
		Host.Runner.Run("click Tank(Clone)#1");
		Host.Runner.Run("mouse 769 540");
		WaitFor(() => dummy.x == 400, 50);
		Assert.Equal(400, dummy.x);
	}

	/// <summary>Disco Ball (level 25), picked in the weapon grid, flies as its own projectile prefab and lands with its
	/// effect.</summary>
	[Fact]
	public void ARangeShotOfAFamilyFliesItsPrefabAndShowsItsEffect()
	{
		Range(25);
		Host.Runner.Run("click WeaponSelector");
		var grid = GameObject.Find("HUD/WeaponGrid").transform;
		var boxes = Enumerable.Range(0, grid.childCount).Select(grid.GetChild).Where(c => c.name == "GridBox(Clone)").ToList();
		Host.Runner.Run("click HUD/WeaponGrid/GridBox(Clone)#" + boxes.FindIndex(c => c.GetComponent<GridBox>().wepFam.key == "disco"));
		Assert.Equal("disco", WeaponSelector.instance.selFam.key);
		Aimer.instance.POWER = 60;
		Host.Runner.Run("key Space");
		WaitFor(() => GameObject.Find("Proj(Clone)/Sprite/DiscoPartProjPrefab(Clone)/Square/Square/Square") != null, 150);
		Assert.NotNull(GameObject.Find("Proj(Clone)/Sprite/DiscoPartProjPrefab(Clone)/Square/Square/Square"));
		WaitFor(() => GameObject.Find("discoballEffect(Clone)/Ball/Glow") != null, 250);
		Assert.NotNull(GameObject.Find("discoballEffect(Clone)/Ball/Glow"));
	}

	[Fact]
	public void TheFirstMissionTeachesItsStepsAndRestarts()
	{
		Lobby();
		foreach (var key in new[] { "DownArrow", "Return", "Return" })
			Host.Runner.Run("key " + key);
		Host.Runner.Run("wait 30");
		Host.Runner.Run("click Root/Sliders/Slider_Singleplayer/SetHolder/MissionBox(Clone)");
		WaitFor(() => Application.loadedLevelName == "Game" && Game.round?.me != null && Scene_Game.sceneTimer > 100, 300);
		Assert.Equal("Basic Training", Game.options.mission.title);
		Assert.Equal(1, Tutorial.STEP);
		Assert.Equal(2, Game.round.currentProps.OfType<Prop_Target>().Count());
		// The mission's panel: its shots, targets and enemies left; the fuel gauge falls as the tank drives.
		Assert.Equal(new[] { "10", "2", "0" }, new[] { "ShotsLeft", "TargetsLeft", "EnemiesLeft" }.Select(c => Text("MissionStats/" + c)));
		Assert.Equal(Game.options.mission.tip, Text("MissionTip/Text"));
		Assert.Equal(Game.round.me.fuelCap + "", Text("FuelInd/Text"));
		Host.Runner.Run("hold D");
		WaitFor(() => Tutorial.STEP == 2, 200);
		Host.Runner.Run("release D");
		Assert.True(int.Parse(Text("FuelInd/Text")) < Game.round.me.fuelCap);
		Host.Runner.Run("click WeaponSelector");
		Host.Runner.Run("click HUD/WeaponGrid/GridBox(Clone)");
		Assert.Equal(3, Tutorial.STEP);
		Host.Runner.Run("click Aimer");
		Host.Runner.Run("wait 1");
		Assert.Equal(4, Tutorial.STEP);
		Host.Runner.Run("key Space");
		Assert.Equal(5, Tutorial.STEP);
		WaitFor(() => Text("MissionStats/ShotsLeft") == "9", 150);
		Assert.Equal("9", Text("MissionStats/ShotsLeft"));
		Host.Runner.Run("click MissionResetBtn");
		WaitFor(() => Tutorial.STEP == 1, 150);
		Assert.Equal(1, Tutorial.STEP);
	}

	[Fact]
	public void EachItemIsUsedFromTheItemList()
	{
		Range();
		var me = Game.round.me;
		// The list in C_Items' order: tracer, shield, jet pack, supply drop, EMP, teleport.
		Action<int> use = box => {
			Host.Runner.Run("click ItemSelector");
			Host.Runner.Run("click ItemSelector/ItemList/ItemListBox(Clone)#" + box);
		};
		foreach (var box in new[] { 0, 1, 3, 5 })
			use(box);
		WaitFor(() => me.hasMod("shield") && me.x != 200 && UnityEngine.Object.FindObjectsOfType(typeof(TracerDot)).Length > 0
			&& UnityEngine.Object.FindObjectsOfType(typeof(Item_SupplyDropCrate)).Length > 0, 150);
		Assert.True(me.hasMod("shield"));
		Assert.NotEqual(200, me.x);
		Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType(typeof(TracerDot)));
		Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType(typeof(Item_SupplyDropCrate)));
		// The overlays are clicked at a pixel: the jet pack's 48 pixels (25 map units) right of my tank flies it there, the
		// EMP's at the dummy hits it.
		use(2);
		Vector3 at = Camera.main.WorldToScreenPoint(me.mc.transform.position);
		Host.Runner.Run("mouse " + (int)(at.x + 48) + " " + (int)at.y);
		var mine = Round().Tanks.First(t => !t.IsAi);
		WaitFor(() => mine.ItemXp.ContainsKey("jetpack") && Math.Abs(me.x - mine.X) < 0.5, 150);
		Assert.True(mine.ItemXp.ContainsKey("jetpack"));
		Assert.Equal(me.x, mine.X, 3);
		use(4);
		var dummy = Game.round.tanks.Single(t => t.AI);
		at = Camera.main.WorldToScreenPoint(dummy.mc.transform.position);
		Host.Runner.Run("mouse " + (int)at.x + " " + (int)at.y);
		WaitFor(() => dummy.hasMod("emp"), 150);
		Assert.True(dummy.hasMod("emp"));
		// The supply drop lands and is gone.
		WaitFor(() => UnityEngine.Object.FindObjectsOfType(typeof(Item_SupplyDropCrate)).Length == 0, 200);
		Assert.Empty(UnityEngine.Object.FindObjectsOfType(typeof(Item_SupplyDropCrate)));
	}

	static string Text(string path) => StandIn.Engine.Find(path).GetComponent<TMPro.TextMeshPro>().text;

	/// <summary>The player's game connection closes, as when the room sends a player away: back to the Lobby, its menu at the top.</summary>
	void Leave()
	{
		PIO.gameConn.Disconnect();
		WaitFor(() => Application.loadedLevelName == "Lobby", 150);
		Host.Runner.Run("wait 2");
		MenuTree.instance.GoToRoot();
		MenuTree.selIndex = 0;
		MenuTree.SelSlider = false;
	}

	/// <summary>Modes the Room's first option offers (Deathmatch is the skirmish's above) and the Level Field modifier
	/// (the last option), picked by their buttons and readied against computer players, each checked by what its own
	/// GM_ or MOD_ class shows (the server's rules of play are not the subject).</summary>
	[Fact]
	public void EachModeAndModifierIsShownByTheGame()
	{
		Lobby();
		// A mode (its button), a modifier (its button; 0 None) and what else the Room needs (more AIs, a second tank of mine).
		Action<int, int, string[]> pick = (mode, mod, more) => Skirmish(() => {
			Host.Runner.Run("click RoomOptions/RoomOption(Clone)#0/RoomOptionButton(Clone)#" + mode);
			WaitFor(() => Game.options.mode.key == GameMode.GetKeyArr()[mode + 2], 50);
			Host.Runner.Run("wait 1");
			int last = Enumerable.Range(0, 20).First(i => Text("RoomOptions/RoomOption(Clone)#" + i + "/Name") == "Mod");
			Host.Runner.Run("click RoomOptions/RoomOption(Clone)#" + last + "/RoomOptionButton(Clone)#" + mod);
			WaitFor(() => Game.options.mod.key == GameMod.GetKeyArr()[mod], 50);
			foreach (var btn in more)
			{
				int n = Game.ais.Count + Game.additionalTanks.Count;
				Host.Runner.Run("click PlayerSlots/WaitingSlot(Clone)/" + btn);
				WaitFor(() => Game.ais.Count + Game.additionalTanks.Count > n, 50);
			}
		});
		Func<GameRoom.Tank> ai = () => Round().Tanks.First(t => t.IsAi);

		// Points, under Level Field: ten turns on the top, no items, and my hit's points on my side of the top.
		pick(1, 2, new string[0]);
		Assert.Equal("Turn 1 / 10", Text("TopHUD/Turn"));
		Host.Runner.Run("click ItemSelector");
		Assert.Null(GameObject.Find("ItemSelector/ItemList/ItemListBox(Clone)"));
		ShootBeside(ai());
		string mine = Text("TopHUD/TopLeft/Pts/Team") == "YOU" ? "TopHUD/TopLeft/Pts" : "TopHUD/TopRight/Pts";
		WaitFor(() => Text(mine) != "0", 250);
		Assert.Equal(Game.round.me.pts + "", Text(mine));
		// Last turn's damage, per tank that dealt any: mine alone.
		Assert.Equal(new[] { Game.round.me.getDispName(), Game.round.me.pts + "" }, new[] { "Username", "Dmg" }.Select(c => Text("TurnTotalsInd/TurnTotalsSlot(Clone)/" + c)));
		Leave();

		// Assassin, with a second tank of mine: my target is marked.
		pick(2, 0, new[] { "AddHumanBtn" });
		Assert.NotNull(Game.round.getTank(Game.round.me.ASSASSIN_target).mc.transform.Find("AssassinTarget(Clone)"));
		Leave();

		// Juggernaut: the arrow over the tank that is it.
		pick(3, 0, new[] { "AddAIBtn" });
		Assert.NotNull(Game.round.tanks.Single(t => t.hasMod("jug")).mc.transform.Find("JuggernautArrow(Clone)"));
		Leave();

		// Marksman: five turns on the top.
		pick(5, 0, new string[0]);
		Assert.Equal("Turn 1 / 5", Text("TopHUD/Turn"));
		Leave();

		// Charge: my hit drains the battery of the tank it hit.
		pick(6, 0, new string[0]);
		var hit = Game.round.tanks.First(t => t != Game.round.me);
		int full = hit.CHARGE_charge;
		ShootBeside(ai());
		WaitFor(() => hit.CHARGE_charge < full, 250);
		Assert.True(hit.CHARGE_charge < full);
		Leave();

		// Shoccer: the ball stands where the server has it.
		pick(7, 0, new string[0]);
		Assert.Equal(Map.toWorldX((float)Round().BallX), GameObject.Find("SHOCCER_ball").transform.position.x, 3);
		Leave();
	}

	/// <summary>An EndRound with no row of mine (my tank gone from the round on the server, as a tank that left) is
	/// shown, as a defeat, without the results failing on my missing row.</summary>
	[Fact]
	public void ResultsWithNoRowOfMineAreShown()
	{
		Lobby();
		Skirmish();
		Host.Runner.Run("key Space");
		WaitFor(() => Simulator.ranThisTurn, 100);
		int from = output.ToString().Length;
		lock (fixture.Server)
			Round().Tanks.RemoveAll(t => !t.IsAi);
		WaitFor(() => Application.loadedLevelName == "Results", 300);
		Host.Runner.Run("wait 100");
		Assert.Equal("Results", Application.loadedLevelName);
		Assert.Single(Results.tanks, t => t.cuid != Game.me.cuid);
		Assert.NotNull(GameObject.Find("ResultTank(Clone)"));
		Assert.DoesNotContain("ERROR", output.ToString().Substring(from));
		Leave();
	}

	/// <summary>Crates where my tank drives give their loot, items among it (ItemUpdate); in my next turn an item so
	/// given is used from the item list.</summary>
	[Fact]
	public void AnItemACrateGaveIsUsedInTheNextTurn()
	{
		var user = Lobby();
		Skirmish();
		var mine = Round().Tanks.First(t => !t.IsAi);
		// Thirty crates under my tank: an item among their loot all but surely.
		lock (fixture.Server)
			Round().Crates.AddRange(Enumerable.Range(900, 30).Select(id => new[] { id, (int)mine.X }));
		Run("hold D", "wait 5", "release D");
		WaitFor(() => Me.itemStash.totalNumItems() > 0, 100);
		// The items used at once: tracer, shield, supply drop, teleport (their boxes in C_Items' order).
		var box = new[] { 0, 1, 3, 5 }.OrderByDescending(i => Me.itemStash.num(Content.C_ITEM.items[i].key)).First();
		var key = Content.C_ITEM.items[box].key;
		int had = user.ItemCounts[key];
		Assert.Equal(had, Me.itemStash.num(key));
		Run("key Space");
		WaitFor(() => Simulator.ranThisTurn, 100);
		WaitFor(() => Firing.canFire(), 600);
		Run("click ItemSelector", "click ItemSelector/ItemList/ItemListBox(Clone)#" + box);
		WaitFor(() => mine.ItemXp.ContainsKey(key), 100);
		Assert.Equal(had - 1, user.ItemCounts[key]);
	}

	/// <summary>A skill shot through the mission's buff (moved over my barrel) kills the enemy beside me: its XP
	/// shows on the turn's XP (MiscXP), it counts for the buff's challenges (ss_buf), and the round's end completes the
	/// challenge whose stat play brought to its goal (XP Grabber, on the XP).</summary>
	[Fact]
	public void ASkillShotShowsItsXPAndTheRoundCompletesTheChallengesOnItsStats()
	{
		var user = Lobby();
		user.Xp = 990;
		user.Missions["5"] = new System.Collections.Generic.List<bool> { true, true };
		// Logged in again with that, the menu where it was.
		Quit();
		ReachLobby(name);
		// The open sets' missions are listed: Basic Training, First Blood, Over the Hill, then set 6's Wormhole and Double Damage.
		Run("key DownArrow", "key Return", "key Return", "wait 30", "click Root/Sliders/Slider_Singleplayer/SetHolder/MissionBox(Clone)#4");
		WaitFor(() => Application.loadedLevelName == "Game" && Game.round?.me != null && Scene_Game.sceneTimer > 100, 300);
		Assert.Equal("Double Damage", Game.options.mission.title);
		var tanks = Round().Tanks;
		lock (fixture.Server)
		{
			Round().Props.Single(p => p.Type == "buff").Values = new[] { (int)tanks[0].X, 215, 50 };
			tanks[0].Hp = 1000;
			tanks[1].Hp = 1;
		}
		ShootBeside(tanks[1]);
		// The kill's 10 (its Dmg record's) and the buff's 5.
		WaitFor(() => GameXPInd.instance.MISC_XP > 0, 200);
		Assert.Equal(15, GameXPInd.instance.MISC_XP);
		WaitFor(() => Application.loadedLevelName == "Results", 300);
		Run("click SkipBtn");
		WaitFor(() => ChallengeCompleteScreen.Showing(), 300);
		Assert.Contains("Title \"XP Grabber\"", StandIn.Engine.Tree("ChallengeComplete(Clone)/Box"));
		Assert.Equal(1, user.Stats["ss_buf"]);
	}
}

/// <summary>Rules the play side rests on, without the host.</summary>
public class PlayRuleTests
{
	[Fact]
	public void AChatMessageCarriesOnlyTheExtrasItWasSent()
	{
		var chat = new Chat(null);
		chat.GotMessage(Message.Create("ChatMessage", "someone", "hello"));
		chat.GotMessage(Message.Create("ChatMessage", "someone", "team only", true));
		Assert.Empty(chat.messages[0].extra);
		Assert.Equal(new object[] { true }, chat.messages[1].extra);
	}
}

