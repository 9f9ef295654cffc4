// Part of the engine stand-in: the game thread's SynchronizationContext. Work Posted to it from any thread (for example a
// socket thread raising events) runs at the start of the next StandIn.Engine.Frame(), on the thread that runs frames.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

namespace StandIn
{
	internal sealed class MainThread : SynchronizationContext
	{
		internal static readonly MainThread Instance = new MainThread();
		readonly ConcurrentQueue<KeyValuePair<SendOrPostCallback, object>> queue = new ConcurrentQueue<KeyValuePair<SendOrPostCallback, object>>();
		int threadId = -1;

		internal static void Install()
		{
			Instance.threadId = Environment.CurrentManagedThreadId;
			if (Current != Instance) SetSynchronizationContext(Instance);
		}

		public override void Post(SendOrPostCallback d, object state) => queue.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));

		/// <summary>Runs at once on the game thread; from another thread, waits until the next frame has run it.</summary>
		public override void Send(SendOrPostCallback d, object state)
		{
			if (Environment.CurrentManagedThreadId == threadId)
			{
				d(state);
				return;
			}
			using (var done = new ManualResetEventSlim())
			{
				Post(s => { try { d(s); } finally { done.Set(); } }, state);
				done.Wait();
			}
		}

		public override SynchronizationContext CreateCopy() => this;

		/// <summary>Runs what was queued before this call; work queued meanwhile waits for the next frame.</summary>
		internal void RunPending()
		{
			for (int n = queue.Count; n > 0 && queue.TryDequeue(out var work); n--)
			{
				try { work.Key(work.Value); }
				catch (Exception e) { Debug.LogError(e); }
			}
		}
	}
}
