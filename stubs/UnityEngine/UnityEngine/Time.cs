// Stand-in for UnityEngine.Time, Application, Screen, Cursor and QualitySettings: fixed 20 ms frames on a 1920x1080 screen.
using StandIn;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Game time: 0.02 s for each frame the host has run.</summary>
		public static float time => (float)(Engine.frames * 0.02);
		public static float deltaTime => 0.02f;
		public static float fixedDeltaTime => 0.02f;
		public static int frameCount => Engine.frames;
		public static int captureFramerate { get; set; }
	}

	public static class Application
	{
		public static bool isEditor => Engine.Editor;
		public static string loadedLevelName => Engine.sceneName;

		/// <summary>Asks for the scene to be loaded at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingScene = name; }
		public static void LoadLevel(int index) { LoadLevel(Engine.SceneNames[index]); }

		public static void Quit()
		{
			Debug.Log("[app] Quit");
			Engine.QuitRequested = true;
		}

		public static void OpenURL(string url) { Debug.Log("[app] OpenURL " + url); }
		public static void CaptureScreenshot(string filename, int superSize) { Debug.Log("[app] CaptureScreenshot " + filename + " x" + superSize); }
	}

	public static class Screen
	{
		public static int width => 1920;
		public static int height => 1080;
		public static bool fullScreen { get; set; }
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class QualitySettings
	{
		public static int vSyncCount { get; set; }
		public static int GetQualityLevel() => 0;
	}
}
