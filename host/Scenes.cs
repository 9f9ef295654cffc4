// The host's scene table: one builder per scene name the game loads. Each makes what the real scene holds for the
// game's scripts: the entry script with its inspector fields, the objects and tags the scripts look up by name, and
// the prefab fields set to prefabs carrying the scripts their use implies. Children and engine components that are
// only looked up are left to the engine stand-in, which makes them on demand.
using System;
using System.Collections.Generic;
using System.Linq;
using StandIn;
using UnityEngine;

namespace Host
{
	static partial class Scenes
	{
		static readonly Dictionary<string, Action> table = new Dictionary<string, Action> {
			{ "Init", Init }, { "Splash", Splash }, { "Connect", Connect }, { "Lobby", Lobby }, { "Room", Room },
			{ "Game", GameScene }, { "Results", Results }, { "Tournament", Tournament }, { "MapCreator", MapEditor },
			{ "Samples", Samples }
		};

		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		internal static void Register()
		{
			Engine.SceneBuilder = name => {
				Persistent();
				table[name]();
			};
			Engine.SceneNames = table.Keys.ToArray();
		}

		/// <summary>A scene object: a root, or the child at the path under parent; with the scripts.</summary>
		static GameObject Obj(string path, Transform parent = null, params Type[] scripts)
		{
			var go = parent == null ? new GameObject(path) : parent.Find(path).gameObject;
			foreach (var t in scripts) go.AddComponent(t);
			return go;
		}

		/// <summary>A scene object with one script, whose fields set fills.</summary>
		static T Obj<T>(string path, Transform parent = null, Action<T> set = null) where T : Component
		{
			var c = Obj(path, parent).AddComponent<T>();
			set?.Invoke(c);
			return c;
		}

		/// <summary>Scripts on children of go: pairs of a path and a script type.</summary>
		static GameObject Kids(GameObject go, params object[] pathsAndScripts)
		{
			for (int i = 0; i < pathsAndScripts.Length; i += 2)
				Obj((string)pathsAndScripts[i], go.transform, (Type)pathsAndScripts[i + 1]);
			return go;
		}

		/// <summary>A prefab, made once and shared, with the scripts; build adds its children and fields.</summary>
		static GameObject Prefab(string name, Action<GameObject> build, params Type[] scripts)
		{
			if (prefabs.TryGetValue(name, out var made)) return made;
			var go = prefabs[name] = Engine.CreatePrefab(name);
			foreach (var t in scripts) go.AddComponent(t);
			build?.Invoke(go);
			return go;
		}

		static GameObject Prefab(string name, params Type[] scripts) => Prefab(name, null, scripts);

		/// <summary>A prefab carrying one script, whose fields set fills.</summary>
		static GameObject Prefab<T>(string name, Action<T> set = null) where T : Component
			=> Prefab(name, go => set?.Invoke(go.AddComponent<T>()));

		/// <summary>A placeholder sprite for an inspector field.</summary>
		static Sprite Art(string name) => new Sprite { name = name };

		/// <summary>A named placeholder asset in each of the script's fields of that type, and count of them in each array of it.</summary>
		static T Placeholders<T, A>(T script, int count) where T : Component where A : UnityEngine.Object, new()
		{
			foreach (var f in typeof(T).GetFields())
				if (f.FieldType == typeof(A)) f.SetValue(script, new A { name = f.Name });
				else if (f.FieldType == typeof(A[])) f.SetValue(script, Enumerable.Range(0, count).Select(i => new A { name = f.Name + i }).ToArray());
			return script;
		}

		/// <summary>The scene's main camera, with the shaker the scripts shake it by and the editor's screenshot movie.</summary>
		static GameObject MainCamera()
		{
			var cam = Obj("Main Camera", null, typeof(Camera), typeof(Shaker), typeof(ScreenshotMovie));
			cam.tag = "MainCamera";
			cam.transform.position = new Vector3(0f, 0f, -10f);
			return cam;
		}
	}
}
