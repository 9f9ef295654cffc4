using UnityEngine;

/// <summary>
/// Marksman: free for all, single shots and no HP; accurate hits score points over a fixed five
/// turns (the lobby shows "5T" for it).
/// </summary>
public class GM_Marksman : GameMode {
	
	public static string _key = "mk";
	public static string _briefRules = "LAND THE MOST ACCURATE SHOTS";
	public static string _tooltip = "EVERY HIT SCORES POINTS, AND THE CLOSER THE BETTER - MOST POINTS AFTER 5 TURNS WINS!";
	
    public GM_Marksman() {
        useHP = false;
        usePts = true;
		resultsStyle = "pt";
    }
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
