/*
 * Holds the local player's item counts, separate mission counts, per-item XP and cooldowns. num
 * reads mission counts only inside a mission game. use checks CanUseItem, lowers the count unless
 * range mode is on, sends a UseItem message over the game connection and starts the item's
 * cooldown. The load methods read length-prefixed key/value pairs from server messages. The level,
 * percent, diff and surplus helpers pass XP and Content.C_ITEM.ItemLevels to Utils.
 */
using UnityEngine;
using System.Collections.Generic;
using PlayerIOClient;

public class ItemStash {
	Dictionary<string, int> items;
	Dictionary<string, int> missionItems;
	Dictionary<string, int> itemXPs;
	public Dictionary<string, int> cooldowns = new Dictionary<string, int>();

	public ItemStash() {
		items = new Dictionary<string, int>();
		missionItems = new Dictionary<string, int>();
		itemXPs = new Dictionary<string, int>();
		cooldowns = new Dictionary<string, int>();
	}

	public bool isCool(string key) {
		// A key with no cooldown entry counts as ready.
		return !cooldowns.ContainsKey(key) || cooldowns[key] <= 0;
	}

	public bool useMission() {
		// Mission counts apply only in the scene named "Game" with a mission set. The lobby and
		// other scenes show regular counts.
		return Application.loadedLevelName == "Game" && Game.options.mission != null;
	}

	public int num(string key) {
		if (useMission()) {
			if (missionItems.ContainsKey(key)) return missionItems[key];
		} else {
			if (items.ContainsKey(key)) return items[key];
		}
		return 0;
	}

	public bool CanUseItem(string key) {
		// Needs a count above zero or range mode, a live local tank whose turn it is with nothing
		// fired yet, and no cooldown.
		return (Me.itemStash.num(key) > 0 || Game.options.range) && (Game.round.me != null && Game.round.me.alive && Game.round.me.myTurn() && !Firing.firedYet) && Me.itemStash.isCool(key);
	}

	public void use(string key, int[] args = null) {
		if (args == null) args = new int[0];
		if (CanUseItem(key)) {
			// The else pairs with the inner if, so in range mode neither count is lowered.
			if (!Game.options.range) if (useMission()) missionItems[key]--;
				else items[key]--;

			// Message layout: player id, item key, argument count, then each argument as an int.
			Message m = Message.Create("UseItem", Game.round.me.id, key, args.Length);
			foreach(int i in args) m.Add(i);
			PIO.gameConn.Send(m);

			// Only items listed in the content cooldown table get a cooldown. It counts down
			// elsewhere.
			if (Content.C_ITEM.cooldowns.ContainsKey(key)) cooldowns[key] = Content.C_ITEM.cooldowns[key];
		}
	}

	public int itemXP(string key) {
		if (!itemXPs.ContainsKey(key)) return 0;
		return itemXPs[key];
	}

	public int itemLvl(string key) {
		return itemLvl(key, itemXP(key));
	}

	public int itemLvl(string key, int xp) {
		return Utils.getXPLevel(xp, Content.C_ITEM.ItemLevels);
	}

	public float itemPct(string key) {
		return itemPct(key, itemXP(key));
	}

	public float itemPct(string key, int xp) {
		return Utils.getXPPercent(xp, Content.C_ITEM.ItemLevels);
	}

	public int itemDiff(string key) {
		return itemDiff(key, itemXP(key));
	}

	public int itemDiff(string key, int xp) {
		return Utils.getXPDiff(xp, Content.C_ITEM.ItemLevels);
	}

	public int itemSurplus(string key) {
		return itemSurplus(key, itemXP(key));
	}

	public int itemSurplus(string key, int xp) {
		return Utils.getXPSurplus(xp, Content.C_ITEM.ItemLevels);
	}

	public int totalNumItems() {
		int total = 0;
		foreach (ItemDef def in Content.C_ITEM.items) total += num(def.key);
		return total;
	}

	/// <summary>
	/// Layout from start: an int n, then n pairs of (string key, int count), then an int m, then m
	/// pairs of (key, xp). With n = 2 at start 0, the pairs fill indices 1 to 4, m sits at 5, and
	/// next ends after the XP pairs.
	/// </summary>
	public void loadFromMessage(Message m, uint start, ref uint next, bool mission = false) {
		int length = m.GetInt(start);
		start++;
		// Entries are only overwritten, so keys missing from the message keep their old counts.
		for (uint i = 0; i < length*2; i+=2) {
			if (mission) missionItems[m.GetString(start + i)] = m.GetInt(start + i + 1);
			else items[m.GetString(start + i)] = m.GetInt(start + i + 1);
		}
		start += (uint) (length * 2);

		length = m.GetInt(start);
		start++;
		for (uint i = 0; i < length*2; i+=2) {
			itemXPs[m.GetString(start + i)] = m.GetInt(start + i + 1);
		}

		next = start + (uint) (length * 2);
	}

	public void loadCooldownsFromMessage(Message m, uint start, ref uint next) {
		// Cooldowns are replaced as a whole, so keys absent from the message become ready.
		cooldowns = new Dictionary<string, int>();
		int length = m.GetInt(start);
		start++;
		for (uint i = 0; i < length*2; i+=2) {
			cooldowns[m.GetString(start + i)] = m.GetInt(start + i + 1);
		}
		next = start + (uint) (length * 2);
	}

	public void ItemUpdate(Message m) {
		uint start = 0;
		// The message holds only this layout from index 0, so the returned next index is not used.
		loadFromMessage(m, 0, ref start);
	}

	public void MissionItemUpdate(Message m) {
		uint start = 0;
		loadFromMessage(m, 0, ref start, true);
	}
}
