using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PlayerIOClient;
using Server;
using UnityEngine;
using Xunit;

/// <summary>The start of the program through the host's command runner: boot, splash, connect and login.</summary>
public class HostTests : HostTestBase
{
	public HostTests(HostFixture fixture) : base(fixture) { }

	[Fact]
	public void BootAndSplashReachConnect()
	{
		// A whole new GUID as the name, so the boot meets no account another test left.
		Boot(true, "boot" + Guid.NewGuid().ToString("N"));
		// The three scene lines appear in order; carriage returns are dropped so the check holds
		// with either line ending.
		Assert.Contains("scene: Init\nscene: Splash\nscene: Connect\n", output.ToString().Replace("\r", ""));
		Assert.NotNull(Game.audio);
		Assert.NotNull(Sidebar.instance);
	}

	[Fact]
	public void TesterRegistersThenLogsInAndReachesTheMenu()
	{
		string name = NewName("tester");
		// The first boot registers the tester, so the server now holds it under "simple" plus the
		// name, still with no XP.
		Boot(true, name);
		WaitFor(() => Scene_Connect.CANADVANCE, 250);
		User user = fixture.Server.Users["simple" + name];
		Assert.Equal(0, Me.xp);
		// These are changed on the server between the logins, and the second boot must load every
		// one of them.
		user.Xp = 2500;
		user.ItemCounts["shield"] = 3;
		user.TankUpgrades["hp1"] = true;
		user.WeaponXp["shot"] = 40;
		user.Stats["kills"] = 7;
		// In mission set 1, the first mission is complete and the second is not.
		user.Missions["1"] = new List<bool> { true, false };
		Quit();
		Boot(true, name);
		WaitFor(() => Scene_Connect.CANADVANCE, 250);
		Assert.Equal(2500, Me.xp);
		Assert.Equal(3, Me.itemStash.num("shield"));
		Assert.True(Me.tankUpgrades.has("hp1"));
		Assert.Equal(40, Me.weaponUpgrades.wepXP("shot"));
		Assert.Equal(7, Me.statCenter.getStat("kills"));
		Assert.True(Me.missionControl.isComplete("1", 0));
		Assert.False(Me.missionControl.isComplete("1", 1));
		Host.Runner.Run("key Return");
		WaitFor(() => Application.loadedLevelName == "Lobby", 100);
		Host.Runner.Run("wait 2");
		Host.Runner.Run("tree Root/MenuTree");
		string text = output.ToString();
		// The tester login prints the debug servers; the Steam login below prints the real ones.
		Assert.Contains("Using (D)ebug Servers", text);
		Assert.Contains("scene: Lobby", text);
		foreach (var item in new[] { "MULTIPLAYER", "SINGLEPLAYER", "FIRING RANGE", "LEADERBOARDS", "COMMUNITY", "OPTIONS", "EXIT" })
			Assert.Contains("Text \"" + item + "\"", text);
	}

	[Fact]
	public void SteamTicketLogsInAsTheSteamUser()
	{
		Boot(false);
		WaitFor(() => Scene_Connect.CANADVANCE, 250);
		Assert.Equal("steam" + StandIn.Steam.UserId, PIO.client.ConnectUserId);
		Assert.Contains("Using (R)eal Servers", output.ToString());
	}

	[Fact]
	public void ServerDownShowsTheErrorAndRetriesLonger()
	{
		// Port 1 on the loopback refuses the connection, so every login attempt fails.
		Environment.SetEnvironmentVariable("PLAYERIO_API_URL", "http://127.0.0.1:1/api");
		try
		{
			// With the cap at 1, the first retry comes after 1 second; after that retry fails too,
			// the wait reads 6, so it is longer.
			Scene_Connect.ERROR_TIMER_CAP = 1;
			Boot(true, "down");
			Host.Runner.Run("wait 20");
			Host.Runner.Run("tree ConnectText");
			Assert.Contains("ConnectText \"Error, Retrying in 1\"", output.ToString());
			Host.Runner.Run("wait 60");
			Host.Runner.Run("tree ConnectText");
			string text = output.ToString();
			Assert.Contains("Error connecting:", text);
			// Connect is loaded twice: once at boot and once for the retry.
			Assert.Equal(2, text.Split("scene: Connect").Length - 1);
			Assert.Contains("ConnectText \"Error, Retrying in 6\"", text);
		}
		finally
		{
			// Restored so later tests reach the backend again and wait the usual 10.
			Environment.SetEnvironmentVariable("PLAYERIO_API_URL", fixture.ApiUrl);
			Scene_Connect.ERROR_TIMER_CAP = 10;
		}
	}

	/// <summary>A second login of the game's user (a library client's) within a minute of the last is refused; a later one
	/// takes over, and the game's own logins are then refused until the other leaves.</summary>
	[Fact]
	public void SecondLoginIsRefusedWithinAMinuteElseTakesOver()
	{
		string name = NewName("twice");
		Boot(true, name);
		WaitFor(() => Scene_Connect.CANADVANCE, 250);
		// A second login as the same user through the library: it joins the user's init room with
		// the game's room type, and every message its connection gets goes into the list passed
		// in.
		Func<List<Message>, Connection> second = got => Await<Connection>((ok, fail) => PlayerIO.QuickConnect.SimpleConnect("game", name, "password", null, client => {
			client.Multiplayer.DevelopmentServer = new ServerEndpoint("127.0.0.1", 8184);
			client.Multiplayer.CreateJoinRoom(client.ConnectUserId, PIO.initConnName, false, null, null, conn => {
				conn.OnMessage += (s, m) => got.Add(m);
				ok(conn);
			}, fail);
		}, fail), 100);
		var refused = new List<Message>();
		var conn = second(refused);
		WaitFor(() => !conn.Connected && refused.Count > 0, 100);
		// Within a minute of the game's login the server refuses with already_on, and the game
		// stays connected.
		Assert.Equal("already_on", refused.Single().GetString(0));
		Assert.True(Scene_Connect.CANADVANCE && PIO.initConn.Connected);
		// Moving the last login a minute back lets the next login through, and it takes over.
		fixture.Server.Users["simple" + name].LastLogin = DateTime.UtcNow.AddMinutes(-1);
		var taken = new List<Message>();
		conn = second(taken);
		// Once taken over, the game is told logged_on_elsewhere, and its own logins are refused
		// with already_on until the other connection leaves.
		WaitFor(() => output.ToString().Contains("Please wait a minute and try again."), 250);
		string text = output.ToString().Replace("\r", "");
		Assert.Contains("This user has been logged on elsewhere.", text);
		Assert.Contains(" servers.\nlogged_on_elsewhere", text);
		Assert.Contains(" servers.\nalready_on", text);
		Assert.True(conn.Connected);
		// The taking connection's first message is InitSuccess.
		Assert.Equal("InitSuccess", taken[0].Type);
		// Once the other connection is gone, the game's login goes through again.
		conn.Disconnect();
		WaitFor(() => Scene_Connect.CANADVANCE, 250);
		Assert.True(Scene_Connect.CANADVANCE, "login once the other has left");
	}
}
