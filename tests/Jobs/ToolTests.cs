using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using PlayerIOClient;
using Server;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>The dev tools, samples and analytics from the host: the map editor, the screenshot movie, the results demo, the
/// Samples scene's scripts, and a mission's result reaching analytics.</summary>
public class ToolJobTests : HostTestBase
{
	public ToolJobTests(HostFixture fixture) : base(fixture) { }

	/// <summary>Records what the game sends on a game connection joined to it.</summary>
	class FilmingProbe : RoomHandler
	{
		public static readonly List<bool> Filming = new List<bool>();

		public override void OnMessage(Server.Player player, Message message)
		{
			if (message.Type == "FilmingMovie")
				lock (Filming) Filming.Add(message.GetBoolean(0));
		}
	}

	[Fact]
	public void MapEditorDrawsMirrorsSmoothsPrintsAndPlacesAtMostEightTanks()
	{
		Host.Runner.Start("MapCreator");
		// Pixel (96, 576) is map (50, 300): column 10; pixel x 105 rounds to column 11, and y 0 is held up to 20.
		Run("wait 1", "mouse 96 576", "mouse 105 0", "key M", "key Space", "key E");
		string heights = output.ToString().Split('\n').Single(l => l.StartsWith("150,"));
		Assert.Equal(201, heights.TrimEnd(',', '\r').Split(',').Length);
		// Smoothing runs left to right in place: column 11 averages with column 10's new 202, not its old 300.
		Assert.Contains(",150,188,202,98,137,147,149,150,", heights);
		// The mirror copied columns 10 and 11 to 190 and 189 before the smoothing.
		Assert.Contains(",150,118,114,216,166,154,151,150,", heights);
		Run("key Alpha2");
		for (int i = 1; i <= 9; i++)
			Run("mouse " + 192 * i + " 300");
		Run("key E", "tree");
		Assert.Contains("100,200,300,400,500,600,700,800,\n", output.ToString().Replace("\r", ""));
		Assert.Contains("Mode \"Tanks\"", output.ToString());
	}

	[Fact]
	public void ScreenshotMovieFilmsOnlyInTheEditorAndTellsTheGameServer()
	{
		string temp = Directory.CreateTempSubdirectory().FullName, folder = Path.Combine(temp, "movie");
		Directory.CreateDirectory(folder);
		RoomHandler.Types["ToolTests Probe"] = () => new FilmingProbe();
		Engine.Editor = true;
		try
		{
			Boot(true, NewName("film"));
			WaitFor(() => Scene_Connect.CANADVANCE, 250);
			PIO.client.Multiplayer.CreateJoinRoom(null, "ToolTests Probe", false, null, null, c => PIO.gameConn = c, e => throw e);
			WaitFor(() => PIO.gameConn != null, 200);
			Camera.main.GetComponent<ScreenshotMovie>().folder = folder;
			Engine.Editor = false;
			Run("key P", "wait 2");
			Assert.DoesNotContain("CaptureScreenshot", output.ToString());
			Engine.Editor = true;
			Run("key P", "wait 2", "key P", "wait 2");
			WaitFor(() => FilmingProbe.Filming.Count == 2, 50);
			Assert.Equal(new[] { true, false }, FilmingProbe.Filming);
			// The folder was taken, so the movie went to the next name; one shot a frame while filming, named by frame.
			Assert.True(Directory.Exists(folder + "1"));
			Assert.Equal(60, Time.captureFramerate);
			string[] shots = output.ToString().Split('\n').Where(l => l.Contains("CaptureScreenshot")).ToArray();
			Assert.Equal(3, shots.Length);
			Assert.Matches("^\\[app\\] CaptureScreenshot " + Regex.Escape(folder) + "1/shot \\d{4}\\.png x1", shots[0]);
		}
		finally
		{
			Engine.Editor = false;
			Directory.Delete(temp, true);
		}
	}

	[Fact]
	public void ResultsDemoRunsWithoutAClientAndStaysOnItsLastStep()
	{
		Host.Runner.Start("Results");
		Scene_Results.instance.PLAY_SPEED = 10;
		Run("wait 1", "tree XPBar", "tree GearInd");
		// The bar and the gear count start at what was held before the round (43805 - 120 xp, 120 - 16 gears).
		Assert.Contains("XP \"43685 xp\"", output.ToString());
		Assert.Contains("Text \"104\"", output.ToString());
		WaitFor(() => Engine.Tree("XPBar").Contains("43805 xp") && Engine.Tree("GearInd").Contains("\"120\""), 300);
		Run("wait 50", "tree");
		string text = output.ToString();
		Assert.Contains("XP \"43805 xp\"", text);
		Assert.Contains("Text \"120\"", text);
		// Each health bar drains to its tank's share of its hit point cap (300 here).
		Assert.Equal(Results.tanks.Select(t => Mathf.RoundToInt(100f * t.hp / t.hpCap) / 100f).OrderBy(y => y),
			UnityEngine.Object.FindObjectsOfType(typeof(ResultTankMC)).Select(m => ((ResultTankMC)m).transform.Find("Bars/HealthBar").localScale.y).OrderBy(y => y));
		Assert.Equal("Results", Application.loadedLevelName);
		Assert.DoesNotContain("ERROR", text);
	}

	[Fact]
	public void SamplesDoWhatTheirCodeDoes()
	{
		Host.Runner.Start("Samples");
		Run("click MagicBall", "wait 50", "tree");
		string text = output.ToString();
		// RenrotecTest drops the emoji's surrogate pair and keeps the Greek capital.
		Assert.Contains("RenrotecTest \"Δ Nerys Δ\"", text);
		Assert.Contains("char: 394", text);
		Assert.Equal(12, text.Split("New Game Object \"@\"").Length - 1);
		// 10 degrees a second each way; the translator swings by max - min (2, 1) around where it started.
		Assert.Contains("Clockwise \"z 10.20\"", text);
		Assert.Contains("Counterclockwise \"z 349.80\"", text);
		float swing = Mathf.Sin(Time.time);
		Assert.Contains(string.Format(CultureInfo.InvariantCulture, "Target \"position {0:0.00}, {1:0.00}\"", 2 * swing, swing), text);
		Assert.Contains("RotationScriptHelper \"z 51.00\"", text);
		// The sprite sheet runs from its top row down, a frame each 0.1 s: the third row after 1 s.
		Assert.Contains("SpriteSheet \"offset 0.00, 0.40\"", text);
		Assert.Matches("Blood \"alpha 0\\.6[67]\"", text);
		Assert.Contains("Sprite \"Front 5\"", text);
		Assert.Contains("Spin \"z 102.00\"", text);
		// The magic ball flies 1.5 s after its click, while its particles play (a second), at 5 a second.
		Run("wait 50", "tree MagicBall");
		Assert.Contains("MagicBall \"depth 2.50\"", output.ToString().Substring(text.Length));
		// Three seconds after its Start the blood is gone; the ball is back and has left its hit effect.
		Run("wait 52", "tree");
		text = output.ToString().Substring(text.Length);
		Assert.DoesNotContain("Blood", text);
		Assert.Contains("MagicBall \"depth 0.00\"", text);
		Assert.Contains("HitEffect(Clone)", text);
	}

	[Fact]
	public void LoadSceneButtonFadesToBlackThenLoadsByBuildIndex()
	{
		Host.Runner.Start("Samples");
		Run("wait 1", "click OtherButton", "click LoadSceneButton", "wait 10", "tree Main Camera");
		Assert.Contains("[app] OpenURL http://example.com/more", output.ToString());
		Assert.Contains("Fade \"alpha 0.44\"", output.ToString());
		Assert.Equal("Samples", Application.loadedLevelName);
		WaitFor(() => Application.loadedLevelName != "Samples", 30);
		Assert.Equal("MapCreator", Application.loadedLevelName);
		Assert.Contains("scene: MapCreator", output.ToString());
	}

	[Fact]
	public void AWonMissionReportsItsResultToAnalytics()
	{
		ReachLobby(NewName("mission"));
		Run("key DownArrow", "key Return", "key Return", "wait 30", "click Root/Sliders/Slider_Singleplayer/SetHolder/MissionBox(Clone)#1");
		WaitFor(() => Application.loadedLevelName == "Game" && Firing.canFire() && Scene_Game.sceneTimer > 100, 300);
		Assert.Equal("First Blood", Game.options.mission.title);
		int before = Engine.AnalyticsEvents.Count;
		// The enemy, one hit from dying, stands beside me; straight down, my blast reaches it.
		var enemy = Tests.Library.StandInFixture.RoundOf(fixture.Server, PIO.client.ConnectUserId).Tanks.First(t => t.IsAi);
		enemy.Hp = 1;
		ShootBeside(enemy);
		WaitFor(() => Application.loadedLevelName == "Results", 400);
		var sent = Engine.AnalyticsEvents.Skip(before).Single();
		Assert.Equal("mission_result", sent.Name);
		Assert.Equal(new Dictionary<string, object> { { "set", "1" }, { "num", 0 }, { "won", true } }, sent.Data);
		Assert.Contains("[analytics] mission_result {set=1, num=0, won=True}", output.ToString());
	}
}
