/*
 * Checks the terrain and play rules the game runs on: map-to-world transforms over a height array,
 * a quake easing the ground toward its target heights, the replay simulator cutting craters on
 * their ticks, weapon levels taken from family XP, and the tutorial's step gates.
 */
using PlayerIOClient;
using Xunit;

/// <summary>Rules the play side rests on: the terrain, the replay, weapon levels and the tutorial's gates.</summary>
[Collection("Engine")]
public class PlayTests
{
	[Fact]
	public void MapTransformsAndGround()
	{
		Map.init(0);
		// The heights rise 5 per entry, so the slope is the same everywhere.
		for (int i = 0; i < Map.LEN; i++) Map.hpa[i] = (short)(i * 5);
		// Map x 500 is the world's centre, and map height 0 lies 5 below world zero.
		Assert.Equal(0f, Map.toWorldX(500));
		Assert.Equal(-5f, Map.toWorldY(0));
		Assert.Equal(250f, Map.worldToMapX(Map.toWorldX(250)), 3);
		Assert.Equal(12.5f, Map.mapY(12.5), 3);
		// A rise of 5 per entry reads as a 45-degree slope.
		Assert.Equal(45f, Map.getAngle(300), 3);
	}

	[Fact]
	public void QuakeSettlesOverItsFrames()
	{
		Map.init(0);
		// From flat ground at 0, every entry moves toward a target of 100 over the 10 quake
		// frames.
		for (int i = 0; i < Map.LEN; i++) Map.quakeHPA[i] = 100;
		Map.quakeTimer = 10;
		for (int f = 0; f < 5; f++) Map.OnFrm();
		// Halfway through the frames the ground is halfway there; at the end it is at the target
		// and the timer has run out.
		Assert.Equal(50, Map.hpa[7]);
		for (int f = 0; f < 5; f++) Map.OnFrm();
		Assert.Equal(100, Map.hpa[7]);
		Assert.Equal(0, Map.quakeTimer);
	}

	[Fact]
	public void ReplayCutsCratersOnTheirTicksAndEnds()
	{
		Map.init(150);
		// Two craters of radius 20: one at x 500 on tick 5 and one at x 200 on tick 2, listed out
		// of order.
		Simulator.start(Message.Create("Simulation", "Deform", 5, 500.0, 100.0, 20, "Deform", 2, 200.0, 100.0, 20));
		for (int f = 0; f < 3; f++) Simulator.FixedUpdate();
		// After 3 ticks only the x 200 crater is cut, and its centre entry 40 (x 200) drops to
		// 110; entry 100 (x 500) is untouched at 150.
		Assert.Equal(110, Map.hpa[40]);
		Assert.Equal(150, Map.hpa[100]);
		Assert.True(Simulator.running);
		for (int f = 0; f < 3; f++) Simulator.FixedUpdate();
		// By tick 6 the x 500 crater is cut too, entry 43 sits on its slope, and the replay has
		// ended after its last event.
		Assert.Equal(110, Map.hpa[100]);
		Assert.True(Map.hpa[43] > 110 && Map.hpa[43] < 150);
		Assert.False(Simulator.running);
	}

	[Fact]
	public void WeaponLevelsFollowFamilyXP()
	{
		int[] levels = Content.C_WEP.getFamily("shot").XPLevels;
		WeaponUpgrades w = new WeaponUpgrades();
		uint next = 0;
		// The count 2 is read at index 1, then two name and XP pairs, so the next unread index is
		// 6.
		w.loadFromMessage(Message.Create("InitSuccess", 9, 2, "shot", levels[2] - 1, "dig", 50), 1, ref next);
		// One XP below the level-3 threshold is level 2; the update that reaches it makes it level
		// 3.
		Assert.Equal(6u, next);
		Assert.Equal(2, w.wepLvl("shot"));
		w.WeaponUpgUpdate(Message.Create("WeaponUpgUpdate", 1, "shot", levels[2]));
		Assert.Equal(3, w.wepLvl("shot"));
		Assert.Equal(50, w.wepXP("dig"));
	}

	[Fact]
	public void TutorialOpensOneStepAtATime()
	{
		Tutorial.STEP = 2;
		Assert.True(Tutorial.CanOpenWeps());
		Assert.False(Tutorial.CanSeeAimer());
		// Completing a step other than the current one leaves the step where it was.
		Tutorial.CompletedStep(4);
		Assert.Equal(2, Tutorial.STEP);
		Tutorial.CompletedStep(2);
		Assert.True(Tutorial.CanSeeAimer());
		Assert.False(Tutorial.CanFire());
		// Step 0 opens every gate, firing included.
		Tutorial.STEP = 0;
		Assert.True(Tutorial.CanFire());
	}
}
