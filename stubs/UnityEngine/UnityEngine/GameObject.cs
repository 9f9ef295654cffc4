// Stand-in for UnityEngine.GameObject: hierarchy, tag, layer, active state, components (engine ones made on demand).
using System;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		/// <summary>A prefab or a placeholder asset: outside the scene, never updated.</summary>
		internal bool asset;
		/// <summary>Kept across scene loads (DontDestroyOnLoad on this root).</summary>
		internal bool persistent;
		internal bool active = true;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.roots.Add(this);
		}

		public Transform transform { get; }
		public GameObject gameObject => this;
		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>Activation runs Awake/OnEnable (or OnDisable) on the scripts it wakes (or sends to sleep).</summary>
		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			Life.Sync(this);
		}

		internal void Attach(Component c)
		{
			c.go = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			// TextMesh and TextMeshPro draw through a MeshRenderer, as in Unity.
			if ((c is TextMesh || c is TMPro.TextMeshPro) && GetExisting(typeof(Renderer)) == null) Attach(new MeshRenderer());
			if (c is MonoBehaviour mb) Life.Sync(mb);
			return c;
		}

		internal Component GetExisting(Type type)
		{
			foreach (var c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		/// <summary>The first component of the type; an engine component type that is absent is added.</summary>
		public Component GetComponent(Type type)
		{
			var c = GetExisting(type);
			if (c != null || destroyed) return c;
			var make = Engine.OnDemandType(type);
			return make == null ? null : AddComponent(make);
		}

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

		public T[] GetComponentsInChildren<T>() => transform.GetComponentsInChildren<T>();

		/// <summary>The first active object with this name (the loaded scene's before the persistent ones), or at this path
		/// ("a/b") from a scene root.</summary>
		public static GameObject Find(string name)
		{
			if (name.IndexOf('/') >= 0) return Engine.FindPath(name.TrimStart('/'));
			var all = Engine.SceneObjects();
			foreach (var go in all)
				if (go.name == name && !go.transform.root.gameObject.persistent) return go;
			foreach (var go in all)
				if (go.name == name) return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (var go in Engine.SceneObjects())
				if (go.tag == tag) return go;
			return null;
		}
	}
}
