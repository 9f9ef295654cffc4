using System;
using System.Linq;
using System.Reflection;
using PlayerIOClient;
using Server;
using UnityEngine;
using Xunit;

/// <summary>Play from the host's start: the firing range, a skirmish against an AI to the results and back, a mission.</summary>
public class PlayJobTests : HostTestBase
{
	public PlayJobTests(HostFixture fixture) : base(fixture) { }


	string name;

	/// <summary>A new tester in the Lobby, its menu at the top as at the program's start (the menu keeps its place in statics).</summary>
	User Lobby()
	{
		name = "play" + Guid.NewGuid().ToString("N").Substring(0, 8);
		ReachLobby(name);
		MenuTree.instance.GoToRoot();
		MenuTree.selIndex = 0;
		MenuTree.SelSlider = false;
		return fixture.Server.Users["simple" + name];
	}

	/// <summary>From the Lobby: singleplayer, skirmish, (what the test does in the Room,) one AI added, ready; until it
	/// is my turn in the Game scene.</summary>
	void Skirmish(Action inRoom = null)
	{
		foreach (var key in new[] { "DownArrow", "Return", "DownArrow", "Return" })
			Host.Runner.Run("key " + key);
		// Game's lists are static: the new room's own rows are waited for.
		WaitFor(() => Application.loadedLevelName == "Room" && Game.options.type == GameType.SP && GameObject.Find("PlayerSlots/WaitingSlot(Clone)/AddAIBtn") != null, 150);
		inRoom?.Invoke();
		Host.Runner.Run("click PlayerSlots/WaitingSlot(Clone)/AddAIBtn");
		WaitFor(() => Game.ais.Count == 1 && GameObject.Find("PlayerSlots/WaitingSlot(Clone)") == null, 50);
		Host.Runner.Run("click PlayerSlots/PlayerSlot(Clone)/ReadyBtn");
		WaitFor(() => Application.loadedLevelName == "Game" && Firing.canFire() && Scene_Game.sceneTimer > 100, 300);
		Assert.Equal("Game", Application.loadedLevelName);
	}

	/// <summary>The server's tanks of the game room this player is in.</summary>
	GameRoom.Battle Round()
	{
		var room = fixture.Server.Rooms.Values.OfType<GameRoom>().Single(r => r.Players.Any(p => p.ConnectUserId == "simple" + name));
		return (GameRoom.Battle)typeof(GameRoom).GetField("round", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(room);
	}

	[Fact]
	public void SkirmishIsPlayedToTheResultsAndBackToTheRoom()
	{
		var user = Lobby();
		Skirmish();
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
		// The AI, one hit from dying, stands beside me; straight down, my blast reaches it.
		var ai = Round().Tanks.First(t => t.IsAi);
		ai.Hp = 1;
		ai.X = me.x + (me.x < 500 ? 25 : -25);
		Aimer.instance.POWER = 0;
		Aimer.instance.ANGLE = 0;
		Host.Runner.Run("key Space");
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

	/// <summary>From the host's start to my turn in the firing range (the Lobby menu's FIRING RANGE).</summary>
	void Range()
	{
		Lobby();
		foreach (var key in new[] { "DownArrow", "DownArrow", "Return" })
			Host.Runner.Run("key " + key);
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
		Host.Runner.Run("hold D");
		WaitFor(() => Tutorial.STEP == 2, 200);
		Host.Runner.Run("release D");
		Host.Runner.Run("click WeaponSelector");
		Host.Runner.Run("click HUD/WeaponGrid/GridBox(Clone)");
		Assert.Equal(3, Tutorial.STEP);
		Host.Runner.Run("click Aimer");
		Host.Runner.Run("wait 1");
		Assert.Equal(4, Tutorial.STEP);
		Host.Runner.Run("key Space");
		Assert.Equal(5, Tutorial.STEP);
		WaitFor(() => Simulator.ranThisTurn, 100);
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
		// The jet pack flies to where the overlay is clicked.
		use(2);
		Host.Runner.Run("click JetpackOverlay(Clone)");
		var mine = Round().Tanks.First(t => !t.IsAi);
		WaitFor(() => mine.ItemXp.ContainsKey("jetpack") && Math.Abs(me.x - mine.X) < 0.5, 150);
		Assert.Equal(me.x, mine.X, 3);
		use(4);
		Host.Runner.Run("click EmpOverlay(Clone)");
		WaitFor(() => GameObject.Find("EmpBlast(Clone)") != null, 150);
		Assert.NotNull(GameObject.Find("EmpBlast(Clone)"));
	}

	[Fact]
	public void AModeAndAModifierPickedInTheRoomArePlayed()
	{
		Lobby();
		// The first option is the mode (Charge is its seventh button), the last the modifier (One Weapon its second).
		Skirmish(() => {
			Host.Runner.Run("click RoomOptions/RoomOption(Clone)#0/RoomOptionButton(Clone)#6");
			WaitFor(() => Game.options.mode is GM_Charge, 50);
			var options = GameObject.Find("RoomOptions").transform;
			int mods = Enumerable.Range(0, options.childCount).Count(i => options.GetChild(i).name == "RoomOption(Clone)") - 1;
			Host.Runner.Run("click RoomOptions/RoomOption(Clone)#" + mods + "/RoomOptionButton(Clone)#1");
			WaitFor(() => Game.options.mod.key == MOD_OneWep._key, 50);
		});
		Assert.IsType<GM_Charge>(Game.options.mode);
		Assert.All(Game.round.tanks, t => Assert.Equal(Game.options.hp / 2, t.CHARGE_charge));
		Assert.Single(Game.round.me.arsenal.weapons, w => w.Value.Sum() > 0);
		Game.options = new GameOptions();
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

