/*
 * Points-scored game mode: the constructor turns off the HP flag, turns on points with the "pt"
 * results style, and the turn limit comes from the room's turns option.
 */
using UnityEngine;

public class GM_Points : GameMode {
	
	public static string _key = "pt";
	public static string _briefRules = "RACK UP MORE DAMAGE THAN YOUR OPPONENTS";
	public static string _tooltip = "DAMAGE ENEMIES TO EARN POINTS - MOST POINTS AT THE END OF THE GAME WINS!";
	
    public GM_Points() {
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
            return "Points";
        }
    }
    public override string briefName {
        get {
            return "POINT BATTLE";
        }
    }
    public override string briefRules {
        get {
            return _briefRules;
        }
    }
    public override Color color {
        get {
            return new Color(0.0f / 255.0f, 204.0f / 255.0f, 0.0f / 255.0f);
        }
    }
    public override int turnLimit
    {
        get
        {
            // GameOptions offers 5 to 30 turns for this mode, falling back to 10 when no value is
            // stored.
            return Game.options.GetOption<int>(Game.options.TURNS_KEY);
        }
    }
}
