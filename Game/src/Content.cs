/*
 * Static registry of the game's content catalogues plus the table of player XP level thresholds.
 * Init must run before any XP helper, because those helpers read XPLevels.
 */
using UnityEngine;

public static class Content {
    public static C_Weapons C_WEP = new C_Weapons();
    public static C_Items C_ITEM = new C_Items();
    public static C_TankUpgrades C_TANKUP = new C_TankUpgrades();
    public static C_Maps C_MAP = new C_Maps();
    public static C_Challenges C_CHAL = new C_Challenges();
    public static C_Missions C_MIS = new C_Missions();
    public static C_Parts C_PART = new C_Parts();
	public static C_Themes C_THM = new C_Themes();
    public static C_Songs C_SONG = new C_Songs();

	public static int[] XPLevels;

	/// <summary>
	/// XPLevels[i] is the total XP needed for level index i, across 100 levels. The gap starts at
	/// 50 and grows by 50 whenever i % 4 == 1, by another 50 at i % 4 == 3 from 40 on, and by large
	/// fixed steps every level from 60, 70, 80 and 90. Trace of the first entries: 0, 50, 100, 200,
	/// 300, 400, 500, 650.
	/// </summary>
	public static void GenerateLevels() {
		int levels = 100;
		XPLevels = new int[levels];
		int total = 0;
		int gap = 50;
		for (int i = 0; i < levels; i ++) {
			XPLevels[i] = total;
			total = total + gap;
			if (i % 4 == 1) {
				gap = gap + 50;
			}
			if (i >= 40 && i % 4 == 3) {
				gap = gap + 50;
			}
			if (i >= 60) {
				gap = gap + 100;
			}
			if (i >= 70) {
				gap = gap + 500;
			}
			if (i >= 80) {
				gap = gap + 2000;
			}
			if (i >= 90) {
				gap = gap + 5000;
			}
		}
	}

	public static int getXPLevel( int xp) {
		return Utils.getXPLevel(xp, XPLevels);
	}
	public static int getXPDiff( int xp) {
		return Utils.getXPDiff(xp, XPLevels);
	}
	public static int getXPSurplus( int xp) {
		return Utils.getXPSurplus(xp, XPLevels);
	}
	public static float getXPPercent( int xp) {
		return Utils.getXPPercent(xp, XPLevels);
	}

	public static void Init() {
		GenerateLevels();
	}
}
