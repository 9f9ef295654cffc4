using UnityEngine;

/// <summary>
/// A campaign mission: the mission's own tanks, targets and terrain; the lobby offers no other
/// mode for it.
/// </summary>
public class GM_Mission : GameMode {
	
	public static string _key = "ms";
	public static string _briefRules = "COMPLETE THE MISSION";
	
    public override string key {
        get {
            return _key;
        }
    }
    public override string name {
        get {
            return "Mission";
        }
    }
    public override string briefName {
        get {
            return "MISSION";
        }
    }
    public override string briefRules {
        get {
            return _briefRules;
        }
    }
    public override Color color {
        get {
            return new Color(255.0f / 255.0f, 153.0f / 255.0f, 0.0f / 255.0f);
        }
    }
}
