// Part of the engine stand-in: the MonoBehaviour messages (found by reflection, public or private), Awake/OnEnable/
// OnDisable as objects and scripts switch on and off, Start, the per-frame broadcasts, mouse messages and destruction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace StandIn
{
	internal static class Life
	{
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		/// <summary>The script that the frame's message (Broadcast) is at: whose OnGUI draws a GUI control.</summary>
		internal static MonoBehaviour current;

		static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue(type, out var byName)) methods[type] = byName = new Dictionary<string, MethodInfo>();
			if (byName.TryGetValue(name, out var mi)) return mi;
			for (var t = type; mi == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				mi = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			return byName[name] = mi;
		}

		/// <summary>Calls the message if the script has it; an IEnumerator result runs as a coroutine; exceptions are logged.</summary>
		internal static void Call(MonoBehaviour mb, string name)
		{
			var mi = Method(mb.GetType(), name);
			if (mi == null) return;
			try
			{
				if (mi.Invoke(mb, null) is IEnumerator routine) Coroutines.Start(mb, routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
		}

		static bool InScene(GameObject go) => !go.destroyed && !go.transform.root.gameObject.asset;

		/// <summary>Brings the scripts of the object and its descendants in line with their active and enabled state.</summary>
		internal static void Sync(GameObject go)
		{
			if (Engine.building || !InScene(go)) return;
			foreach (var c in go.components.ToArray())
				if (c is MonoBehaviour mb) SyncOne(mb);
			foreach (var t in go.transform.children.ToArray()) Sync(t.gameObject);
		}

		internal static void Sync(MonoBehaviour mb)
		{
			if (!Engine.building && InScene(mb.gameObject)) SyncOne(mb);
		}

		static void SyncOne(MonoBehaviour mb)
		{
			if (mb.destroyed) return;
			if (!mb.awoken && mb.gameObject.activeInHierarchy)
			{
				mb.awoken = true;
				Call(mb, "Awake");
			}
			bool want = mb.awoken && !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
			if (want == mb.on) return;
			mb.on = want;
			Call(mb, want ? "OnEnable" : "OnDisable");
		}

		static List<MonoBehaviour> Collect(string message, bool started)
		{
			var list = new List<MonoBehaviour>();
			foreach (var go in Engine.SceneObjects())
				foreach (var c in go.components)
					if (c is MonoBehaviour mb && mb.on && mb.started == started && (message == null || Method(mb.GetType(), message) != null))
						list.Add(mb);
			return list;
		}

		/// <summary>Start, once, for each enabled script on an active object that has not started yet.</summary>
		internal static void RunStarts()
		{
			foreach (var mb in Collect(null, false))
			{
				if (!mb.on || mb.started) continue;
				mb.started = true;
				Call(mb, "Start");
			}
		}

		/// <summary>False when no script takes the message.</summary>
		internal static bool Broadcast(string message)
		{
			var list = Collect(message, true);
			foreach (var mb in list)
				if (mb.on) Call(current = mb, message);
			return list.Count > 0;
		}

		/// <summary>A click: enter, over, down, up and exit on the object's scripts, in that order.</summary>
		internal static void Click(GameObject go)
		{
			var scripts = go.transform.GetComponents<MonoBehaviour>();
			foreach (var message in new[] { "OnMouseEnter", "OnMouseOver", "OnMouseDown", "OnMouseUp", "OnMouseExit" })
				foreach (var mb in scripts)
					if (mb.awoken && !mb.destroyed && go.activeInHierarchy) Call(mb, message);
		}

		internal static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject go)
			{
				var parent = go.transform.parent;
				DestroyTree(go);
				if (parent != null) parent.children.Remove(go.transform);
				else Engine.roots.Remove(go);
			}
			else if (o is Component c)
			{
				if (c is Transform) return;
				Retire(c);
				c.gameObject.components.Remove(c);
			}
			else o.destroyed = true;
		}

		/// <summary>The transform goes last, so that OnDisable and OnDestroy still reach the object's children.</summary>
		static void DestroyTree(GameObject go)
		{
			foreach (var c in go.components.ToArray()) if (!(c is Transform)) Retire(c);
			foreach (var t in go.transform.children.ToArray()) DestroyTree(t.gameObject);
			Retire(go.transform);
			go.destroyed = true;
		}

		static void Retire(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				if (mb.on)
				{
					mb.on = false;
					Call(mb, "OnDisable");
				}
				if (mb.awoken) Call(mb, "OnDestroy");
			}
			c.destroyed = true;
		}
	}
}
