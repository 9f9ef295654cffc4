// The host's frame loop and commands. Each frame is one 20 ms tick of the engine stand-in, kept in step with real time
// as a player's engine keeps it, so answers from the network arrive at the frames they would. Between commands the
// game does not advance: only wait, key, click and mouse run frames. What happens is printed: scene loads ("scene: X"),
// Debug.Log lines and script errors (the engine stand-in prints those), and what tree and failed commands say.
using System;
using System.Diagnostics;
using System.Threading;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Host
{
	public static class Runner
	{
		const int FrameMs = 20;
		static readonly Stopwatch clock = Stopwatch.StartNew();
		static long nextFrame;
		static bool started;

		/// <summary>Registers the scene table and loads the first scene.</summary>
		public static void Start(string scene)
		{
			if (!started)
			{
				started = true;
				Scenes.Register();
				SceneManager.sceneLoaded += (s, mode) => Console.WriteLine("scene: " + s.name);
			}
			Engine.QuitRequested = false;
			Guard(() => Engine.LoadScene(scene));
		}

		/// <summary>Runs one command line; false once the program should end (quit, or Application.Quit).</summary>
		public static bool Run(string line)
		{
			string[] parts = line.Trim().Split(new[] { ' ' }, 2);
			string arg = parts.Length > 1 ? parts[1].Trim() : "";
			switch (parts[0])
			{
				case "":
					break;
				case "wait":
					Frames(int.Parse(arg));
					break;
				case "key":
					Engine.Press(Key(arg));
					Frames(1);
					break;
				case "hold":
					Engine.Hold(Key(arg));
					break;
				case "release":
					Engine.Release(Key(arg));
					break;
				case "click":
					if (Engine.Click(arg)) Frames(1);
					else Console.WriteLine("no object: " + arg);
					break;
				case "type":
					Engine.Type(arg);
					break;
				case "axis":
					string[] axis = arg.Split(' ');
					Engine.SetAxis(axis[0], float.Parse(axis[1], System.Globalization.CultureInfo.InvariantCulture));
					break;
				case "mouse":
					string[] xy = arg.Split(' ');
					Engine.ClickAt(new Vector3(int.Parse(xy[0]), int.Parse(xy[1]), 0f));
					Frames(1);
					break;
				case "invite":
					Steam.Invite(ulong.Parse(arg));
					break;
				case "tree":
					Console.Write(Engine.Tree(arg));
					break;
				case "quit":
					return false;
				default:
					Console.WriteLine("unknown command: " + line.Trim());
					break;
			}
			return !Engine.QuitRequested;
		}

		static KeyCode Key(string name) => (KeyCode)Enum.Parse(typeof(KeyCode), name, true);

		static void Frames(int n)
		{
			for (int i = 0; i < n && !Engine.QuitRequested; i++)
			{
				long wait = nextFrame - clock.ElapsedMilliseconds;
				if (wait > 0) Thread.Sleep((int)wait);
				nextFrame = Math.Max(nextFrame, clock.ElapsedMilliseconds) + FrameMs;
				Guard(Engine.Frame);
			}
		}

		/// <summary>An exception that escapes the game (a scene builder's, or one outside any script message) is printed.</summary>
		static void Guard(Action step)
		{
			try { step(); }
			catch (Exception e) { Console.WriteLine("ERROR: " + e); }
		}
	}
}
