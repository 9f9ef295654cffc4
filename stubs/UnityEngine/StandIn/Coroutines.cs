// Part of the engine stand-in: coroutines. A routine runs to its first yield at once and resumes on a later frame, after
// Update: yield null next frame, WaitForSeconds in game time, WWW once done, a Coroutine once it ends; a yielded
// IEnumerator runs nested. Routines stop when their script is destroyed or its object is deactivated.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace StandIn
{
	internal static class Coroutines
	{
		static readonly List<Coroutine> running = new List<Coroutine>();

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine(owner, routine);
			Advance(co);
			if (!co.done) running.Add(co);
			return co;
		}

		internal static void StopAll(MonoBehaviour owner)
		{
			foreach (var co in running)
				if (ReferenceEquals(co.owner, owner)) co.done = true;
		}

		internal static void Step()
		{
			foreach (var co in running.ToArray())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) co.done = true;
				else if (Ready(co)) Advance(co);
			}
			running.RemoveAll(co => co.done);
		}

		static bool Ready(Coroutine co)
		{
			if (Time.frameCount <= co.frame) return false;
			switch (co.wait)
			{
				case WaitForSeconds _: return Time.time >= co.until - 0.0001f;
				case WWW www: return www.isDone;
				case Coroutine other: return other.done;
				default: return true;
			}
		}

		static void Advance(Coroutine co)
		{
			while (true)
			{
				var top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e)
				{
					Debug.LogError(e);
					co.done = true;
					return;
				}
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count > 0) continue;
					co.done = true;
					return;
				}
				if (top.Current is IEnumerator nested)
				{
					co.stack.Push(nested);
					continue;
				}
				co.wait = top.Current;
				co.frame = Time.frameCount;
				if (co.wait is WaitForSeconds w) co.until = Time.time + w.seconds;
				return;
			}
		}
	}
}
