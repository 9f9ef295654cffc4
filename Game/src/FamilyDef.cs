/*
 * Groups the leveled versions of one weapon together with the cumulative XP needed to reach each
 * level, which the constructor derives from each version's average damage.
 */
using System;
using UnityEngine;

public class FamilyDef
{
	public string key;
	public Color accent;
	public Criteria criteria;
    public WeaponDef[] weps;
    public int[] XPLevels;
    public bool AICanUse;
    public bool ReboundCanUse;

	public FamilyDef(string k, Color a, Criteria c, WeaponDef[] w, bool aiCanUse = true, bool reboundCanUse = true) {
		key  = k;
		accent = a;
        criteria = c;
        weps = w;
        XPLevels = new int[weps.Length];
        int totalXpThusFar = 0;
        for (int i = 0; i < XPLevels.Length; i ++) {
            float x = (float) i / (float) XPLevels.Length;
            // Level 0 always costs 0 because x is 0. Example with 4 versions, i = 2 and avgDmg 50:
            // 0.5^1.8 is about 0.287, times 100 rounds to 29, so 2900 is added. Rounding before
            // multiplying by 100 keeps every threshold a multiple of 100.
            totalXpThusFar += (int) Math.Round(Math.Pow(x, 1.8f) * weps[i].avgDmg * 2) * 100;
            XPLevels[i] = totalXpThusFar;
        }
        AICanUse = aiCanUse;
        ReboundCanUse = reboundCanUse;
	}

    /// <summary>
    /// A 1-based level clamped to the number of versions; curWep assumes it is at least 1.
    /// </summary>
    public int curLvl() {
        return Mathf.Min(weps.Length, Me.weaponUpgrades.wepLvl( key));
    }

    public WeaponDef curWep() {
        return weps[curLvl() - 1];
    }
    public int lvlAt(int xp) {
        return Mathf.Min(weps.Length, Me.weaponUpgrades.wepLvl( key, xp));
    }
    public WeaponDef wepAt(int xp) {
        return weps[lvlAt( xp) - 1];
    }
}
