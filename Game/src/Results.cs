/*
 * Holds the end-of-round results as static state shared with the results scene. EndRound reads the
 * server's round-result message, snapshots the camera view into backTex, fills the XP, gear,
 * weapon, item and tank lists, reports mission analytics and then changes to the Results scene.
 * Init must run first so getXPBonusIcon can find icons, and the team and points helpers read the
 * tanks list that EndRound fills.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using PlayerIOClient;
	
public static class Results {  //Static results class.  Set this data when receiving a round result signal, then transition to the result scene
	public static bool victory;	
	public static bool forfeit;
	public static string vicSong;
	public static int vicSongID;
	public static bool wasMission;
	public static string missionWepUnlock;
	public static int missionMapUnlock;
	public static bool wonMission;
	
	public static Tank mvp;
	
	public static int xpEarned;
	public static int gearsEarned;
	public static int gearsTotal;
	
	public static List<XPBonus> bonuses;
	public static List<WepXPBonus> wepBonuses;
	public static List<ItemXPBonus> itemBonuses;
	
	public static List<ResultTank> tanks;  //List of tanks, ordered
	
	public static Texture2D backTex;
	
	private static Dictionary<string, Sprite> xpBonusIcons = new Dictionary<string, Sprite>();
	public static Sprite getXPBonusIcon(string key) {
		// Icons are stored under their sprite names, so a key such as an XPBonus icon string is
		// looked up with this suffix added; a missing icon gives null instead of throwing.
		key += "XPBonusIcon";
		return xpBonusIcons.ContainsKey(key) ? xpBonusIcons[key] : null;
	}

	public static void Init() {
		Sprite[] icons = Resources.LoadAll<Sprite>("XPBonusIcons");
		foreach (Sprite icon in icons) {
			xpBonusIcons[icon.name] = icon;
		}
	}
	
	//Just before a map ends, the server transmits player XP
	public static void EndRound(Message m) {
		// This comes first, while the camera still shows the finished round and before the scene
		// change below replaces it.
		GetBackTex();
		Me.xp = m.GetInt(0);
		
		//R1: Do end round logic, pass back
		victory = m.GetBoolean(1);
		forfeit = m.GetBoolean(2);
		vicSong = m.GetString(3);
		wasMission = m.GetBoolean(4);
		missionWepUnlock = m.GetString(5);
		missionMapUnlock = m.GetInt(6);
		wonMission = m.GetBoolean(7);
		mvp = Game.round.getTank(m.GetInt(8));
		
		//Parse out XP breakdown
		xpEarned = 0;
		// c is passed by reference to each array read and then used as the index of the next
		// field, so the fields after index 9 are read in sequence: each later block is a count at
		// c, with its rows from c + 1.
		uint c = 0;
		List<List<object>> rows = PIO.genArray(m, 10, m.GetInt(9), 3, ref c);
		bonuses = new List<XPBonus>();
		for (int i = 0; i < rows.Count; i++) {
			XPBonus b = new XPBonus();
			b.icon = (string)rows[i][0];
			b.name = (string)rows[i][1];
			b.xp = (int)rows[i][2];
			xpEarned += b.xp;
			bonuses.Add(b);
		}
		
		//Parse out gears earned
		gearsEarned = m.GetInt(c++);
		gearsTotal = m.GetInt(c++);
		
		//Parse out weapon bonus breakdowns
		rows = PIO.genArray(m, c + 1, m.GetInt(c), 3, ref c);
		wepBonuses = new List<WepXPBonus>();
		for (int i = 0; i < rows.Count; i++) {
			WepXPBonus b = new WepXPBonus();
			b.key = (string)rows[i][0];
			b.xp = (int)rows[i][1];
			b.finalxp = (int)rows[i][2];
			wepBonuses.Add(b);
		}
		
		//Parse out item bonus breakdowns
		rows = PIO.genArray(m, c + 1, m.GetInt(c), 3, ref c);
		itemBonuses = new List<ItemXPBonus>();
		for (int i = 0; i < rows.Count; i++) {
			ItemXPBonus b = new ItemXPBonus();
			b.key = (string)rows[i][0];
			b.xp = (int)rows[i][1];
			b.finalxp = (int)rows[i][2];
			itemBonuses.Add(b);
		}
		
		//Parse out active player tank data
		rows = PIO.genArray(m, c + 1, m.GetInt(c), 12, ref c);
		tanks = new List<ResultTank>();
		for (int i = 0; i < rows.Count; i++) {
			ResultTank t = new ResultTank();
			t.cuid = (string)rows[i][0];
			t.usernameOverride = (string)rows[i][1];
			t.team = (int)rows[i][2];
			t.hp = (int)rows[i][3];
			t.armor = (int)rows[i][4];
			t.hpCap = (int)rows[i][5];
			t.startingArmor = (int)rows[i][6];
			// Negative damage is clamped to 0 so the damage percentages in the results scene don't
			// go negative.
			t.dmg = Mathf.Max((int)rows[i][7], 0);
			t.partCode = (string)rows[i][8];
			t.victor = (bool)rows[i][9];
			t.musicTank = (bool)rows[i][10];
			t.pts = (int)rows[i][11];
			// A tank is the MVP when its cuid matches the player of the tank from field 8; if
			// there is no such tank or it has no player, no row is marked.
			t.mvp = mvp != null && mvp.plr != null && mvp.plr.cuid == t.cuid;
			tanks.Add(t);
			
			Player p = Game.getPlayer(t.cuid);
			if (p != null) {
				p.playingTheme = t.musicTank;
			}
		}
		
		ReportRoundResults();

		Transition.ChangeScene("Results");
	}

	public static void ReportRoundResults() {
		// This reports only mission rounds that still have mission options, sending the set, the
		// number and whether the mission was won.
		if (wasMission && Game.options.mission != null) {
			KAnalytics.CustomEvent("mission_result", new Dictionary<string, object>{
				{"set", Game.options.mission.set},
				{"num", Game.options.mission.num},
				{"won", wonMission}
			});
		}
	}

	//Counts the number of players on a team
	public static int numOnTeam(int team) {
		int count = 0;
		foreach (ResultTank t in tanks) {
			if (t.team == team) {
				count++;
			}
		}
		return count;
	}
	
	//Returns the placement of the given tank among those on their team. Ex: teams (of 3) were red, red, blue, blue, blue - if given the third tank, returns 0
	public static int indexOnTeam(ResultTank tank) {
		// index counts only the earlier tanks on the same team, in list order: with red, red,
		// blue, blue, blue, the fifth tank returns 2. A tank not in the list returns -1.
		int index = 0;
		foreach (ResultTank t in tanks) {
			if (t.team == tank.team) {
				if (t == tank) {
					return index;
				} else {
					index++;
				}
			}
		}
		return -1;
	}
	
	//Finds most points among tanks
	public static int mostPoints() {
		// This starts at int.MinValue, so an empty list returns that value; ResultTankMC treats
		// any result of 0 or less as having no points scale.
		int max = int.MinValue;
		foreach (ResultTank t in tanks) {
			max = Mathf.Max(max, t.pts);
		}
		return max;
	}

	public static void GetBackTex() {
		RenderTexture renderTexture = new RenderTexture(Screen.width, Screen.height, 24);
		
		MonoBehaviour[] ms = Camera.main.GetComponents<MonoBehaviour>();
		MonoBehaviour bloom = null;
		foreach (MonoBehaviour m in ms) {
			// The bloom effect is found by its ToString text and turned off for this one render,
			// so the snapshot has no bloom; it is turned back on right after.
			if (m.ToString().Contains("Bloom")) {
				bloom = m;
				break;
			}
		}
		if (bloom != null) {
			bloom.enabled = false;
		}
		
		Camera.main.targetTexture = renderTexture;
		Camera.main.Render();
		
		if (bloom != null) {
			bloom.enabled = true;
		}
		
		// ReadPixels copies from the active render texture, so it must be made active first.
		// Clearing it and the camera's target afterwards sends rendering back to the screen.
		RenderTexture.active = renderTexture;
		backTex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		backTex.ReadPixels (new Rect (0, 0, Screen.width, Screen.height), 0, 0);
		backTex.Apply ();
		RenderTexture.active = null;
		
		Camera.main.targetTexture = null;
	}
}

public class XPBonus {
	public string icon;
	public string name;
	public int xp;
}

public class WepXPBonus {
	public string key;
	public int xp;
	public int finalxp;
}

public class ItemXPBonus {
	public string key;
	public int xp;
	public int finalxp;
}

public class ResultTank {
	public string cuid;
	public string usernameOverride;
	public int team;
	public int hp;
	public int armor;
	public int hpCap;
	public int startingArmor;
	public int dmg;
	public string partCode;
	public bool victor;
	public bool musicTank;
	public int pts;
	public bool mvp;
}
