/*
 * Defines the base for game modes, where each subclass supplies its key, display texts and color
 * and may override the hooks for rounds, turns, tanks, damage and loaded data. The static helpers
 * build a fresh list of ten mode instances on every call. Key lookup, the key and name lists and
 * color lookup all run through that list, so each call allocates new mode objects. Icons live in a
 * shared sprite dictionary that Init fills and getIcon reads.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class GameMode {
	
	/// <summary>
	/// Keyed by sprite name and empty until Init runs, so getIcon returns null for every key before
	/// then.
	/// </summary>
	static public Dictionary<string,Sprite> icons = new Dictionary<string,Sprite>();
	
	//----------------
	// abstract methods
	//----------------
	abstract public string key {get;}
	abstract public string name {get;}
	abstract public string briefName {get;}
	abstract public string briefRules {get;}
	abstract public Color color {get;}
	
	public virtual int turnLimit {get{ return -1;}}
	
	//----------------
	// variables
	//----------------
	public bool useHP = true;
	public bool usePts = false;
	public bool showChargeBattery = false;
	public bool useCharge = false;
	public string resultsStyle = "hp";
	public bool allowTeamChoice = true;
	
	//----------------
	// static stuff
	//----------------
	static public Sprite getIcon(string key) => icons.ContainsKey(key) == false ? null : icons[key];
	static public Color getColor(string key) {
		var m = CreateMode(key);
		return m.color;
	}
	static public void Init() {
		var iconsArr = Resources.LoadAll<Sprite>("ModeIcons");
		foreach(var s in iconsArr) {
			// Indexer assignment, so a later sprite with the same name replaces an earlier one
			// instead of throwing.
			icons[s.name] = s;
		}
	}
	
	//----------------
	// helper functions
	//----------------
	static public List<GameMode> GetModeArr() {
		var mArr = new List<GameMode>();
		mArr.Add(new GM_Range());
		mArr.Add(new GM_Mission());
		mArr.Add(new GM_Deathmatch());
		mArr.Add(new GM_Points());
		mArr.Add(new GM_Assassin());
		mArr.Add(new GM_Juggernaut());
		mArr.Add(new GM_Rebound());
		mArr.Add(new GM_Marksman());
		mArr.Add(new GM_Charge());
		mArr.Add(new GM_Shoccer());
		return mArr;
	}
	static public List<string> GetKeyArr() {
		var mArr = GetModeArr();
		var arr = new List<string>();
		foreach(var m in mArr) arr.Add(m.key);
		return arr;
	}
	static public List<string> GetNameArr() {
		var mArr = GetModeArr();
		var arr = new List<string>();
		foreach(var m in mArr) arr.Add(m.name);
		return arr;
	}
	/// <summary>
	/// Linear search by key over a new list. An unknown or null key falls back to a new
	/// GM_Deathmatch, so the result is never null.
	/// </summary>
	static public GameMode CreateMode(string key) {
		var mArr = GetModeArr();
		foreach(var m in mArr) {
			if (m.key==key) return m;
		}
		return new GM_Deathmatch();
	}
	
	//----------------
	// functions to override
	//----------------
	virtual public void processDamage(Tank sender, Tank receiver, int dmgDealt) {}
	virtual public void InitRound() {}
	virtual public void preInitTurn() {}
	virtual public void firstInitTankMC(TankMC tankMC) {}
	virtual public void initTurnTankMC(TankMC tankMC) {}
	virtual public void updateTankMC(TankMC tankMC) {}
	virtual public void tankExploded(Tank sender, Tank receiver) {}
	virtual public void loadGameData(PlayerIOClient.Message m, ref uint next) {}
	virtual public void loadTankData(Tank tank, PlayerIOClient.Message m, ref uint next) {}
}
