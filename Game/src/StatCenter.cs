/*
 * Integer stats keyed by name, replaced in full from a server message. Keys that are missing read
 * as 0, or false.
 */
using System.Collections.Generic;
using UnityEngine;
using PlayerIOClient;

public class StatCenter {

	Dictionary<string, int> stats;

	public StatCenter () {
		stats = new Dictionary<string, int> ();
	}

	public int getStat (string key) {
		if (stats.ContainsKey (key)) {
			return stats [key];
		} else {
			return 0;
		}
	}

	public bool getStatBool (string key) {
		if (stats.ContainsKey (key) && stats [key] > 0) {
			return true;
		} else {
			return false;
		}
	}

	/// <summary>
	/// Message layout from start is a count followed by that many key/value pairs. For example,
	/// start 4 with 3 stats reads the count at 4 and pairs at 5–10, then sets next to 11.
	/// </summary>
	public void loadFromMessage (Message m, uint start, ref uint next, bool update = false) {

		// A new dictionary is made on each load, so stats left out of the message disappear.
		stats = new Dictionary<string, int>();

		int numStats = m.GetInt (start++);

		for (uint t = 0; t < numStats * 2; t += 2) {
			string k = m.GetString (start + t);
			int v = m.GetInt (start + t + 1);
			stats [k] = v;
		}

		next = (uint)((long)start + numStats * 2);

	}

	public void StatsUpdate (Message m) {
		uint a = 0;
		loadFromMessage (m, 0, ref a, true);
	}
}
