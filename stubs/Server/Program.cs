// Stands in for the game's backend: starts the web API (STANDIN_API_PORT, default 8183) and the
// room server (STANDIN_ROOM_PORT, default 8184) on 127.0.0.1 and runs until stopped.
using System;
using System.Threading;

namespace Server
{
	public static class Program
	{
		public static void Main()
		{
			var server = new StandInServer();
			var ports = server.Start(port("STANDIN_API_PORT", 8183), port("STANDIN_ROOM_PORT", 8184));
			Console.WriteLine("Web API on http://127.0.0.1:" + ports.Item1 + "/api, rooms on 127.0.0.1:" + ports.Item2);
			Thread.Sleep(Timeout.Infinite);
		}

		private static int port(string variable, int standard)
		{
			var value = Environment.GetEnvironmentVariable(variable);
			return string.IsNullOrEmpty(value) ? standard : int.Parse(value);
		}
	}
}
