/*
 * Base for game modifiers, each with a key and display name. GetModArr builds a fresh list of
 * three mods each call, GetKeyArr maps that list to keys, and getIcon returns null for keys with
 * no registered sprite.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class GameMod {

	public static Dictionary<string, Sprite> icons = new Dictionary<string,Sprite>();
	
	public bool allowItems = true;

	public abstract string key { get; }
	public abstract string name { get; }

	public static UnityEngine.Sprite getIcon(string key){
		if(icons.ContainsKey(key)){
			return icons[key];
		}else{
			return null;
		}
	}
	public static List<GameMod> GetModArr(){
		List<GameMod> result = new List<GameMod>();
		result.Add (new MOD_None());
		result.Add (new MOD_OneWep());
		result.Add (new MOD_LevelField());
		
		return result;
	}
	public static List<string> GetKeyArr(){
		List<GameMod> arr = GetModArr();
		List<string> result = new List<string>();
		foreach(GameMod mod in arr)
			result.Add (mod.key);
		return result;
	}
}
