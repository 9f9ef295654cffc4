/*
 * Holds a tournament room's settings as a key-to-value dictionary, backed by per-key constraints
 * that give each option its labels, allowed values and default, plus a record for each
 * participant. The typed properties read through GetOption, which uses an explicitly set value
 * first, then the constraint default, then the type default. SendOptions writes a count followed
 * by key/value pairs into an EditOptions message on the tournament connection. LoadFromMessage
 * reads that same layout back and replaces every stored option.
 */
using UnityEngine;
using System.Collections.Generic;

public class TourneyOptions {

	public string CAP_KEY = "cp";
	public string HP_KEY = "hp";
	public string SHOT_KEY = "sh";
	public string WIND_KEY = "wd";
	public string ITEMS_KEY = "it";

	public Dictionary<string,object> options = new Dictionary<string,object>();
	public Dictionary<string,OptionConstraint> constraints = new Dictionary<string,OptionConstraint>();
	
	public string roomID = "";
	public string host = "";
	public string title="";
	public TourneyOptions(){RebuildConstraints();}
	
	public int cap{ get{return GetOption<int>(CAP_KEY);}}
	public int hp{ get{return GetOption<int>(HP_KEY);}}
	public int shot{ get{return GetOption<int>(SHOT_KEY);}}
	public int wind{ get{return GetOption<int>(WIND_KEY);}}
	public bool items{ get{return GetOption<bool>(ITEMS_KEY);}}
	
	public void CorrectOption(string key){
	}
	public void RebuildConstraints(){
		constraints.Clear();
		constraints[CAP_KEY] = new OptionConstraint(CAP_KEY,"Size",new string[]{"4","8","16"},new object[]{4,8,16},8);
		constraints[HP_KEY] = new OptionConstraint(HP_KEY,"HP",new string[]{"100","200","300","400","500","600"},new object[]{100,200,300,400,500,600},300);
		constraints[SHOT_KEY] = new OptionConstraint(SHOT_KEY,"Shot Type",new string[]{"Single","Team","All"},new object[]{1,2,3},1);
		constraints[WIND_KEY] = new OptionConstraint(WIND_KEY,"Wind",new string[]{"None","Low","Med","High"},new object[]{0,1,2,3},0,true);
		constraints[ITEMS_KEY] = new OptionConstraint(ITEMS_KEY,"Items",new string[]{"On","Off"}, new object[]{true,false},true);
	}
	
	/// <summary>
	/// With options empty, hp gives 300 from the HP constraint, and an unknown key gives 0 or
	/// false; the cast throws if the stored value is not a T.
	/// </summary>
	public T GetOption<T>(string key){
		if(options.ContainsKey(key))
			return (T)(object)options[key];
		
		if(constraints.ContainsKey(key)){
			return (T)(object)constraints[key].def;
		}
		
		return default(T) ;
	}
	
	public void SendOptions(){
		PlayerIOClient.Message m = PlayerIOClient.Message.Create("EditOptions");
		int s = 0;
		foreach(string k in options.Keys)
			s++;
		// The count goes first so that the reader knows how many key/value pairs follow.
		m.Add(s);
		foreach(string k in options.Keys)
			m.Add(k,options[k]);
		PIO.tournamentConn.Send(m);
	}
	
	public void LoadFromMessage(PlayerIOClient.Message m, uint start,ref uint next ){
		
		options.Clear();
		// Layout: a count, then that many key/value pairs. With start 5 and two pairs, the keys
		// sit at 6 and 8 and next ends at 10; with zero pairs, next is 6.
		int s = m.GetInt(start++);
		next = start;
		for(uint i=0;i<s;i+=1){
			options[m.GetString(start+(i*2))] = m[start+(i*2)+1];
			next = start+(i*2)+2;
		}
		RebuildConstraints();
	}
}

public class TourneyPlayer {
    public string cuid;
    public string username;
    public int id;
    public int xp;
    public bool mod;
    public bool ready;
    public string partCode;
    public string clanTag;
    public int gears;
	public float elo;
   	public TourneyPlayer() {
        
    }
	public bool isMe(){ return cuid == Tournament.me.cuid; }
	public bool isHost(){ return cuid == Tournament.options.host; }

	public Steamworks.CSteamID getSteamID() {
		return SteamUtils.getCSteamID(cuid);
	}
}
