/*
 * Checks three helper rules against fixed numbers: the XP table's level thresholds, the fixed-tick
 * timer with its one-second event, and how a held gamepad stick first fires and then repeats.
 */
using System.Collections.Generic;
using StandIn;
using Xunit;

/// <summary>The rules the game's own helpers carry: XP levels, tick timers, gamepad key repeat.</summary>
[Collection("Engine")]
public class HelperTests
{
	[Fact]
	public void XPLevelLookupFollowsTheLevelTable()
	{
		Content.Init();
		// 3200 XP is where level 20 starts, so one less is still level 19.
		Assert.Equal(19, Content.getXPLevel(3199));
		Assert.Equal(20, Content.getXPLevel(3200));
		// At 75 XP the current level spans 50 XP and the player is halfway through it.
		Assert.Equal(50, Content.getXPDiff(75));
		Assert.Equal(0.5f, Content.getXPPercent(75));
		// XP past the table's end stays at level 100, with the bar full.
		Assert.Equal(100, Content.getXPLevel(int.MaxValue));
		Assert.Equal(1f, Content.getXPPercent(int.MaxValue));
	}

	[Fact]
	public void ScheduledCallbackRunsAfterItsTicksAndOneSecEveryFifty()
	{
		int seconds = 0, ranAt = 0, t = 0;
		System.Action second = () => seconds++;
		Timers.OneSec += second;
		// Due on the sixtieth tick; over 100 ticks OneSec fires at ticks 50 and 100, so twice.
		Timers.ScheduleCallback(60, () => ranAt = t);
		for (t = 1; t <= 100; t++) Timers.FixedUpdate();
		Timers.OneSec -= second;
		Assert.Equal(60, ranAt);
		Assert.Equal(2, seconds);
	}

	[Fact]
	public void HeldStickGivesTheEdgeThenRepeats()
	{
		Settings.gpad = true;
		var hits = new List<int>();
		// The stick is held up for all 30 frames and released afterwards, so later tests don't see
		// it.
		Engine.SetAxis("Vertical", 1f);
		for (int t = 1; t <= 30; t++)
		{
			GamePad.FixedUpdate();
			if (GamePad.GetAxisDirPast(GamePad.Axis.LeftStick, GamePad.Dir.Up, 15, 4)) hits.Add(t);
			GamePad.LateUpdate();
		}
		Engine.SetAxis("Vertical", 0f);
		// The first frame fires at once, then after a 15-frame hold the input repeats every 4
		// frames: 16, 20, 24, 28.
		Assert.Equal(new[] { 1, 16, 20, 24, 28 }, hits);
	}
}
