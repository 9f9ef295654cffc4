/*
 * Lists the selectable victory songs with their unlock criteria and maps each song key to an
 * AudioClip taken from Game.audio. The clip table is built only when InitDic is called, not in the
 * constructor, so SongDef.getSong must not run before InitDic. The first song, "none", is the
 * default and maps to a null clip.
 */
using System.Collections.Generic;

using UnityEngine;

public class C_Songs{
	public string defaultKey;
	public SongDef[] songs =  new SongDef[]{
		new SongDef("none","None",new Criteria("default")),
		new SongDef("shadowland","Pump It Up",new Criteria("level",40)),
		new SongDef("reggaetron","Caribbean",new Criteria("payvault", "song_reggaetron")),
		new SongDef("secretagent","Secret Agent",new Criteria("payvault", "song_secretagent")),
		new SongDef("light","Clouds",new Criteria("payvault", "song_light")),
		new SongDef("epic","Epic Victory",new Criteria("payvault", "song_epic")),
		new SongDef("funmaker","FunMaker",new Criteria("payvault", "song_funmaker")),
		new SongDef("8bit","8-Bit",new Criteria("payvault", "song_8bit")),
		new SongDef("funk","Funk",new Criteria("payvault", "song_funk")),
		new SongDef("interference","Interference",new Criteria("payvault", "song_interference")),
		new SongDef("pickup","Pickup",new Criteria("payvault", "song_pickup")),
		new SongDef("hotstuff","Hot Stuff",new Criteria("payvault", "song_hotstuff")),
	};
	public C_Songs(){
		defaultKey = songs[0].key;
	}
	public SongDef getSong(string key){
		foreach(SongDef s in songs){
			if(s.key == key){
				return s;
			}
		}
		return null;
	}
	
	//Do not instantiate audioclips at data time, only load them when they are needed

	public Dictionary<string,AudioClip> songDic;
	public void InitDic(){
		// Keys mirror those in songs; a song added there without an entry here gets null from
		// getSong.
		songDic = new Dictionary<string,AudioClip>() {
			{"none",null},
			{"shadowland",Game.audio.victory_shadowland},
			{"reggaetron", Game.audio.victory_reggaetron},
			{"secretagent", Game.audio.victory_secretagent},
			{"light", Game.audio.victory_light},
			{"epic", Game.audio.victory_epic},
			{"funmaker", Game.audio.victory_funmaker},
			{"8bit", Game.audio.victory_8bit},
			{"funk",Game.audio.victory_funk},
			{"interference", Game.audio.victory_interference},
			{"pickup",Game.audio.victory_pickup},
			{"hotstuff",Game.audio.victory_hotstuff}
		};
	}
	/// <summary>
	/// Returns the first song in array order whose criteria type and modInt both match, or null.
	/// </summary>
	public SongDef getSongFromCriteria(string type, int modInt){
		foreach(SongDef s in songs){
			if(s.criteria.type == type && s.criteria.modInt == modInt){
				return s;
			}
		}
		return null;
	}

	
	public SongDef getSongFromCriteria(string type, string modString){
		foreach(SongDef s in songs){
			if(s.criteria.type == type && s.criteria.modString == modString){
				return s;
			}
		}
		return null;
	}
}
public class SongDef{
	public string key;
	public string name;
	public Criteria criteria;
	public SongDef(string key, string name, Criteria criteria){
		this.key = key;
		this.name = name;
		this.criteria = criteria;
	}
	public AudioClip getSong(){
		// Throws if InitDic has not run, since songDic is still null; returns null both for "none"
		// and for keys missing from the table.
		if(Content.C_SONG.songDic.ContainsKey(key)){
			return Content.C_SONG.songDic[key];
		}
		return null;
	}
	public bool isSelected(){
		return key == Settings.victorySong;
	}
}
