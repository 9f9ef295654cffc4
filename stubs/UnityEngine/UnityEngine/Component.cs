// Stand-in for UnityEngine.Component, Behaviour, MonoBehaviour and the coroutine types (Coroutine, WaitForSeconds).
using System;
using System.Collections;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject => go;
		public Transform transform => go?.transform;
		public string tag { get => go.tag; set => go.tag = value; }

		public T GetComponent<T>() => go.GetComponent<T>();
		public Component GetComponent(Type type) => go.GetComponent(type);

		public T[] GetComponents<T>()
		{
			var found = new List<T>();
			foreach (var c in go.components)
				if (c is T t) found.Add(t);
			return found.ToArray();
		}

		/// <summary>Components of the type on this object and its active descendants.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			var found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}

		static void Collect<T>(Transform t, List<T> found)
		{
			foreach (var c in t.gameObject.components)
				if (c is T x) found.Add(x);
			foreach (var child in t.children)
				if (child.gameObject.active) Collect(child, found);
		}

		/// <summary>
		/// Also finds components on inactive ancestors, unlike Unity, whose default search looks
		/// only at active GameObjects.
		/// </summary>
		public T GetComponentInParent<T>()
		{
			for (var t = transform; t != null; t = t.parent)
				foreach (var c in t.gameObject.components)
					if (c is T x) return x;
			return default(T);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		/// <summary>Switching a script runs its OnEnable or OnDisable, as in Unity.</summary>
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (this is MonoBehaviour mb) Life.Sync(mb);
			}
		}

		internal void SetEnabledQuietly(bool value) { isEnabled = value; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool on;
		internal bool started;

		/// <summary>Runs the routine up to its first yield now; the frame loop resumes it.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) => Coroutines.Start(this, routine);

		public void StopAllCoroutines() => Coroutines.StopAll(this);
	}

	public class YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal float until;
		internal int frame;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push(routine);
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
