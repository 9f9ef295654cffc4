using UnityEngine;

/// <summary>
/// The lessons of the first mission ("T" 0), one STEP at a time, with a TutorialOverlay showing
/// the current one: 1 drive, 2 open the weapons and pick one, 3 aim by dragging, 4 fire, 5 play on
/// to the third turn; 6 is done. Each step opens what it teaches on top of what came before:
/// moving from 1, the weapon box from 2, the aimer from 3, firing from 4. STEP 0, any other game,
/// holds nothing back.
/// </summary>
public static class Tutorial {

	public static GameObject prefab;

	public static int STEP;

	static TutorialOverlay overlay;

	public static void Init() {
		MissionDef mission = Game.options.mission;
		STEP = mission != null && mission.set == "T" && mission.num == 0 ? 1 : 0;
		if (STEP == 1) {
			overlay = Spawn.GO(prefab).Comp<TutorialOverlay>();
			overlay.LEGIT = true;
		}
	}

	public static void AdvStep() {
		STEP++;
		if (overlay != null) overlay.SetVisibility();
	}

	/// <summary>
	/// Doing what a step asks moves on only while that step is the current one.
	/// </summary>
	public static void CompletedStep(int step) {
		if (STEP == step) AdvStep();
	}

	static bool Reached(int step) {
		return STEP == 0 || STEP >= step;
	}

	public static bool CanMove() {
		return Reached(1);
	}

	public static bool CanOpenWeps() {
		return Reached(2);
	}

	public static bool CanSeeAimer() {
		return Reached(3);
	}

	public static bool CanFire() {
		return Reached(4);
	}
}
