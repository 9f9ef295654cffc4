/*
 * Soccer-style mode that, like Points, swaps HP for points and takes its turn limit from the turns
 * option. Before the first turn it spawns one ball and two goals from the static prefabs, which
 * must be assigned first. After that, loadGameData moves the ball to the position the server
 * sends.
 */
using UnityEngine;

public class GM_Shoccer : GameMode {
	
	public static string _key = "sc";
	public static string _briefRules = "SCORE MORE GOALS THAN YOUR OPPONENTS";
	public static string _tooltip = "ITS SOCCER, SHELLSHOCK STYLE!";
	
	public static GameObject ballPrefab;
	public static GameObject goalPrefab;
	
	public GameObject ball;
	public GameObject goalLeft;
	public GameObject goalRight;
	
    public GM_Shoccer() {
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
            return "Shoccer";
        }
    }
    public override string briefName {
        get {
            return "SHOCCER";
        }
    }
    public override string briefRules {
        get {
            return _briefRules;
        }
    }
    public override Color color {
        get {
            return new Color(0.0f / 255.0f, 255.0f / 255.0f, 0.0f / 255.0f);
        }
    }
	public override void preInitTurn() {
		// ball is null only until the first spawn, so the three objects are created once per mode
		// instance.
		if (ball == null) {
			ball = Spawn.GO(ballPrefab, null, 0f, 0f, 0.2f, "SHOCCER_ball");
			goalLeft = Spawn.GO(goalPrefab, null, -100f, 0f, 0.2f, "SHOCCER_goalleft");
			// Init(true) marks the goal placed at x = -100; the one at +100 gets false.
			goalLeft.Comp<SHOCCER_Goal>().Init(true);
			goalRight = Spawn.GO(goalPrefab, null, 100f, 0f, 0.2f, "SHOCCER_goalright");
			goalRight.Comp<SHOCCER_Goal>().Init(false);
		}
	}
    public override void loadGameData(PlayerIOClient.Message m, ref uint next) {
        //ball x, ball y
        float x = m.GetFloat(next++);
        float y = m.GetFloat(next++);
        
        ball.transform.SetXY(Map.toWorldX(x), Map.toWorldY(y));
    }
    public override int turnLimit
    {
        get
        {
            return Game.options.GetOption<int>(Game.options.TURNS_KEY);
        }
    }
}
