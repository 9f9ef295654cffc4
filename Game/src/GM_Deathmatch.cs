/*
 * Plain game mode under key "dm". Its constructor leaves the GameMode base settings untouched,
 * unlike Points, Charge and Shoccer, so only its names, rules text and blue color set it apart.
 * GameOptions makes it the default mode for ordinary rooms.
 */
using UnityEngine;

public class GM_Deathmatch : GameMode {
	
	public static string _key = "dm";
	public static string _briefRules = "DESTROY YOUR OPPONENTS";
	public static string _tooltip = "DESTROY YOUR OPPONENTS - LAST TANK STANDING WINS!";
	
    public GM_Deathmatch() {
    }
    public override string key {
        get {
            return _key;
        }
    }
    public override string name {
        get {
            return "Deathmatch";
        }
    }
    public override string briefName {
        get {
            return "DEATHMATCH";
        }
    }
    public override string briefRules {
        get {
            return _briefRules;
        }
    }
    public override Color color {
        get {
            return new Color(0.0f / 255.0f, 102.0f / 255.0f, 204.0f / 255.0f);
        }
    }
}
