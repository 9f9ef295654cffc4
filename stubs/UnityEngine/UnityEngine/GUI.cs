// Stand-in for UnityEngine's immediate-mode GUI (GUI, GUISkin, GUISettings, GUIStyle, GUIStyleState, Event, EventType):
// nothing is drawn; OnGUI sees the frame's key events, and text the host types goes into the TextField that has the
// keyboard.
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
	public static class GUI
	{
		internal static string nextName, typed;
		internal static bool anyField, toFirst;
		/// <summary>The script whose text field has the keyboard (each InputText draws one field), and the last field drawn
		/// under each control name.</summary>
		internal static MonoBehaviour keyboard;
		internal static readonly Dictionary<string, MonoBehaviour> named = new Dictionary<string, MonoBehaviour>();

		public static GUISkin skin { get; set; } = new GUISkin();

		public static void SetNextControlName(string name) { nextName = name; }

		/// <summary>The last field drawn under the name takes the keyboard.</summary>
		public static void FocusControl(string name) { if (named.TryGetValue(name, out var field)) keyboard = field; }
		public static void DrawTexture(Rect position, Texture image) { }

		/// <summary>
		/// Returns the text plus what the host typed (StandIn.Engine.Type) when this field has the keyboard, or, if the
		/// field that has it is not drawn, when it is the first field drawn. A left click inside the field's rect (screen
		/// pixels from the top left) gives it the keyboard.
		/// </summary>
		public static string TextField(Rect position, string text, GUIStyle style)
		{
			var field = Life.current;
			if (nextName != null) named[nextName] = field;
			nextName = null;
			Vector3 mouse = Input.mousePosition;
			if (Input.GetMouseButtonDown(0) && mouse.x >= position.x && mouse.x < position.xMax && Screen.height - mouse.y >= position.y && Screen.height - mouse.y < position.yMax)
				keyboard = field;
			bool first = !anyField;
			anyField = true;
			if (typed != null && (field == keyboard || toFirst && first))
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
