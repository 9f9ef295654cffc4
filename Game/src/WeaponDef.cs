/*
 * One leveled version of a weapon. The constructor does not set fam and index, so they must be
 * assigned before Unlocked, PctUnlocked or XPRequired is used.
 */
using UnityEngine;

public class WeaponDef
{
	public string name;
	public string className;
	public int lvlMod;
    public int avgDmg;
	public string desc;
    public FamilyDef fam;
    public int index;
    public bool NEW;

	public WeaponDef(string n, string c, int l, string d = "", int avgDmg = 0) {
		name = n;
		className = c;
		lvlMod = l;
        desc = d;
        this.avgDmg = avgDmg;
        NEW = false;
	}

    public Sprite getIcon() {
        return Content.C_WEP.wepIcons[name];
    }
    public bool Unlocked()
    {
        return fam.criteria.Unlocked() && index + 1 <= fam.curLvl();
    }
    public float PctUnlocked()
    {
        if (!Unlocked())
        {
            return 0f;
        }
        // The highest unlocked version reports partial progress from the upgrade data; lower
        // versions count as fully unlocked.
        if (index + 1 == fam.curLvl())
        {
            return Me.weaponUpgrades.wepPct(fam.key);
        }
        return 1f;
    }
    public int XPRequired()
    {
        return fam.XPLevels[index];
    }
}
