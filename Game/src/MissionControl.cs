/*
 * Keeps, for each mission set key, a list of completion flags by mission number. The flags are
 * filled from server messages and read to check single missions, whole sets, and unlock state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PlayerIOClient;

public class MissionControl
{
	Dictionary<string, List<bool>> sets;
	
	public MissionControl()
	{
		sets = new Dictionary<string, List<bool>>();
	}
	
	public List<bool> getSet(string key)
	{
		if(sets.ContainsKey(key)) return sets[key];
		// An unknown key gives a new empty list that is not stored, so changes made to it are
		// lost.
		return new List<bool>();
	}
	
	public bool isComplete(string key, int index)
	{
		List<bool> set = getSet(key);
		if(index >= 0 && index < set.Count) return set[index];
		return false;
	}
	
	public bool isFullSetComplete(string key)
	{
		MissionSetDef sdef = Content.C_MIS.getMissionSet(key);
		if(sdef == null) return false;
		
		// Checks against the defined mission count, so a stored list shorter than the definition
		// counts as incomplete.
		for(int i = 0; i < sdef.missions.Count; i++)
		{
			if(!isComplete(key, i)) return false;
		}
		return true;
	}
	
	public bool isUnlocked(string set, int num)
	{
		MissionSetDef sdef = Content.C_MIS.getMissionSet(set);
		// num is not used, so unlocking depends only on the set's criteria.
		if(sdef != null && sdef.criteria.Unlocked()) return true;
		
		return false;
	}
	
	public void loadFromMessage(Message m, uint start, ref uint next)
	{
		sets = new Dictionary<string, List<bool>>();
		// Layout: a set count, then for each set its key, its mission count and that many
		// booleans. For example, starting at 0, the data 1, "a", 2, true, false gives sets["a"] =
		// [true, false] and next = 5. A repeated key replaces the earlier entry.
		int setCount = m.GetInt(start++);
		for(uint i = 0; i < setCount; i++)
		{
			string key = m.GetString(start++);
			int missionCount = m.GetInt(start++);
			
			sets[key] = new List<bool>();
			
			for(uint i2 = 0; i2 < missionCount; i2++)
			{
				sets[key].Add(m.GetBoolean(start+i2));
			}
			start += (uint)missionCount;
		}
		
		next = start;
	}
	
	public void MissionUpdate(Message m)
	{
		uint next = 0;
        // The update message uses the same layout starting at index 0 and replaces all sets that
        // were stored.
        loadFromMessage(m, 0, ref next);
	}
}
