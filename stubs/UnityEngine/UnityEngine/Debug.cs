// Stand-in for UnityEngine.Debug: log lines go to standard output, where the host shows them.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
		public static void LogError(object message) { System.Console.WriteLine("ERROR: " + message); }
	}
}
