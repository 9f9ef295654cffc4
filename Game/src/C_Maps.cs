using System;
using UnityEngine;

/// <summary>
/// The map catalogue. A map's index in maps is the number rooms carry ("map" in the room data and
/// the options, missionMapUnlock in EndRound), so entries are only ever appended. Each terrain is
/// Map.LEN heights (sample i at map x = i*5) made by a short formula over t = 0..1 across the map.
/// Start spots: teamTanks and ffaTanks give the left half; the right half mirrors them across 1000.
/// </summary>
public class C_Maps {
	static readonly short[] TEAM = {84, 138, 185, 242};
	static readonly short[] FFA = {84, 186, 296, 405};

	public MapDef[] maps = {
		new MapDef("Flatlands", 1f, new Criteria("default"), TEAM, FFA, Terrain(t => 150 + 20 * Mathf.Sin(6 * Mathf.PI * t))),
		new MapDef("Hills", 1f, new Criteria("default"), TEAM, FFA, Terrain(t => 220 - 90 * Mathf.Cos(6 * Mathf.PI * t))),
		new MapDef("Valley", 1f, new Criteria("default"), TEAM, FFA, Terrain(t => 90 + 320 * (2 * t - 1) * (2 * t - 1))),
		new MapDef("Obelisks", 1.1f, new Criteria("level", 7), TEAM, FFA, Terrain(t => 45 + 75 * Mathf.Floor(5 * Mathf.Abs(Mathf.Cos(5 * Mathf.PI * t))))),
		new MapDef("Twin Peaks", 1.1f, new Criteria("challenge", "kill_100"), TEAM, FFA, Terrain(t => 120 + 320 * (Bump(t, 0.3f) + Bump(t, 0.7f)))),
		new MapDef("Islands", 1.15f, new Criteria("challenge", "win50"), TEAM, FFA, Terrain(t => 60 + 180 * Mathf.Max(0, Mathf.Sin(5 * Mathf.PI * t)))),
		new MapDef("Fortress", 1.2f, new Criteria("mission", "3"), TEAM, FFA, Terrain(t => Mathf.Abs(t - 0.5f) < 0.08f ? 420 : 160)),
		new MapDef("Mountain", 1.25f, new Criteria("level", 82), TEAM, FFA, Terrain(t => 470 - 360 * Mathf.Abs(2 * t - 1))),
		new MapDef("Canyon", 1.25f, new Criteria("level", 88), TEAM, FFA, Terrain(t => Mathf.Abs(t - 0.5f) < 0.1f ? 40 : 340 + 30 * Mathf.Sin(20 * t))),
		new MapDef("Crater", 1.3f, new Criteria("payvault", "map_crater"), TEAM, FFA, Terrain(t => 330 - 240 * Bump(t, 0.5f))),
		new MapDef("Dunes", 1.3f, new Criteria("payvault", "map_dunes"), TEAM, FFA, Terrain(t => 200 + 60 * Mathf.Sin(8 * Mathf.PI * t) + 25 * Mathf.Sin(19 * t))),
		new MapDef("Random", 1f, new Criteria("default"), TEAM, FFA, Terrain(t => 200), true),
	};

	/// <summary>Map.LEN heights from a formula of t = i/(Map.LEN-1); also builds the missions' terrain.</summary>
	public static short[] Terrain(Func<float, float> height) {
		short[] hpa = new short[Map.LEN];
		for (int i = 0; i < hpa.Length; i++)
			hpa[i] = (short)Mathf.RoundToInt(height(i / (float)(hpa.Length - 1)));
		return hpa;
	}

	/// <summary>A smooth hill 1 high at centre, about 0.16 of the map wide.</summary>
	public static float Bump(float t, float centre) {
		return (float)Math.Exp(-(t - centre) * (t - centre) / 0.0064f);
	}

	/// <summary>The first map unlocked by that criteria type and text (challenge key, vault key, mission set), or null.</summary>
	public MapDef getMapFromCriteria(string type, string mod) {
		return Array.Find(maps, m => m.criteria.type == type && m.criteria.modString == mod);
	}

	/// <summary>The first map unlocked by that criteria type and number (a level), or null.</summary>
	public MapDef getMapFromCriteria(string type, int mod) {
		return Array.Find(maps, m => m.criteria.type == type && m.criteria.modInt == mod);
	}
}
