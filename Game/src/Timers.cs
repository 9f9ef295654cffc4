using System;
using System.Collections.Generic;

/// <summary>Tick-driven timers: Global calls FixedUpdate once per fixed tick (50 a second).</summary>
public static class Timers
{
	/// <summary>Raised once every 50 ticks.</summary>
	public static event Action OneSec;

	static int tick;
	static readonly List<KeyValuePair<int, Action>> scheduled = new List<KeyValuePair<int, Action>>();

	/// <summary>Runs the action in the FixedUpdate that comes ticks calls from now.</summary>
	public static void ScheduleCallback(int ticks, Action action)
	{
		scheduled.Add(new KeyValuePair<int, Action>(tick + ticks, action));
	}

	public static void FixedUpdate()
	{
		tick++;
		if (tick % 50 == 0 && OneSec != null) OneSec();
		if (scheduled.Count == 0) return;
		List<KeyValuePair<int, Action>> due = scheduled.FindAll(s => s.Key <= tick);
		scheduled.RemoveAll(s => s.Key <= tick);
		foreach (KeyValuePair<int, Action> s in due) s.Value();
	}
}
