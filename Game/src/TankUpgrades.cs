/*
 * Holds the player's tank upgrade nodes as the server sends them. It also works out spare points
 * from the XP level and sums attribute bonuses over the four upgrade trees in Content.
 * TankUpgUpdate reloads everything from a message and then raises Updated.
 */
using System.Collections.Generic;
using UnityEngine;
using PlayerIOClient;

public class TankUpgrades {

	public int skillResetWait;
	Dictionary<string, bool> tankupg;

	public event System.Action Updated;

	public TankUpgrades () {
		skillResetWait = 30;
		tankupg = new Dictionary<string, bool>();
	}

	public bool has (string key) {
		if (tankupg.ContainsKey (key)) {
			return tankupg[key];
		}
		return false;
	}

	public int numPoints () {
		// Every key received counts as a used point, whatever its flag. There is one point per
		// level above 1, so level 10 with 4 keys leaves 5.
		int used = tankupg.Keys.Count;
		int lvl = Me.getXPLevel () - 1;
		return lvl - used;
	}

	public void buy (string key) {
		// Only sends the request, and tankupg is not changed here.
		if (numPoints () >= 1) {
			PIO.initConn.Send ("BuyTankUpg", key);
		}
	}

	public float attribPct (string attrib) {
		// Sums the bought bonuses across the four root trees and divides by 40, so a total of 10
		// gives 0.25.
		return (
			attribPctHelper (Content.C_TANKUP.tankUpgrades [0], attrib) +
			attribPctHelper (Content.C_TANKUP.tankUpgrades [1], attrib) +
			attribPctHelper (Content.C_TANKUP.tankUpgrades [2], attrib) +
			attribPctHelper (Content.C_TANKUP.tankUpgrades [3], attrib)) / 40f;
	}

	int attribPctHelper (TankUpgradeDef def, string attrib) {
		int add = 0;
		if (def.children != null) {
			foreach (TankUpgradeDef child in def.children) {
				add += attribPctHelper (child, attrib);
			}
		}
		// Walks the whole tree. A node adds num only if it is not a skill, its attribute matches
		// and its node key is bought.
		return add + (!def.skill && def.attributeKey == attrib && has (def.nodeKey) ? def.num : 0);
	}

	public bool hasSkill (string skill) {
		return tankupg.ContainsKey (skill) && tankupg [skill];
	}

	/// <summary>
	/// Message layout is skillResetWait, a count, then key/bool pairs. next is set to the index
	/// after the last pair.
	/// </summary>
	public void loadFromMessage (Message m, uint start, ref uint next) {

		skillResetWait = m.GetInt (start++);

		// Cleared first, so upgrades left out of the message disappear.
		tankupg.Clear ();
		int numUps = m.GetInt (start++);

		for (uint t = 0; t < numUps * 2; t += 2) {
			string key = m.GetString (start + t);
			bool bought = m.GetBoolean (start + t + 1);
			tankupg [key] = bought;
		}
		next = (uint)((long)start + numUps * 2);

	}

	public void TankUpgUpdate (Message m) {
		uint next = 0;
		loadFromMessage (m, 0, ref next);
		if (Updated != null) {
			Updated ();
		}
	}

}
