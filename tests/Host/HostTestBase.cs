using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PlayerIOClient;
using Server;
using UnityEngine;
using Xunit;

/// <summary>The engine's tests share its static state, so they run alone, one at a time.</summary>
[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection { }

/// <summary>The stand-in backend for the host's tests: rooms on 8184, where the game's tester login looks.</summary>
public sealed class HostFixture : IDisposable
{
	public readonly StandInServer Server = new StandInServer();
	public readonly string ApiUrl;

	public HostFixture()
	{
		// The library's answers, its room joins (a blocking connect) and the server's replies run on the thread pool,
		// which other tests block on meanwhile.
		System.Threading.ThreadPool.SetMinThreads(32, 32);
		ApiUrl = "http://127.0.0.1:" + Server.Start(0, 8184).Item1 + "/api";
		Environment.SetEnvironmentVariable("PLAYERIO_API_URL", ApiUrl);
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
	}

	public void Dispose() { Server.Stop(); }
}

/// <summary>The captured output: the game's thread and others (the library's, the Steam stand-in's) write it while
/// the test reads it.</summary>
public sealed class SharedOutput : StringWriter
{
	public override void Write(char value) { lock (this) base.Write(value); }
	public override void Write(string value) { lock (this) base.Write(value); }
	public override void Write(char[] buffer, int index, int count) { lock (this) base.Write(buffer, index, count); }
	public override void Write(ReadOnlySpan<char> buffer) { lock (this) base.Write(buffer); }
	public override void WriteLine(ReadOnlySpan<char> buffer) { lock (this) base.WriteLine(buffer); }
	public override string ToString() { lock (this) return base.ToString(); }
}

/// <summary>What the tests that drive the game through the host's command runner share: the stand-in backend, the
/// captured output, booting into Connect and quitting.</summary>
[Collection("Engine")]
public abstract class HostTestBase : IClassFixture<HostFixture>, IDisposable
{
	protected readonly HostFixture fixture;
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new SharedOutput();

	protected HostTestBase(HostFixture fixture)
	{
		this.fixture = fixture;
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Quit();
		Console.SetOut(console);
	}

	/// <summary>As a player quitting: the init connection (and a game's with its Steam lobby, and the lobby chat's) closes
	/// without the game seeing it.</summary>
	protected static void Quit()
	{
		if (PIO.gameConn != null)
		{
			PIO.gameConn.OnDisconnect -= GameHandler.Disconnect;
			PIO.gameConn.Disconnect();
			Steamworks.SteamMatchmaking.LeaveLobby(Game.getLobbySteamID());
		}
		PIO.gameConn = null;
		GameHandler.AFFILIATED_WITH_GAME = false;
		if (PIO.initConn != null)
		{
			PIO.initConn.OnDisconnect -= InitHandler.Disconnect;
			PIO.initConn.Disconnect();
		}
		PIO.initConn = null;
		PIO.client = null;
		if (LobbyChat.chat != null)
			LobbyChat.chat.conn.Disconnect();
		LobbyChat.chat = null;
		LobbyChat.loading = false;
	}

	/// <summary>Runs frames until the condition holds (or the frames run out).</summary>
	protected static void WaitFor(Func<bool> done, int frames)
	{
		for (int i = 0; i < frames && !done(); i++) Host.Runner.Run("wait 1");
	}

	/// <summary>Makes a call through the library and runs frames until its answer is in (an error is thrown); no answer
	/// within the frames fails the test.</summary>
	protected static T Await<T>(Action<Callback<T>, Callback<PlayerIOError>> call, int frames = 250)
	{
		var answer = new TaskCompletionSource<T>();
		call(v => answer.TrySetResult(v), e => answer.TrySetException(e));
		WaitFor(() => answer.Task.IsCompleted, frames);
		Assert.True(answer.Task.IsCompleted, "no answer from the library");
		return answer.Task.Result;
	}

	/// <summary>Runs the host's command lines in turn.</summary>
	protected static void Run(params string[] lines)
	{
		foreach (var line in lines)
			Host.Runner.Run(line);
	}

	/// <summary>The prefix and eight characters of a new GUID: a name no earlier test has used.</summary>
	protected static string NewName(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

	/// <summary>My shot straight down, with the tank beside mine (on the server) in its blast.</summary>
	protected static void ShootBeside(GameRoom.Tank tank)
	{
		tank.X = Game.round.me.x + (Game.round.me.x < 500 ? 25 : -25);
		Aimer.instance.POWER = 0;
		Aimer.instance.ANGLE = 0;
		Host.Runner.Run("key Space");
	}

	protected void Boot(bool tester, string name = null)
	{
		PIO.TESTER_ACCT = tester;
		PIO.TESTER_NAME = name;
		Scene_Connect.CANADVANCE = false;
		Host.Runner.Start("Init");
		WaitFor(() => Application.loadedLevelName == "Connect", 300);
	}

	/// <summary>A tester account made on the server with its state, before the game logs in with it.</summary>
	protected User Tester(string name, int level = 1)
	{
		var user = new User { Id = "simple" + name, Name = name, Password = "password" };
		lock (fixture.Server)
		{
			if (Content.XPLevels == null)
				Content.Init();
			user.Xp = Content.XPLevels[level - 1];
			fixture.Server.Users[user.Id] = user;
		}
		return user;
	}

	/// <summary>Boots as a new tester with this name, logs in and presses Enter into the Lobby.</summary>
	protected void ReachLobby(string name)
	{
		Boot(true, name);
		WaitFor(() => Scene_Connect.CANADVANCE, 250);
		Assert.True(Scene_Connect.CANADVANCE, "login");
		Host.Runner.Run("key Return");
		WaitFor(() => Application.loadedLevelName == "Lobby", 100);
		Assert.Equal("Lobby", Application.loadedLevelName);
		Host.Runner.Run("wait 2");
	}
}

/// <summary>The program (the host built beside the tests) as a process of its own, a second player's or a game started
/// again: a Steam user with its own PlayerPrefs file, against the tests' backend; the test writes its command lines as it
/// goes, and what it prints is kept.</summary>
public sealed class HostProcess : IDisposable
{
	readonly Process process;
	readonly StringBuilder printed = new StringBuilder();

	public HostProcess(ulong steamId, string prefs)
	{
		var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Host.dll")) { RedirectStandardInput = true, RedirectStandardOutput = true };
		start.Environment["STEAM_USER_ID"] = steamId.ToString();
		start.Environment["STEAM_USER_NAME"] = "steam" + steamId;
		start.Environment["PLAYERPREFS_FILE"] = prefs;
		process = Process.Start(start);
		process.OutputDataReceived += (s, e) => { lock (printed) printed.AppendLine(e.Data); };
		process.BeginOutputReadLine();
	}

	public string Printed { get { lock (printed) return printed.ToString(); } }

	public void Run(params string[] lines)
	{
		foreach (var line in lines)
			process.StandardInput.WriteLine(line);
	}

	/// <summary>Waits, up to a minute, until the condition holds (the program runs only the frames it was given).</summary>
	public static bool Until(Func<bool> done) => SpinWait.SpinUntil(done, 60000);

	/// <summary>Boots until the login is in (the connect text says so), then presses Return into the Lobby.</summary>
	public void ReachLobby()
	{
		for (int i = 0; i < 60 && !Printed.Contains("CONNECTED!"); i++)
		{
			Run("wait 50", "tree ConnectText");
			Thread.Sleep(1000);
		}
		Run("key Return", "wait 100");
		Assert.True(Until(() => Printed.Contains("scene: Lobby")), "no Lobby");
	}

	/// <summary>Ends the input, so the program quits; all it printed.</summary>
	public string Quit()
	{
		process.StandardInput.Close();
		process.WaitForExit(60000);
		return Printed;
	}

	public void Dispose()
	{
		if (!process.HasExited) process.Kill();
		process.Dispose();
	}
}
