using UnityEngine;

/// <summary>
/// Marksman: scored as Points (no HP, damage earns points), but free for all with single shots,
/// and always five turns (the lobby shows "5T" for it).
/// </summary>
public class GM_Marksman : GM_Points {
	
	public static new string _key = "mk";
	public static new string _briefRules = "LAND THE MOST ACCURATE SHOTS";
	public static new string _tooltip = "EVERY HIT SCORES POINTS, AND THE CLOSER THE BETTER - MOST POINTS AFTER 5 TURNS WINS!";
	
    public override string key {
        get {
            return _key;
        }
    }
    public override string name {
        get {
            return "Marksman";
        }
    }
    public override string briefName {
        get {
            return "MARKSMAN";
        }
    }
    public override string briefRules {
        get {
            return _briefRules;
        }
    }
    public override Color color {
        get {
            return new Color(255.0f / 255.0f, 204.0f / 255.0f, 0.0f / 255.0f);
        }
    }
    public override int turnLimit {
        get {
            return 5;
        }
    }
}
