// Stand-in for UnityEngine.SceneManagement, .Profiling, .Analytics, .Rendering, .UI and .Events: the few types the scripts
// name. SceneManager.sceneLoaded is raised after each scene is built; Analytics.CustomEvent records and logs each event.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public enum LoadSceneMode { Single, Additive }

	public static class SceneManager
	{
		public static event Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;

		internal static void RaiseLoaded(string name) => sceneLoaded?.Invoke(new Scene { name = name }, LoadSceneMode.Single);
	}
}

namespace UnityEngine.Profiling
{
	public static class Profiler
	{
		public static int maxNumberOfSamplesPerFrame { get; set; }
	}
}

namespace UnityEngine.Analytics
{
	public enum AnalyticsResult { Ok }

	public static class Analytics
	{
		/// <summary>Records the event (StandIn.Engine.AnalyticsEvents) and logs it.</summary>
		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			var copy = eventData == null ? new Dictionary<string, object>() : new Dictionary<string, object>(eventData);
			lock (StandIn.Engine.analytics) StandIn.Engine.analytics.Add((customEventName, copy));
			Debug.Log("[analytics] " + customEventName + " {" + string.Join(", ", copy.Select(kv => kv.Key + "=" + kv.Value)) + "}");
			return AnalyticsResult.Ok;
		}
	}
}

namespace UnityEngine.Rendering
{
	public enum CompareFunction { Disabled, Never, Less, Equal, LessEqual, Greater, NotEqual, GreaterEqual, Always }
}

namespace UnityEngine.UI
{
	public enum CanvasUpdate { Prelayout, Layout, PostLayout, PreRender, LatePreRender, MaxUpdateValue }
}
