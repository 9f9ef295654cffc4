// Stand-in for the Unity player loop: the host-facing API that builds scenes, runs frames and feeds input.
//
// How a host uses it (all calls on one thread, the game thread):
//   Engine.SceneBuilder = name => { ...new GameObject(...), AddComponent<T>(), set prefab fields... };
//   Engine.SceneNames = new[] { "Init", ... };   // for Application.LoadLevel(int)
//   Engine.LoadScene("Init");                    // build now; Awake/OnEnable run after the builder returns
//   Engine.Press(KeyCode.Return); Engine.Frame(); // input is queued for the next frame
//
// One Frame() is one 20 ms tick: work Posted to the game thread's SynchronizationContext, Start for scripts that have
// not started, FixedUpdate, queued clicks (OnMouseEnter/Over/Down/Up/Exit), Start again, Update, coroutines, LateUpdate,
// OnGUI (a Layout pass, one pass per key event, a Repaint pass), then the end of the frame: due Destroy calls, then a
// scene asked for by Application.LoadLevel. Objects from CreatePrefab live outside the scene: Find, frames and Awake
// never reach them; Instantiate makes live copies.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace StandIn
{
	public static class Engine
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		internal static readonly List<(string Name, IDictionary<string, object> Data)> analytics = new List<(string, IDictionary<string, object>)>();
		internal static int frames;
		internal static string sceneName = "";
		internal static string pendingScene;
		internal static bool building, loaded;
		/// <summary>The object clicked in this frame (Physics2D.Raycast reports its collider).</summary>
		internal static GameObject clicked;
		static Camera mainCamera;
		static readonly HashSet<KeyCode> nextDown = new HashSet<KeyCode>(), nextUp = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>(), releaseNext = new HashSet<KeyCode>();
		static readonly List<GameObject> nextClicks = new List<GameObject>();
		static List<GameObject> clicks = new List<GameObject>();
		static string nextTyped;
		static Vector3? nextMouse;

		/// <summary>Set by the host: builds the named scene's objects.</summary>
		public static Action<string> SceneBuilder;

		/// <summary>Scene names by build index, for Application.LoadLevel(int).</summary>
		public static string[] SceneNames = new string[0];

		/// <summary>Application.isEditor: the game runs as in the engine's editor when the program was started with -editor.</summary>
		public static bool Editor { get; set; } = Array.IndexOf(Environment.GetCommandLineArgs(), "-editor") >= 0;

		/// <summary>Set once Application.Quit has been called.</summary>
		public static bool QuitRequested { get; set; }

		/// <summary>Every Analytics.CustomEvent so far: its name and a copy of its data.</summary>
		public static IReadOnlyList<(string Name, IDictionary<string, object> Data)> AnalyticsEvents
		{
			get { lock (analytics) return analytics.ToArray(); }
		}

		/// <summary>A GameObject outside the scene, to serve as a prefab field; children and components can be added.</summary>
		public static GameObject CreatePrefab(string name)
		{
			var go = new GameObject(name) { asset = true };
			roots.Remove(go);
			return go;
		}

		/// <summary>
		/// Loads a scene now: destroys the objects not kept by DontDestroyOnLoad, calls SceneBuilder, runs Awake and OnEnable
		/// on what it built and raises SceneManager.sceneLoaded; Start runs in the next frame.
		/// </summary>
		public static void LoadScene(string name)
		{
			MainThread.Install();
			pendingScene = null;
			foreach (var go in roots.ToArray())
				if (!go.persistent) Life.DestroyNow(go);
			destroys.RemoveAll(d => d.Key.destroyed);
			sceneName = name;
			GUI.keyboard = null;
			GUI.named.Clear();
			building = true;
			try { SceneBuilder?.Invoke(name); }
			finally { building = false; }
			foreach (var go in roots.ToArray()) Life.Sync(go);
			SceneManager.RaiseLoaded(name);
			loaded = true;
		}

		/// <summary>Runs one frame (see the top of this file).</summary>
		public static void Frame()
		{
			MainThread.Install();
			// After a scene load, as in Unity, its scripts start before anything the network posted runs.
			if (loaded) Life.RunStarts();
			loaded = false;
			MainThread.Instance.RunPending();
			frames++;
			BeginInput();
			Life.RunStarts();
			Life.Broadcast("FixedUpdate");
			foreach (var go in clicks)
				if (!go.destroyed) Life.Click(go);
			Life.RunStarts();
			Life.Broadcast("Update");
			Coroutines.Step();
			Life.Broadcast("LateUpdate");
			RunGUI();
			EndFrame();
		}

		/// <summary>The key goes down in the next frame and up in the one after.</summary>
		public static void Press(KeyCode key)
		{
			nextDown.Add(key);
			pressed.Add(key);
		}

		/// <summary>The key goes down in the next frame and stays held until Release.</summary>
		public static void Hold(KeyCode key) => nextDown.Add(key);

		public static void Release(KeyCode key) => nextUp.Add(key);

		/// <summary>Characters for the GUI.TextField that has the keyboard (or the first drawn) in the next frame's OnGUI.</summary>
		public static void Type(string text) => nextTyped += text;

		/// <summary>The value Input.GetAxis returns for the axis from the next call on.</summary>
		public static void SetAxis(string axis, float value) => Input.axes[axis] = value;

		/// <summary>
		/// Clicks the active object at the path in the next frame: the mouse moves to its screen position, the button is
		/// down in that frame (up in the next), and its scripts get OnMouseEnter, OnMouseOver, OnMouseDown, OnMouseUp,
		/// OnMouseExit. False if there is no such object.
		/// </summary>
		public static bool Click(string path)
		{
			var go = Find(path);
			if (go != null) nextClicks.Add(go);
			return go != null;
		}

		/// <summary>A click at a screen point (pixels) in the next frame: the mouse moves there and its button is down in
		/// that frame (up in the next); the object whose collider holds the point (Physics2D.Raycast) is clicked.</summary>
		public static void ClickAt(Vector3 screen) => nextMouse = screen;

		/// <summary>The active object at a path of names from a scene root ("Root/Child"), persistent objects included.</summary>
		public static GameObject Find(string path) => FindPath(path.Trim('/'));

		/// <summary>The active objects under the path (all scene roots if null or empty), one per line, indented by depth,
		/// each followed by the visible text of its TextMeshPro or TextMesh in quotes.</summary>
		public static string Tree(string path = null)
		{
			var sb = new StringBuilder();
			if (string.IsNullOrEmpty(path))
			{
				foreach (var go in roots.ToArray())
					if (go.active) TreeLines(go, 0, sb);
			}
			else if (Find(path) is GameObject go) TreeLines(go, 0, sb);
			return sb.ToString();
		}

		static void TreeLines(GameObject go, int depth, StringBuilder sb)
		{
			sb.Append(' ', depth * 2).Append(go.name);
			string text = VisibleText(go);
			if (!string.IsNullOrEmpty(text)) sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
			sb.Append('\n');
			foreach (var t in go.transform.children)
				if (t.gameObject.active) TreeLines(t.gameObject, depth + 1, sb);
		}

		static string VisibleText(GameObject go)
		{
			if (go.GetExisting(typeof(Renderer)) is Renderer r && !r.enabled) return null;
			if (go.GetExisting(typeof(TMPro.TextMeshPro)) is TMPro.TextMeshPro tmp) return tmp.enabled ? tmp.text : null;
			return (go.GetExisting(typeof(TextMesh)) as TextMesh)?.text;
		}

		internal static GameObject FindPath(string path)
		{
			var parts = path.Split('/');
			foreach (var go in Pick(roots.ToArray(), parts[0]))
				if (Walk(go, parts, 0) is GameObject found) return found;
			return null;
		}

		/// <summary>The objects a path part names: a part "name#n" is the n-th (from 0) active object of that name among its
		/// siblings (or the scene roots), where several share it.</summary>
		static List<GameObject> Pick(IEnumerable<GameObject> gos, string part)
		{
			string[] p = part.Split('#');
			var named = gos.Where(g => g.active && !g.destroyed && g.name == p[0]);
			return (p.Length > 1 ? named.Skip(int.Parse(p[1])).Take(1) : named).ToList();
		}

		static GameObject Walk(GameObject go, string[] parts, int i)
		{
			if (i == parts.Length - 1) return go;
			foreach (var c in Pick(go.transform.children.Select(t => t.gameObject), parts[i + 1]))
				if (Walk(c, parts, i + 1) is GameObject found) return found;
			return null;
		}

		/// <summary>The active scene objects, depth first from each root.</summary>
		internal static List<GameObject> SceneObjects()
		{
			var list = new List<GameObject>();
			foreach (var go in roots.ToArray()) AddActive(go, list);
			return list;
		}

		static void AddActive(GameObject go, List<GameObject> list)
		{
			if (!go.active || go.destroyed) return;
			list.Add(go);
			foreach (var t in go.transform.children) AddActive(t.gameObject, list);
		}

		/// <summary>The type GetComponent adds when absent: engine component types only (never a game script).</summary>
		internal static Type OnDemandType(Type type)
		{
			if (type.Assembly != typeof(Object).Assembly || type.Namespace == null) return null;
			if (type == typeof(Renderer)) return typeof(SpriteRenderer);
			if (type == typeof(Collider2D)) return typeof(BoxCollider2D);
			if (type.IsAbstract || !typeof(Component).IsAssignableFrom(type)) return null;
			if (type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour) || type == typeof(Transform)) return null;
			return type;
		}

		internal static Camera MainCamera()
		{
			var c = mainCamera;
			if (c != null && c.enabled && c.gameObject.activeInHierarchy && c.gameObject.tag == "MainCamera" && roots.Contains(c.transform.root.gameObject)) return c;
			foreach (var go in SceneObjects())
				if (go.tag == "MainCamera" && go.GetExisting(typeof(Camera)) is Camera cam && cam.enabled) return mainCamera = cam;
			var made = new GameObject("Main Camera") { tag = "MainCamera" };
			made.transform.position = new Vector3(0f, 0f, -10f);
			return mainCamera = made.AddComponent<Camera>();
		}

		static void BeginInput()
		{
			Input.down.Clear();
			Input.up.Clear();
			foreach (var k in releaseNext.Concat(nextUp))
				if (Input.held.Remove(k)) Input.up.Add(k);
			releaseNext.Clear();
			nextUp.Clear();
			foreach (var k in nextDown)
			{
				Input.down.Add(k);
				Input.held.Add(k);
			}
			releaseNext.UnionWith(pressed);
			nextDown.Clear();
			pressed.Clear();
			Input.mouseUp = Input.mouseDown;
			clicks = new List<GameObject>(nextClicks);
			nextClicks.Clear();
			Input.mouseDown = clicks.Count > 0 || nextMouse != null;
			if (nextMouse != null) Input.mousePosition = nextMouse.Value;
			nextMouse = null;
			clicked = clicks.Count > 0 ? clicks[clicks.Count - 1] : null;
			if (clicked != null)
			{
				Vector3 at = clicked.GetExisting(typeof(Collider2D)) is Collider2D col ? col.bounds.center : clicked.transform.position;
				Input.mousePosition = MainCamera().WorldToScreenPoint(at);
			}
			else if (Input.mouseDown && Physics2D.Raycast(MainCamera().ScreenToWorldPoint(Input.mousePosition), Vector2.zero).collider is Collider2D hit)
				clicks.Add(hit.gameObject);
			GUI.typed = nextTyped;
			nextTyped = null;
		}

		static void RunGUI()
		{
			bool shift = Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift);
			var events = new List<Event> { new Event { type = EventType.Layout, shift = shift } };
			foreach (var k in Input.down) events.Add(new Event { type = EventType.KeyDown, keyCode = k, shift = shift });
			foreach (var k in Input.up) events.Add(new Event { type = EventType.KeyUp, keyCode = k, shift = shift });
			events.Add(new Event { type = EventType.Repaint, shift = shift });
			GUI.toFirst = GUI.keyboard == null;
			foreach (var e in events)
			{
				Event.current = e;
				GUI.anyField = false;
				// With no script drawing a GUI, the frame's other events go to no one either.
				if (!Life.Broadcast("OnGUI")) break;
				if (GUI.typed != null) GUI.toFirst = true;
			}
			Event.current = null;
			GUI.typed = null;
		}

		static void EndFrame()
		{
			while (true)
			{
				var due = destroys.Where(d => d.Value <= Time.time + 0.0001f).ToList();
				if (due.Count == 0) break;
				destroys.RemoveAll(d => d.Value <= Time.time + 0.0001f);
				foreach (var d in due) Life.DestroyNow(d.Key);
			}
			clicked = null;
			if (pendingScene != null) LoadScene(pendingScene);
		}
	}
}
