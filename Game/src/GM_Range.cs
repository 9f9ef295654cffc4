using UnityEngine;

/// <summary>
/// Firing range: the player tries weapons on dummy tanks; the lobby offers no other mode for it.
/// </summary>
public class GM_Range : GameMode {
	
	public static string _key = "rg";
	public static string _briefRules = "TRY OUT YOUR WEAPONS";
	
    public override string key {
        get {
            return _key;
        }
    }
    public override string name {
        get {
            return "Firing Range";
        }
    }
    public override string briefName {
        get {
            return "FIRING RANGE";
        }
    }
    public override string briefRules {
        get {
            return _briefRules;
        }
    }
    public override Color color {
        get {
            return new Color(153.0f / 255.0f, 153.0f / 255.0f, 153.0f / 255.0f);
        }
    }
}
