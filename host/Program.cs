// The program's start: does the engine's part for the game. It starts the game at scene Init (or at the scene named
// after -scene, e.g. -scene MapCreator for the map editor), then runs the commands read from standard input, one a
// line, until quit, the end of input or Application.Quit, and then saves PlayerPrefs. The game reads its own flags
// (-tanky, -random).
using System;

namespace Host
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			int at = Array.IndexOf(args, "-scene");
			Runner.Start(at >= 0 && at + 1 < args.Length ? args[at + 1] : "Init");
			string line;
			while ((line = Console.ReadLine()) != null && Runner.Run(line))
			{
			}
			// As the engine does when the application quits.
			UnityEngine.PlayerPrefs.Save();
		}
	}
}
