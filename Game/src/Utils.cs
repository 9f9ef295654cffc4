using UnityEngine;

/// <summary>
/// XP level lookups over a table of thresholds (levels[i] = the XP that reaches level i+1, levels[0] = 0), colours from
/// packed ints, and the setters the game also calls statically (Utils.SetAlpha, Utils.SetX, Utils.SetY).
/// </summary>
public static class Utils
{
	/// <summary>1 + the number of thresholds past the first that xp has reached; at most levels.Length.</summary>
	public static int getXPLevel(int xp, int[] levels)
	{
		int lvl = 1;
		while (lvl < levels.Length && xp >= levels[lvl]) lvl++;
		return lvl;
	}

	/// <summary>The XP span of the current level (0 at the top level).</summary>
	public static int getXPDiff(int xp, int[] levels)
	{
		int lvl = getXPLevel(xp, levels);
		return lvl < levels.Length ? levels[lvl] - levels[lvl - 1] : 0;
	}

	/// <summary>The XP gained inside the current level (0 at the top level).</summary>
	public static int getXPSurplus(int xp, int[] levels)
	{
		int lvl = getXPLevel(xp, levels);
		return lvl < levels.Length ? xp - levels[lvl - 1] : 0;
	}

	/// <summary>How far through the current level xp is, 0..1 (1 at the top level).</summary>
	public static float getXPPercent(int xp, int[] levels)
	{
		int diff = getXPDiff(xp, levels);
		return diff == 0 ? 1f : getXPSurplus(xp, levels) / (float)diff;
	}

	/// <summary>A colour from 0xAARRGGBB.</summary>
	public static Color intToColorA(uint argb) => new Color32((byte)(argb >> 16), (byte)(argb >> 8), (byte)argb, (byte)(argb >> 24));

	/// <summary>True while a panel, dialog or full-screen notice covers the scene (text fields without their own rule hide then).</summary>
	public static bool showingOverlay()
	{
		return Hub.showing() || PopupDialog.showing() || GameMessage.showing() || LoadingCover.showing() || UnlockScreen.Showing() || ChallengeCompleteScreen.Showing();
	}

	public static void SetAlpha(this SpriteRenderer sr, float a) => sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, a);
	public static void SetX(this Transform t, float x) => t.localPosition = new Vector3(x, t.localPosition.y, t.localPosition.z);
	public static void SetY(this Transform t, float y) => t.localPosition = new Vector3(t.localPosition.x, y, t.localPosition.z);
}
