using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The mission sets in lobby order: the tutorial set "T" first (its title row is hidden; the lobby
/// offers "T" 0 to a player with no xp), then "1" to "8", each unlocked by finishing the one before;
/// finishing set n also unlocks the weapon family with Criteria("mission", n), and a map with it.
/// Each mission's set and num are filled in here from its place.
///
/// How the server plays a mission room (joined with room data mission="true", missionSet,
/// missionNum): it takes getMission(missionSet, int missionNum) and refuses the join (a
/// CreateJoinRoom error) if that is null or the set is locked for the player. GameInfo then carries
/// type MISSION (2), isMission true, the set and num at fields 5-7, xpMult 1 and mode GM_Mission.
/// The round: terrain = map; the player's tank at heroX on team 1 with heroHP hp (no armour) and
/// fuelCap fuel; its arsenal holds, for each WepPair, num shots of the family's first weapon (weps
/// null = every weapon unlocked for the player, without limit); items: num of each ItemPair, or
/// none. Each MissionAIDef is an AI tank at x with hp, named name, at AI level level, on team 1 if
/// ally else team 2, firing only the families in weps (null = any family it may use), using each
/// AIItemPair's item with chance freq per turn; invincible ones take no damage. Each TargetDef is a
/// "target" prop (x, y, scale); each MPropDef a prop of its key (buff x,y,rad; bumper x,y,len,rot;
/// cbumper x,y,rad; portal x,y,x2,y2,rad). Random props and crates only if allowProps. shotType is
/// the "sh" option (1 one at a time). The mission is won when no enemy tank is alive and no target
/// is left, lost when the hero dies or its shots run out first. On a win the server marks the
/// mission done (MissionUpdate), adds xpReward and sends EndRound with wasMission true, wonMission,
/// and, if that win completed the set, the family key and map index unlocked by Criteria("mission",
/// set) ("" and -1 otherwise), then disconnects the player with "mission_over". RestartMission
/// starts the round again.
/// </summary>
public class C_Missions {
	public Dictionary<string, MissionSetDef> missions = new Dictionary<string, MissionSetDef>();
	public List<MissionSetDef> missionSetList = new List<MissionSetDef>();

	public C_Missions() {
		AddSet("T", "Tutorial", new Criteria("default"),
			new MissionDef("Basic Training", "Aim, set your power and hit both targets", 100, 150, 100, 300, new[] { new WepPair("shot", 10) }, null,
				new[] { new TargetDef(600, 300, 1f), new TargetDef(820, 260, 1f) }, null, C_Maps.Terrain(t => 150), tip: "Drag from your tank to aim, let go to fire", tipY: 700));
		AddSet("1", "Boot Camp", new Criteria("default"),
			new MissionDef("First Blood", "Destroy the enemy tank", 150, 150, 100, 200, new[] { new WepPair("shot", 8), new WepPair("nade", 2) },
				new[] { new MissionAIDef(820, 60, "Rookie", 1, new[] { "shot" }) }, null, null, C_Maps.Terrain(t => 180 - 40 * Mathf.Cos(4 * Mathf.PI * t))),
			new MissionDef("Over the Hill", "Hit the targets behind the hill", 150, 120, 100, 200, new[] { new WepPair("shot", 6), new WepPair("bounce", 3) }, null,
				new[] { new TargetDef(720, 260, 1f), new TargetDef(860, 230, 0.8f), new TargetDef(950, 300, 0.6f) }, null, C_Maps.Terrain(t => 120 + 260 * C_Maps.Bump(t, 0.45f))));
		AddSet("2", "Rough Terrain", new Criteria("mission", "1"),
			new MissionDef("The Wall", "Dig through or go over the wall", 200, 150, 120, 250, new[] { new WepPair("dig", 3), new WepPair("shot", 5), new WepPair("nade", 3) },
				new[] { new MissionAIDef(850, 100, "Guard", 3, new[] { "shot", "nade" }) }, null, null, C_Maps.Terrain(t => Mathf.Abs(t - 0.5f) < 0.05f ? 480 : 150)),
			new MissionDef("Deep Valley", "Two tanks hold the far rim", 200, 100, 120, 200, new[] { new WepPair("roll", 4), new WepPair("split", 4) },
				new[] { new MissionAIDef(480, 80, "", 3, new[] { "shot" }), new MissionAIDef(900, 80, "", 4, new[] { "nade" }) }, null, null, C_Maps.Terrain(t => 60 + 380 * t * t)));
		AddSet("3", "Trick Shots", new Criteria("mission", "2"),
			new MissionDef("Bumper Alley", "Bank your shots off the bumpers", 250, 120, 100, 150, new[] { new WepPair("shot", 6), new WepPair("bounce", 4) }, null,
				new[] { new TargetDef(880, 520, 1f), new TargetDef(640, 600, 0.7f) },
				new[] { new MPropDef { key = "bumper", x = 500, y = 450, len = 120, rot = 60 }, new MPropDef { key = "cbumper", x = 760, y = 380, rad = 40 } },
				C_Maps.Terrain(t => 140), allowProps: true),
			new MissionDef("Two on One", "You have a friend this time", 250, 100, 100, 200, new[] { new WepPair("snipe", 3), new WepPair("area", 3) },
				new[] { new MissionAIDef(250, 100, "Buddy", 5, null, true), new MissionAIDef(780, 120, "", 5), new MissionAIDef(930, 120, "", 5) }, null, null,
				C_Maps.Terrain(t => 200 + 60 * Mathf.Sin(3 * Mathf.PI * t))));
		AddSet("4", "Fortress", new Criteria("mission", "3"),
			new MissionDef("Siege", "Break into the fortress", 300, 100, 150, 200, new[] { new WepPair("air", 3), new WepPair("dig", 4), new WepPair("fire", 4) },
				new[] { new MissionAIDef(820, 150, "Warden", 6, new[] { "fire", "rapid" }, false, new[] { new AIItemPair("shield", 0.3f) }) }, null, null,
				C_Maps.Terrain(t => t > 0.65f && t < 0.75f ? 430 : 170)),
			new MissionDef("Sharpshooter", "Small targets, few shots", 300, 150, 100, 100, new[] { new WepPair("snipe", 5) }, null,
				new[] { new TargetDef(650, 500, 0.5f), new TargetDef(800, 420, 0.5f), new TargetDef(930, 600, 0.4f) }, null, C_Maps.Terrain(t => 160 + 40 * t)));
		AddSet("5", "Firestorm", new Criteria("mission", "4"),
			new MissionDef("Hot Seat", "Survive the fire and win", 350, 150, 150, 200, null,
				new[] { new MissionAIDef(600, 150, "Pyro", 7, new[] { "fire" }), new MissionAIDef(880, 150, "Pyro", 7, new[] { "fire" }) }, null, null,
				C_Maps.Terrain(t => 250 - 120 * Mathf.Cos(2 * Mathf.PI * t)), items: new[] { new ItemPair("shield", 2) }),
			new MissionDef("Chain Reaction", "One shot, many targets", 350, 100, 100, 100, new[] { new WepPair("split", 2), new WepPair("multiball", 2) }, null,
				new[] { new TargetDef(600, 250, 1f), new TargetDef(680, 250, 1f), new TargetDef(760, 250, 1f), new TargetDef(840, 250, 1f) }, null, C_Maps.Terrain(t => 150)));
		AddSet("6", "Portals", new Criteria("mission", "5"),
			new MissionDef("Wormhole", "Shoot through the portal", 400, 120, 100, 150, new[] { new WepPair("shot", 5) }, null,
				new[] { new TargetDef(900, 700, 1f) }, new[] { new MPropDef { key = "portal", x = 400, y = 500, x2 = 800, y2 = 550, rad = 50 } },
				C_Maps.Terrain(t => 150 + 500 * C_Maps.Bump(t, 0.62f)), allowProps: true),
			new MissionDef("Double Damage", "The buff makes every hit count", 400, 120, 100, 150, new[] { new WepPair("nade", 4) },
				new[] { new MissionAIDef(850, 200, "Tank", 8, new[] { "nade" }) }, null, new[] { new MPropDef { key = "buff", x = 500, y = 500, rad = 50 } },
				C_Maps.Terrain(t => 180), allowProps: true));
		AddSet("7", "Outnumbered", new Criteria("mission", "6"),
			new MissionDef("Three Ways", "Three tanks, three sides", 450, 500, 150, 200, new[] { new WepPair("area", 4), new WepPair("roll", 4), new WepPair("snipe", 4) },
				new[] { new MissionAIDef(100, 100, "", 9), new MissionAIDef(900, 100, "", 9), new MissionAIDef(700, 100, "", 9) }, null, null,
				C_Maps.Terrain(t => 120 + 200 * C_Maps.Bump(t, 0.5f))),
			new MissionDef("Last Stand", "Hold your hill", 450, 500, 200, 50, null,
				new[] { new MissionAIDef(150, 120, "", 10), new MissionAIDef(850, 120, "", 10), new MissionAIDef(300, 120, "", 10), new MissionAIDef(700, 120, "", 10) },
				null, null, C_Maps.Terrain(t => 130 + 330 * C_Maps.Bump(t, 0.5f)), items: new[] { new ItemPair("shield", 3), new ItemPair("supplies", 1) }));
		AddSet("8", "The Champion", new Criteria("mission", "7"),
			new MissionDef("Bodyguards", "The champion hides behind his guards", 500, 100, 200, 200, null,
				new[] { new MissionAIDef(650, 150, "Guard", 12), new MissionAIDef(750, 150, "Guard", 12), new MissionAIDef(900, 250, "Champion", 15, null, false, new[] { new AIItemPair("shield", 0.5f) }) },
				null, null, C_Maps.Terrain(t => 160 + 80 * t)),
			new MissionDef("The Champion", "One on one", 600, 150, 200, 200, null,
				new[] { new MissionAIDef(850, 300, "Champion", 20, null, false, new[] { new AIItemPair("shield", 0.5f), new AIItemPair("jetpack", 0.2f) }) }, null, null,
				C_Maps.Terrain(t => 200 + 150 * Mathf.Sin(Mathf.PI * t))));
	}

	void AddSet(string key, string name, Criteria criteria, params MissionDef[] list) {
		MissionSetDef set = new MissionSetDef(name, criteria, new List<MissionDef>(list));
		set.key = key;
		for (int i = 0; i < list.Length; i++) {
			list[i].set = key;
			list[i].num = i;
		}
		missions[key] = set;
		missionSetList.Add(set);
	}

	/// <summary>The set with that key, or null.</summary>
	public MissionSetDef getMissionSet(string key) {
		MissionSetDef set;
		return key != null && missions.TryGetValue(key, out set) ? set : null;
	}

	/// <summary>Mission num of the set, or null if either is unknown.</summary>
	public MissionDef getMission(string set, int num) {
		MissionSetDef def = getMissionSet(set);
		return def != null && num >= 0 && num < def.missions.Count ? def.missions[num] : null;
	}
}
