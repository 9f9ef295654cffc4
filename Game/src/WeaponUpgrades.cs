using System.Collections.Generic;
using PlayerIOClient;

/// <summary>
/// The player's XP in each weapon family. A family's level is how many of its weapons that XP has
/// unlocked, from the family's XPLevels (level 1, the first weapon, at 0 XP).
/// </summary>
public class WeaponUpgrades {
	Dictionary<string, int> xps = new Dictionary<string, int>();

	/// <summary>
	/// Layout from start (InitSuccess, after the tank upgrades): n:int, then n (famKey:string,
	/// xp:int) pairs. Families not listed keep their XP. next points past the last pair.
	/// </summary>
	public void loadFromMessage(Message m, uint start, ref uint next) {
		int n = m.GetInt(start++);
		for (uint i = 0; i < n * 2; i += 2)
			xps[m.GetString(start + i)] = m.GetInt(start + i + 1);
		next = start + (uint)(n * 2);
	}

	/// <summary>
	/// The same block from index 0.
	/// </summary>
	public void WeaponUpgUpdate(Message m) {
		uint next = 0;
		loadFromMessage(m, 0, ref next);
	}

	public int wepXP(string famKey) {
		return xps.ContainsKey(famKey) ? xps[famKey] : 0;
	}

	public int wepLvl(string famKey) {
		return wepLvl(famKey, wepXP(famKey));
	}

	public int wepLvl(string famKey, int xp) {
		return Utils.getXPLevel(xp, Content.C_WEP.getFamily(famKey).XPLevels);
	}

	public float wepPct(string famKey) {
		return wepPct(famKey, wepXP(famKey));
	}

	public float wepPct(string famKey, int xp) {
		return Utils.getXPPercent(xp, Content.C_WEP.getFamily(famKey).XPLevels);
	}
}
