// Stand-in for UnityEngine's immediate-mode GUI (GUI, GUISkin, GUISettings, GUIStyle, GUIStyleState, Event, EventType):
// nothing is drawn; OnGUI sees the frame's key events, and text the host types goes into a TextField.
namespace UnityEngine
{
	public static class GUI
	{
		internal static string focused, nextName, typed;
		internal static bool anyField, toFirst;

		public static GUISkin skin { get; set; } = new GUISkin();

		public static void SetNextControlName(string name) { nextName = name; }
		public static void FocusControl(string name) { focused = name; }
		public static void DrawTexture(Rect position, Texture image) { }

		/// <summary>
		/// Returns the text plus what the host typed (StandIn.Engine.Type) when this field has the focus, or, if
		/// no field named as the focus is drawn, when it is the first field drawn.
		/// </summary>
		public static string TextField(Rect position, string text, GUIStyle style)
		{
			string name = nextName;
			nextName = null;
			bool first = !anyField;
			anyField = true;
			if (typed != null && (name != null && name == focused || toFirst && first))
			{
				text += typed;
				typed = null;
			}
			return text;
		}
	}

	public class GUISkin : ScriptableObject
	{
		public GUIStyle textField { get; set; } = new GUIStyle();
		public GUISettings settings { get; } = new GUISettings();
	}

	public sealed class GUISettings
	{
		public Color cursorColor { get; set; } = Color.white;
	}

	public class GUIStyle
	{
		public GUIStyle() { }

		public GUIStyle(GUIStyle other)
		{
			font = other.font;
			fontSize = other.fontSize;
			alignment = other.alignment;
		}

		public Font font { get; set; }
		public int fontSize { get; set; }
		public TextAnchor alignment { get; set; }
		public GUIStyleState normal { get; } = new GUIStyleState();
		public GUIStyleState active { get; } = new GUIStyleState();
		public GUIStyleState hover { get; } = new GUIStyleState();
		public GUIStyleState focused { get; } = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Color textColor { get; set; }
		public Texture2D background { get; set; }
	}

	public enum EventType { KeyDown = 4, KeyUp = 5, Repaint = 7, Layout = 8 }

	public class Event
	{
		public static Event current { get; internal set; }

		public EventType type { get; internal set; }
		public KeyCode keyCode { get; internal set; }
		public bool shift { get; internal set; }
	}
}
