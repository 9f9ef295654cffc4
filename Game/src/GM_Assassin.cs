using UnityEngine;

/// <summary>
/// Assassin: free for all, each tank hunts one other tank, its target; the local player's target
/// carries the target indicator. Per-tank data in Turn: target:int (the target's tank id).
/// </summary>
public class GM_Assassin : GameMode {
	
	public static string _key = "as";
	public static string _briefRules = "TAKE OUT YOUR TARGET";
	public static string _tooltip = "EVERY TANK IS GIVEN A TARGET - DESTROY YOURS BEFORE YOUR HUNTER FINDS YOU!";
	
	public static GameObject targetIndicatorPrefab;
	
	GameObject indicator;
	
    public override string key {
        get {
            return _key;
        }
    }
    public override string name {
        get {
            return "Assassin";
        }
    }
    public override string briefName {
        get {
            return "ASSASSIN";
        }
    }
    public override string briefRules {
        get {
            return _briefRules;
        }
    }
    public override Color color {
        get {
            return new Color(204.0f / 255.0f, 0.0f / 255.0f, 0.0f / 255.0f);
        }
    }
	public override void loadTankData(Tank tank, PlayerIOClient.Message m, ref uint next) {
		tank.ASSASSIN_target = m.GetInt(next++);
	}
	public override void preInitTurn() {
		// The indicator is placed again each turn, as targets change when one dies.
		Object.Destroy(indicator);
	}
	public override void initTurnTankMC(TankMC tankMC) {
		if (Game.round.me != null && tankMC.tank.alive && tankMC.tank.id == Game.round.me.ASSASSIN_target) {
			indicator = Spawn.GO(targetIndicatorPrefab, tankMC.transform, 0f, 0.6f, -0.2f);
		}
	}
}
