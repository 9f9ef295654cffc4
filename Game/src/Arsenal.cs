/*
 * Tracks a tank's weapon stock as a map from family key to four per-level counts. GiveWep fills
 * the counts and LoadWepsFromMessage replaces them wholesale; NumWep and HasWep read them and
 * ConsumeWep lowers them. Under the chooseweplvl option a family acts as one pooled count, gated
 * by the player's unlocked level. A pending consume in ConsumeAtInit_Fam/Ind can be applied later
 * by DoLateConsume.
 */
using PlayerIOClient;
using System.Collections.Generic;

public class Arsenal
{
	public Arsenal(Tank t)
	{
		this.tank = t;
	}

	public void DoLateConsume()
	{
		if (this.ConsumeAtInit_Fam != null)
		{
			if (this.HasWep(this.ConsumeAtInit_Fam, this.ConsumeAtInit_Ind))
			{
				this.ConsumeWep(this.ConsumeAtInit_Fam, this.ConsumeAtInit_Ind);
			}
			// The pending family is cleared whether or not the weapon was held, so the pending
			// consume runs at most once.
			this.ConsumeAtInit_Fam = null;
			WeaponSelector.instance.UpdateTabChoice();
		}
	}

	public int TotalWeapons()
	{
		int total = 0;
		foreach (string key in this.weapons.Keys)
		{
			if (this.weapons[key] != null)
			{
				for (int i = 0; i < this.weapons[key].Length; i++)
				{
					total += this.weapons[key][i];
				}
			}
		}
		return total;
	}

	public int NumWep(string fam, int ind)
	{
		if (this.weapons.ContainsKey(fam) && this.weapons[fam] != null)
		{
			// In pooled mode ind picks no slot and the family total is returned: {1,0,2,0} gives
			// 3. It gives 0 instead when the tank has a player and ind is at or above that
			// family's upgrade level.
			if (Game.options.chooseweplvl)
			{
				int total = 0;
				for (int i = 0; i < this.weapons[fam].Length; i++)
				{
					total += this.weapons[fam][i];
				}
				if (this.tank.plr != null && ind >= Me.weaponUpgrades.wepLvl(fam))
				{
					return 0;
				}
				return total;
			}
			else if (ind >= 0 && ind < this.weapons[fam].Length && this.weapons[fam][ind] > 0)
			{
				return this.weapons[fam][ind];
			}
		}
		return 0;
	}

	public bool HasWep(string fam, int ind)
	{
		return this.NumWep(fam, ind) > 0;
	}

	public bool HasAnyOfFam(string fam)
	{
		return this.HasWep(fam, 0) || this.HasWep(fam, 1) || this.HasWep(fam, 2) || this.HasWep(fam, 3);
	}

	public void GiveWep(string key, int ind)
	{
		if (!this.weapons.ContainsKey(key) || this.weapons[key] == null)
		{
			// A new family gets four slots, so ind must be 0..3 or the array index throws.
			this.weapons[key] = new int[4];
		}
		this.weapons[key][ind]++;
	}

	public void ConsumeWep(string fam, int ind)
	{
		if (this.HasWep(fam, ind))
		{
			if (Game.options.chooseweplvl)
			{
				// Pooled mode takes from the lowest nonzero level, whatever ind was passed.
				for (int i = 0; i < this.weapons[fam].Length; i++)
				{
					if (this.weapons[fam][i] > 0)
					{
						this.weapons[fam][i]--;
						break;
					}
				}
				return;
			}
			this.weapons[fam][ind]--;
		}
	}

	public void LoadWepsFromMessage(Message m, uint start, ref uint nextInd)
	{
		int count = m.GetInt(start);
		// Each row holds five fields, a family key and four level counts, read after the row count
		// stored at start; nextInd is passed through to genArray by reference.
		List<List<object>> rows = PIO.genArray(m, start + 1u, count, 5, ref nextInd);
		Dictionary<string, int[]> loaded = new Dictionary<string, int[]>();
		for (int i = 0; i < rows.Count; i++)
		{
			loaded[(string)rows[i][0]] = new int[]
			{
				(int)rows[i][1],
				(int)rows[i][2],
				(int)rows[i][3],
				(int)rows[i][4]
			};
		}
		// An empty message keeps the existing map and applies any pending consume instead. After a
		// non-empty load the pending consume is cleared below without being applied.
		if (loaded.Count > 0)
		{
			this.weapons = loaded;
		}
		else
		{
			this.DoLateConsume();
		}
		this.ConsumeAtInit_Fam = null;
	}

	public Dictionary<string, int[]> weapons = new Dictionary<string, int[]>();

	public Tank tank;

	public string ConsumeAtInit_Fam;

	public int ConsumeAtInit_Ind;
}
