using UnityEngine;

/// <summary>
/// Rebound: shots bounce off the edges of the field, and only the families marked ReboundCanUse
/// are dealt; the server plays that out, so the client keeps the HP rules.
/// </summary>
public class GM_Rebound : GameMode {
	
	public static string _key = "rb";
	public static string _briefRules = "BANK YOUR SHOTS OFF THE WALLS";
	public static string _tooltip = "SHOTS BOUNCE OFF THE EDGES OF THE MAP - LAST TANK STANDING WINS!";
	
    public override string key {
        get {
            return _key;
        }
    }
    public override string name {
        get {
            return "Rebound";
        }
    }
    public override string briefName {
        get {
            return "REBOUND";
        }
    }
    public override string briefRules {
        get {
            return _briefRules;
        }
    }
    public override Color color {
        get {
            return new Color(153.0f / 255.0f, 51.0f / 255.0f, 255.0f / 255.0f);
        }
    }
}
