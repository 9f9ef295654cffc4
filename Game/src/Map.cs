using System;
using UnityEngine;

/// <summary>
/// The round's terrain: LEN heights (hpa), one every 5 map units across the 0..1000 field, and the
/// transforms between map and world units. The camera is 10 world units wide with its bottom edge
/// at y -5, so 100 map units make one world unit and map (0, 0) is world (-5, -5).
/// </summary>
public static class Map {

	public const int LEN = 201;

	public static short[] hpa = new short[LEN];

	/// <summary>
	/// The heights an earthquake settles to; OnFrm eases hpa to them over quakeTimer frames.
	/// </summary>
	public static short[] quakeHPA = new short[LEN];

	public static int quakeTimer;

	public static Color color;

	/// <summary>
	/// Null unless the theme is a gradient.
	/// </summary>
	public static ThemeGradient gradient;

	/// <summary>
	/// A flat field at height h, with no quake under way.
	/// </summary>
	public static void init(int h) {
		hpa = new short[LEN];
		quakeHPA = new short[LEN];
		for (int i = 0; i < LEN; i++)
			hpa[i] = (short)h;
		quakeTimer = 0;
	}

	/// <summary>
	/// Each frame of a quake closes 1/quakeTimer of the gap, so the last frame lands on quakeHPA.
	/// </summary>
	public static void OnFrm() {
		if (quakeTimer > 0) {
			for (int i = 0; i < LEN; i++)
				hpa[i] += (short)((quakeHPA[i] - hpa[i]) / quakeTimer);
			quakeTimer--;
		}
	}

	/// <summary>
	/// Cuts a circle of radius rad at (x, y) out of the ground; the earth above the hole falls in,
	/// so a column loses the length of its chord that lies under the surface. Terrain redraws on
	/// its next Update, as it watches hpa.
	/// </summary>
	public static void Deform(double x, double y, int rad) {
		for (int i = 0; i < LEN; i++) {
			double dx = i * 5 - x;
			if (Math.Abs(dx) >= rad) continue;
			double half = Math.Sqrt(rad * rad - dx * dx);
			double cut = Math.Min(hpa[i], y + half) - (y - half);
			if (cut > 0)
				hpa[i] = (short)Math.Max(0, Math.Round(hpa[i] - cut));
		}
	}

	public static void SetColor(Color c) {
		color = c;
		gradient = null;
		Recolor();
	}

	/// <summary>
	/// A gradient theme's colour is the middle of its gradient.
	/// </summary>
	public static void SetColor(ThemeDef theme) {
		color = theme.color;
		gradient = theme.gradient;
		Recolor();
	}

	public static void ResetColor() {
		SetColor(Content.C_THM.DEFAULT_THEME);
	}

	static void Recolor() {
		if (Terrain.instance != null) Terrain.instance.ResetColor();
		if (Debris.instance != null) Debris.instance.ResetColor();
	}

	public static float toWorldX(float x) {
		return x / 100f - 5f;
	}

	public static float toWorldY(float y) {
		return y / 100f - 5f;
	}

	public static float worldToMapX(float x) {
		return (x + 5f) * 100f;
	}

	public static float worldToMapY(float y) {
		return (y + 5f) * 100f;
	}

	/// <summary>
	/// The world y of the ground at map x.
	/// </summary>
	public static float worldY(float x) {
		return toWorldY(mapY(x));
	}

	/// <summary>
	/// The ground height at map x, straight between the two samples around it; x is held to the
	/// field.
	/// </summary>
	public static float mapY(double x, short[] h = null) {
		if (h == null) h = hpa;
		double p = Math.Max(0, Math.Min(LEN - 1, x / 5));
		int i = Math.Min(LEN - 2, (int)p);
		return (float)(h[i] + (h[i + 1] - h[i]) * (p - i));
	}

	/// <summary>
	/// The ground's slope at map x in degrees, positive where it rises to the right.
	/// </summary>
	public static float getAngle(double x, short[] h = null) {
		return Mathf.Atan2(mapY(x + 1, h) - mapY(x - 1, h), 2f) * 180f / Mathf.PI;
	}
}
