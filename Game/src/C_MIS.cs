/*
 * Plain data holders for missions: a mission set groups MissionDef entries under one unlock
 * Criteria, and each MissionDef carries the map, hero start, weapons, AI tanks, targets, props and
 * optional items, colour and tip for one level. Completion and unlock are not stored here; they
 * are asked of Me.missionControl and Content.C_MIS at call time, using the string keys held on
 * these objects.
 */
using System.Collections.Generic;

public class MissionSetDef{
	public string name;
	public Criteria criteria;
	public List<MissionDef> missions;
	/// <summary>
	/// The constructor does not set this, so it must be assigned before isComplete runs, which
	/// passes it on as is.
	/// </summary>
	public string key;
	public MissionSetDef(string n, Criteria criteria, List<MissionDef> missions){
		name = n;
		this.criteria = criteria;
		this.missions = missions;
	}
	public bool isComplete(){
		return Me.missionControl.isFullSetComplete(key);
	}
}

public class KColor{
	public float r;
	public float g;
	public float b;
	public KColor(float r, float g, float b){
		this.r = r;
		this.g = g;
		this.b = b;
	}
}

public class MissionDef{
	public string title;
	public string desc;
	public string set;
	public int num;
	public int xpReward;
	public short[] map;
	public int heroX;
	public int heroHP;
	public int fuelCap;
	public WepPair[] weps;
	public MissionAIDef[] aiTanks;
	public TargetDef[] targets;
	public MPropDef[] props;
	public int shotType;
	public ItemPair[] items;
	public bool allowProps;
	public KColor color;
	public string tip;
	public int tipY;
	/// <summary>
	/// Parameters after map are optional: shotType defaults to 1, and items, c and tip default to
	/// null, so readers must allow those to be absent.
	/// </summary>
	public MissionDef(string t, string d, int xpReward, int heroX, int heroHP, int fuelCap, WepPair[] weps, MissionAIDef[] aiTanks, TargetDef[] targets, MPropDef[] props, short[] map, int shotType = 1, ItemPair[] items = null, bool allowProps = false, KColor c = null, string tip = null, int tipY = 0){
		title = t;
		desc = d;
		this.xpReward = xpReward;
		this.heroX = heroX;
		this.heroHP = heroHP;
		this.fuelCap = fuelCap;
		this.weps = weps;
		this.aiTanks = aiTanks;
		this.targets = targets;
		this.props = props;
		this.map = map;
		this.shotType = shotType;
		this.items = items;
		this.allowProps = allowProps;
		color = c;
		this.tip = tip;
		this.tipY = tipY;
	}
	/// <summary>
	/// Looks up the set entry named by the set field, which the constructor leaves unassigned, and
	/// asks that entry's criteria whether it is unlocked.
	/// </summary>
	public bool isUnlocked(){
		return Content.C_MIS.missions[set].criteria.Unlocked();
	}
}

public class MissionAIDef{
	public int x;
	public int hp;
	public string name;
	public int level;
	public bool invincible;
	public string[] weps;
	public bool ally;
	public AIItemPair[] items;
	public MissionAIDef(int x, int hp, string n = "", int lvl = 0, string[] weps = null, bool ally = false, AIItemPair[] items = null){
		this.x = x;
		this.hp = hp;
		// Builds the display name from name and level: ("", 0) gives "", ("", 3) gives "Lv. 3",
		// ("Boss", 0) gives "Boss", ("Boss", 5) gives "Boss - Lv. 5"; a null name with level 0
		// stays null.
		if(n == ""){
			if(lvl == 0){
				name = "";
			}
			else{
				name = "Lv. " + lvl;
			}
		}
		else if(lvl == 0){
			name = n;
		}
		else{
			name = n + " - Lv. " + lvl;
		}
		level = lvl;
		// Always false from this constructor; no parameter sets it.
		invincible = false;
		this.weps = weps;
		this.ally = ally;
		this.items = items;
	}
}

public class MPropDef{
	public string key;
	public int x;
	public int y;
	public int rad;
	public int rot;
	public int len;
	public int x2;
	public int y2;
	public MPropDef(){
	}
}

public class TargetDef{
	public int x;
	public int y;
	public float scale;
	public TargetDef(int x, int y, float scale){
		this.x = x;
		this.y = y;
		this.scale = scale;
	}
}

public class WepPair{
	public string fam;
	public int num;
	public WepPair(string f, int n){
		fam = f;
		num = n;
	}
}

public class ItemPair{
	public string item;
	public int num;
	public ItemPair(string i, int n){
		item = i;
		num = n;
	}
}

public class AIItemPair{
	public string item;
	public float freq;
	public AIItemPair(string i, float freq){
		item = i;
		this.freq = freq;
	}
}
