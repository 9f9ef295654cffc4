using System;
using System.Linq;
using UnityEngine;

public class ItemDef {
	public string key; //key, no spaces
	public string name; //display name
	public Color accent; //accent color

	//constructor
	public ItemDef(string k, string n, Color a) {
		key = k;
		name = n;
		accent = a;
	}

	//gets the item icon
	public Sprite getIcon() {
		return Content.C_ITEM.itemIcons [key];
	}

	//gets the player's current level for the item
	public int lvl()
	{
		return Me.itemStash.itemLvl(key);
	}

	//checks if the player's item is maxed
	public bool maxed() {
		// With five thresholds, level 5 or higher counts as maxed.
		return lvl () >= Content.C_ITEM.ItemLevels.Length;
	}

	//gets the amount of xp needed to obtain the next level (returns the last level's xp if already maxed)
	public int nextLvlXP() {
		// Clamped to the last index, so a maxed item reports 1000 rather than going out of range;
		// level 2 gives 50.
		return Content.C_ITEM.ItemLevels [Math.Min (Content.C_ITEM.ItemLevels.Length -1,lvl ())];
	}
}
