/*
 * Checks the shared content tables that other game code looks things up in: maps by what unlocks
 * them, and mission sets and their missions by key and number, with each cross-reference pointing
 * at an entry that exists.
 */
using Xunit;

/// <summary>The content rules the lobby, room, hub and results rest on: how maps are unlocked and how missions are found.</summary>
[Collection("Engine")]
public class ContentTests
{
	[Fact]
	public void MapsAreFoundByWhatUnlocksThem()
	{
		C_Maps c = Content.C_MAP;
		Assert.Equal("Obelisks", c.getMapFromCriteria("level", 7).name);
		// Only an exact level matches, so no map unlocks at level 8 and the lookup gives null.
		Assert.Null(c.getMapFromCriteria("level", 8));
		Assert.Equal("Twin Peaks", c.getMapFromCriteria("challenge", "kill_100").name);
		Assert.Same(c.maps[9], c.getMapFromCriteria("payvault", "map_crater"));
		foreach (MapDef m in c.maps)
		{
			Assert.Equal(Map.LEN, m.hpa.Length);
			// A map unlocked by a challenge or a mission names it in modString, which must resolve
			// in its own table.
			if (m.criteria.type == "challenge") Assert.NotNull(Content.C_CHAL.getChallenge(m.criteria.modString));
			if (m.criteria.type == "mission") Assert.NotNull(Content.C_MIS.getMissionSet(m.criteria.modString));
		}
	}

	[Fact]
	public void MissionsAreFoundBySetAndNumber()
	{
		C_Missions c = Content.C_MIS;
		MissionDef tutorial = c.getMission("T", 0);
		Assert.Equal("T", tutorial.set);
		Assert.Same(c.missionSetList[0].missions[0], tutorial);
		MissionDef m = c.getMission("2", 1);
		Assert.Equal(1, m.num);
		Assert.Same(c.missions["2"], c.missionSetList[2]);
		Assert.Null(c.getMission("2", 2));
		Assert.Null(c.getMission("9", 0));
		Assert.Null(c.getMissionSet("9"));
		// From the third set on, each set is unlocked by the set listed before it.
		for (int i = 2; i < c.missionSetList.Count; i++)
			Assert.Equal(c.missionSetList[i - 1].key, c.missionSetList[i].criteria.modString);
		foreach (FamilyDef f in Content.C_WEP.families)
			if (f.criteria.type == "mission") Assert.NotNull(c.getMissionSet(f.criteria.modString));
	}
}
