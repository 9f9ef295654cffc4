/*
 * Holds a room's settings as two tables: options has the values actually set, and constraints has
 * the allowed choices and default for each key. GetOption reads a key from options first, then
 * from the constraint default. RebuildConstraints builds the constraints in a fixed order: mode,
 * team, cap, HP, turns, wind, shot and the rest. Later constraints read earlier options, so the
 * order matters. LoadFromMessage and SendOptions carry the options table to and from the server.
 */
using System;
using System.Collections.Generic;

public class GameOptions {
	
	/// <summary>
	/// These short strings are the option names sent and read over the network and the keys of both
	/// options and constraints.
	/// </summary>
	public string MODE_KEY = "md"; //shared
	public string CAP_KEY = "cp"; //shared
	public string TEAM_KEY = "tm"; //shared
	public string HP_KEY = "hp"; //shared
	public string TURNS_KEY = "tu"; //shared
	public string SHOT_KEY = "sh"; //shared
	public string WIND_KEY = "wd"; //shared
	public string FRIENDS_KEY = "fr"; //mp on
	public string TURNTIME_KEY = "tt"; //mp on
	public string TRACERS_KEY = "tr"; //shared
	public string ITEMS_KEY = "it"; //shared
	public string LVLDIFF_KEY = "ld"; //mp on
	public string CHOOSEWEPLVL_KEY = "wp"; //mp on
	public string NUDGE_KEY = "ng"; //shared
	public string WAGER_KEY = "wg"; //mp on
	public string MOD_KEY = "mod"; //mp on
	
	/// <summary>
	/// Only six keys get tooltip text; the mode tooltips travel inside the mode constraint instead.
	/// </summary>
	public Dictionary<string, string> tooltips = new Dictionary<string, string>();
    public GameOptions() {
        tooltips[SHOT_KEY] = "Should tanks shoot individually or all at once?";
        tooltips[TRACERS_KEY] = "See a faint outline of your last shot";
        tooltips[LVLDIFF_KEY] = "The maximum difference in player levels allowed in the game";
        tooltips[NUDGE_KEY] = "Tanks consistently shooting at full power straight into the air may have their shots nudged off-course";
        tooltips[WAGER_KEY] = "Wagering gears makes games a little more... interesting.";
        tooltips[MOD_KEY] = "One Wep: Each turn you're given one and only one weapon\n" +
                            "Level Field: No Items, No Crates, No Tank Upgrades, Everyone gets the same weapons";
        
        // Field initializers run before the constructor body even when declared below it, so type
        // (MP), the empty options and the constraints table are ready here.
        RebuildConstraints();
    }
	
	public string roomID = "";
	public string host = "";
	
	public int additionalTankCount() {
		// Reads the static Game list, so the shot constraint built here depends on state outside
		// this object.
		return Game.additionalTanks == null ? 0 : Game.additionalTanks.Count;
	}
	
	public GameType type = GameType.MP;
	public string title = "";
	public float xpMult = 1f;
	public bool range;
	public MissionDef mission;
	/// <summary>
	/// Values here take precedence over constraint defaults in GetOption, even when a value is not
	/// among the constraint's choices.
	/// </summary>
	public Dictionary<string, object> options = new Dictionary<string, object>();
	
	public Dictionary<string, OptionConstraint> constraints = new Dictionary<string, OptionConstraint>();
	
	private GameMode _mode;
	public GameMode mode {
		get {
			string key = GetOption<string>(MODE_KEY);
			// The mode list is rescanned only when the mode key changed since the last lookup.
			if (_mode == null || _mode.key != key) {
				var arr = GameMode.GetModeArr();
				// There is no break, so the last matching mode wins. If none matches, _mode keeps
				// its previous value, which is null on the first lookup.
				foreach (GameMode mode in arr) {
					if (mode.key == key) {
						_mode = mode;
					}
				}
			}
			return _mode;
		}
	}
	
	public int cap {
		get {
			return GetOption<int>(CAP_KEY);
		}
	}
	public bool team {
		get {
			return GetOption<bool>(TEAM_KEY);
		}
	}
	public int hp {
		get {
			return GetOption<int>(HP_KEY);
		}
	}
	public int turns {
		get {
			return GetOption<int>(TURNS_KEY);
		}
	}
	public int shot {
		get {
			return GetOption<int>(SHOT_KEY);
		}
		set {
			// Writes straight into options with no check against the shot constraint; SendOptions
			// will include it.
			options[SHOT_KEY] = value;
		}
	}
	public int wind {
		get {
			return GetOption<int>(WIND_KEY);
		}
	}
	public bool friends {
		get {
			return GetOption<bool>(FRIENDS_KEY);
		}
	}
	public int turntime {
		get {
			return GetOption<int>(TURNTIME_KEY);
		}
	}
	public bool tracers {
		get {
			return GetOption<bool>(TRACERS_KEY);
		}
	}
	public bool items {
		get {
			return GetOption<bool>(ITEMS_KEY);
		}
	}
	public int lvldiff {
		get {
			return GetOption<int>(LVLDIFF_KEY);
		}
	}
	public bool chooseweplvl {
		get {
			return GetOption<bool>(CHOOSEWEPLVL_KEY);
		}
	}
	public bool nudge {
		get {
			return GetOption<bool>(NUDGE_KEY);
		}
	}
	public int wager {
		get {
			return GetOption<int>(WAGER_KEY);
		}
	}
	
	private GameMod _mod;
	public GameMod mod {
		get {
			string key = GetOption<string>(MOD_KEY);
			// Cached like mode: a rescan only on a key change, the last match wins, and with no
			// match the old value is kept.
			if (_mod == null || _mod.key != key) {
				var arr = GameMod.GetModArr();
				foreach (GameMod mod in arr) {
					if (mod.key == key) {
						_mod = mod;
					}
				}
			}
			return _mod;
		}
	}
	
	public void CorrectOption(string key) {
	}
	
	public void RebuildConstraints() {
		// Keys not rebuilt below end up with no constraint, so GetOption then returns only a
		// stored value or default(T).
		constraints.Clear();
		
		// The mode choices depend only on the room type; range and mission rooms offer a single
		// fixed mode.
		if (type == GameType.RANGE) {
			constraints[MODE_KEY] = new OptionConstraint(MODE_KEY, "Mode", new string[] {
				//name
				"Firing Range",
			}, new object[] {
				//val
				GM_Range._key,
			}, //default
			GM_Range._key);
		} else if (type == GameType.MISSION) {
			constraints[MODE_KEY] = new OptionConstraint(MODE_KEY, "Mode", new string[] {
				//name
				"Mission",
			}, new object[] {
				//val
				GM_Mission._key,
			}, //default
			GM_Mission._key);
		} else {
			constraints[MODE_KEY] = new OptionConstraint(MODE_KEY, "Mode", new string[] {
				//name
				"Deathmatch",
				"Points",
				"Assassin",
				"Juggernaut",
				"Rebound",
				"Marksman",
				"Charge",
				"Shoccer",
			}, new object[] {
				//val
				GM_Deathmatch._key,
				GM_Points._key,
				GM_Assassin._key,
				GM_Juggernaut._key,
				GM_Rebound._key,
				GM_Marksman._key,
				GM_Charge._key,
				GM_Shoccer._key,
			},
			GM_Deathmatch._key, //default
			true, //highlight non-default
			1.8f, //button width
			new string[] {
				GM_Deathmatch._key,
				GM_Points._key,
				GM_Assassin._key,
				GM_Juggernaut._key,
				GM_Rebound._key,
				GM_Marksman._key,
				GM_Charge._key,
				GM_Shoccer._key,
			}, //icons
			new string[] {
				GM_Deathmatch._tooltip,
				GM_Points._tooltip,
				GM_Assassin._tooltip,
				GM_Juggernaut._tooltip,
				GM_Rebound._tooltip,
				GM_Marksman._tooltip,
				GM_Charge._tooltip,
				GM_Shoccer._tooltip,
			} //tooltips
			);
		}
		CorrectOption(MODE_KEY);
		
		// The mode is read after its constraint exists, so a room with nothing stored resolves to
		// the default just set. Assassin, Marksman and Charge are free-for-all only.
		if (GetOption<string>(MODE_KEY) == GM_Assassin._key ||
			GetOption<string>(MODE_KEY) == GM_Marksman._key ||
			GetOption<string>(MODE_KEY) == GM_Charge._key) {
			constraints[TEAM_KEY] = new OptionConstraint(TEAM_KEY, "Type", new string[] {
				//name
				"Free For All",
			}, new object[] {
				//val
				false,
			}, //default
			false);
		} else if (GetOption<string>(MODE_KEY) == GM_Juggernaut._key ||
		           GetOption<string>(MODE_KEY) == GM_Shoccer._key) {
			// Juggernaut and Shoccer allow only teams.
			constraints[TEAM_KEY] = new OptionConstraint(TEAM_KEY, "Type", new string[] {
				//name
				"Team Battle",
			}, new object[] {
				//val
				true,
			}, //default
			true);
		} else {
			constraints[TEAM_KEY] = new OptionConstraint(TEAM_KEY, "Type", new string[] {
				//name
				"Team Battle",
				"Free For All",
			}, new object[] {
				//val
				true,
				false,
			}, //default
			true,
			true); //highlight if not equal default
		}
		CorrectOption(TEAM_KEY);
		
		// The player cap depends on the team setting resolved just above. Team games use even
		// counts, except Juggernaut, which allows 3 to 8.
		if (GetOption<bool>(TEAM_KEY)) {
			if (GetOption<string>(MODE_KEY) == GM_Juggernaut._key) {
				constraints[CAP_KEY] = new OptionConstraint(CAP_KEY, "Players", new string[] {
					//name
					"3",
					"4",
					"5",
					"6",
					"7",
					"8",
				}, new object[] {
					//val
					3,
					4,
					5,
					6,
					7,
					8,
				}, //default
				3);
			} else {
				constraints[CAP_KEY] = new OptionConstraint(CAP_KEY, "Players", new string[] {
					//name
					"2",
					"4",
					"6",
					"8",
				}, new object[] {
					//val
					2,
					4,
					6,
					8,
				}, //default
				2);
			}
		} else {
			// In free-for-all, Assassin starts at 3 players.
			if (GetOption<string>(MODE_KEY) == GM_Assassin._key) {
				constraints[CAP_KEY] = new OptionConstraint(CAP_KEY, "Players", new string[] {
					//name
					"3",
					"4",
					"5",
					"6",
					"7",
					"8",
				}, new object[] {
					//val
					3,
					4,
					5,
					6,
					7,
					8,
				}, //default
				3);
			} else {
				//2p for leftovers such as deathmatch
				constraints[CAP_KEY] = new OptionConstraint(CAP_KEY, "Players", new string[] {
					//name
					"2",
					"3",
					"4",
					"5",
					"6",
					"7",
					"8",
				}, new object[] {
					//val
					2,
					3,
					4,
					5,
					6,
					7,
					8,
				}, //default
				2);
			}
		}
		// HP choices depend on the mode. Points, Marksman and Shoccer get no HP constraint, so hp
		// reads 0 there unless a value is stored.
		if (GetOption<string>(MODE_KEY) == GM_Juggernaut._key) {
			constraints[HP_KEY] = new OptionConstraint(HP_KEY, "HP", new string[] {
				//name
				"50",
				"100",
				"150",
				"200",
			}, new object[] {
				//val
				50,
				100,
				150,
				200,
			}, //default
			50);
		} else if (GetOption<string>(MODE_KEY) == GM_Rebound._key) {
			constraints[HP_KEY] = new OptionConstraint(HP_KEY, "HP", new string[] {
				//name
				"50",
				"100",
				"150",
				"200",
				"250",
				"300",
			}, new object[] {
				//val
				50,
				100,
				150,
				200,
				250,
				300,
			}, //default
			100,
			true);
		} else if (GetOption<string>(MODE_KEY) == GM_Charge._key) {
			// Charge reuses HP_KEY for battery capacity, so hp returns 200, 400 or 600 for that
			// mode.
			constraints[HP_KEY] = new OptionConstraint(HP_KEY, "Battery Capacity", new string[] {
				//name
				"200 kWh",
				"400 kWh",
				"600 kWh",
			}, new object[] {
				//val
				200,
				400,
				600,
			}, //default
			200,
			true);
		} else if (GetOption<string>(MODE_KEY) == GM_Points._key ||
		           GetOption<string>(MODE_KEY) == GM_Marksman._key ||
		           GetOption<string>(MODE_KEY) == GM_Shoccer._key) {
			//no hp option
		} else {
			constraints[HP_KEY] = new OptionConstraint(HP_KEY, "HP", new string[] {
				//name
				"100",
				"200",
				"300",
				"400",
				"500",
				"600",
			}, new object[] {
				//val
				100,
				200,
				300,
				400,
				500,
				600,
			}, //default
			200,
			true);
		}
		
		// Only Points and Shoccer get a turn count; in every other mode turns reads 0 unless
		// stored.
		if (GetOption<string>(MODE_KEY) == GM_Points._key ||
		    GetOption<string>(MODE_KEY) == GM_Shoccer._key) {
			constraints[TURNS_KEY] = new OptionConstraint(TURNS_KEY, "Turns", new string[] {
				//name
				"5",
				"10",
				"15",
				"20",
				"25",
				"30",
			}, new object[] {
				//val
				5,
				10,
				15,
				20,
				25,
				30,
			}, //default
			10,
			true);
		}
		
		constraints[WIND_KEY] = new OptionConstraint(WIND_KEY, "Wind", new string[] {
			//name
			"None",
			"Low",
			"Med",
			"High",
		}, new object[] {
			//val
			0,
			1,
			2,
			3,
		}, //default
		0,
		true);
		
		// Marksman, or any additional tank, limits play to single shots (value 1).
		if (GetOption<string>(MODE_KEY) == GM_Marksman._key ||
			additionalTankCount() > 0) {
			constraints[SHOT_KEY] = new OptionConstraint(SHOT_KEY, "Shot Type", new string[] {
				//name
				"Single",
			}, new object[] {
				//val
				1,
			}, //default
			1,
			true);
		} else {
			// Team games add the Team option (2); free-for-all offers only 1 and 3, and defaults
			// to All.
			if (GetOption<bool>(TEAM_KEY)) {
				constraints[SHOT_KEY] = new OptionConstraint(SHOT_KEY, "Shot Type", new string[] {
					//name
					"Single",
					"Team",
					"All",
				}, new object[] {
					//val
					1,
					2,
					3,
				}, //default
				2,
				true);
			} else {
				constraints[SHOT_KEY] = new OptionConstraint(SHOT_KEY, "Shot Type", new string[] {
					//name
					"Single",
					"All",
				}, new object[] {
					//val
					1,
					3,
				}, //default
				3,
				true);
			}
		}
		
		// Friends Only, Max Lvl Diff and Wager exist only in multiplayer rooms.
		if (type == GameType.MP) {
			constraints[FRIENDS_KEY] = new OptionConstraint(FRIENDS_KEY, "Friends Only", new string[] {
				//name
				"Yes",
				"No",
			}, new object[] {
				//val
				true,
				false,
			}, //default
			false,
			true);
		}
		
		constraints[TURNTIME_KEY] = new OptionConstraint(TURNTIME_KEY, "Turn Time", new string[] {
			//name
			"35",
			"45",
			"60",
		}, new object[] {
			//val
			35,
			45,
			60,
		}, //default
		45,
		true);
		
		constraints[TRACERS_KEY] = new OptionConstraint(TRACERS_KEY, "Shot Tracer", new string[] {
			//name
			"On",
			"Off",
		}, new object[] {
			//val
			true,
			false,
		}, //default
		true,
		true);
		
		constraints[ITEMS_KEY] = new OptionConstraint(ITEMS_KEY, "Items", new string[] {
			//name
			"On",
			"Off",
		}, new object[] {
			//val
			true,
			false,
		}, //default
		true,
		true);
		
		if (type == GameType.MP) {
			// "Any" is stored as 100 rather than as a special value.
			constraints[LVLDIFF_KEY] = new OptionConstraint(LVLDIFF_KEY, "Max Lvl Diff", new string[] {
				//name
				"10",
				"20",
				"40",
				"Any",
			}, new object[] {
				//val
				10,
				20,
				40,
				100,
			}, //default
			20,
			true);
		}
		
		constraints[CHOOSEWEPLVL_KEY] = new OptionConstraint(CHOOSEWEPLVL_KEY, "Choose Wep Lvl", new string[] {
			//name
			"Yes",
			"No",
		}, new object[] {
			//val
			true,
			false,
		}, //default
		false,
		true);
		
		constraints[NUDGE_KEY] = new OptionConstraint(NUDGE_KEY, "Atmospheric Nudge", new string[] {
			//name
			"On",
			"Off",
		}, new object[] {
			//val
			true,
			false,
		}, //default
		false,
		true);
		
		if (type == GameType.MP) {
			constraints[WAGER_KEY] = new OptionConstraint(WAGER_KEY, "Wager Gears", new string[] {
				//name
				"No",
				"1",
				"2",
				"3",
			}, new object[] {
				//val
				0,
				1,
				2,
				3,
			}, //default
			0,
			true);
		}
		
		constraints[MOD_KEY] = new OptionConstraint(MOD_KEY, "Mod", new string[] {
			//name
			"None",
			"One Weapon",
			"Level Field",
		}, new object[] {
			//val
			MOD_None._key,
			MOD_OneWep._key,
			MOD_LevelField._key,
		}, //default
		MOD_None._key,
		true);
	}
	
	/// <summary>
	/// The cast unboxes, so the stored object must be exactly T; an int stored under a key read as
	/// bool throws InvalidCastException. Example: in an MP room with nothing stored,
	/// GetOption&lt;int&gt;(WIND_KEY) returns the constraint default 0.
	/// </summary>
	public T GetOption<T>(string key) {
		if (options.ContainsKey(key)) {
			return (T)options[key];
		} else if (constraints.ContainsKey(key)) {
			return (T)constraints[key].def;
		} else {
			return default(T);
		}
	}
	public void SendOptions() {
		// Uses the same layout LoadFromMessage reads: theme, map, count, then key and value in
		// turn.
		var m = PlayerIOClient.Message.Create("EditOptions", theme, map);
		// This count equals the number of keys in options.
		int amt = 0;
		foreach (string key in options.Keys) {
			++amt;
		}
		m.Add(amt);
		foreach (string key in options.Keys) {
			m.Add(key, options[key]);
		}
		PIO.gameConn.Send(m);
	}
	
	/// <summary>
	/// Sent ahead of the options and replaced by each LoadFromMessage.
	/// </summary>
	public int theme = 0;
	public int map = 0;
	/// <summary>
	/// Reads theme, map and count, then count key/value pairs; next is left past the last pair.
	/// </summary>
	public void LoadFromMessage(PlayerIOClient.Message m, uint start, ref uint next) {
		// start is a local copy; after these three reads it points at the first key.
		theme = m.GetInt(start++);
		map = m.GetInt(start++);
		// Clearing first means a key missing from the message falls back to its constraint
		// default.
		options.Clear();
		int amt = m.GetInt(start++);
		for (uint i = 0; i < amt; ++i) {
			// Pair i has its key at start+2i and its raw value at start+2i+1. Example: with start
			// 8, theme, map and count sit at 8 to 10; two pairs sit at 11 to 14, and next becomes
			// 15.
			options[m.GetString(start+(i*2))] = m[start+(i*2)+1];
		}
		next = start + (uint)amt*2;
		// The rebuild comes last because the constraints depend on the mode and team values just
		// loaded.
		RebuildConstraints();
	}
}
