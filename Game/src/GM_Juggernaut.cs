using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Juggernaut: one tank, the juggernaut, which the server makes far stronger, against all the
/// others; the server sets the teams. The juggernaut is the tank carrying the "jug" modifier, so
/// the mode reads no data of its own; it gets the arrow above it and the aura effect.
/// </summary>
public class GM_Juggernaut : GameMode {
	
	public static string _key = "jg";
	public static string _briefRules = "TAKE DOWN THE JUGGERNAUT";
	public static string _tooltip = "ONE TANK BECOMES THE MIGHTY JUGGERNAUT - DESTROY IT, OR PROTECT IT AND WIN!";
	
	public static GameObject juggernautIndicatorPrefab;
	public static GameObject juggernautEffectPrefab;
	
	public List<GameObject> marks = new List<GameObject>();
	
    public GM_Juggernaut() {
		allowTeamChoice = false;
    }
    public override string key {
        get {
            return _key;
        }
    }
    public override string name {
        get {
            return "Juggernaut";
        }
    }
    public override string briefName {
        get {
            return "JUGGERNAUT";
        }
    }
    public override string briefRules {
        get {
            return _briefRules;
        }
    }
    public override Color color {
        get {
            return new Color(255.0f / 255.0f, 128.0f / 255.0f, 0.0f / 255.0f);
        }
    }
	public override void preInitTurn() {
		marks.DestroyAndClear();
	}
	public override void initTurnTankMC(TankMC tankMC) {
		if (tankMC.tank.alive && tankMC.tank.hasMod("jug")) {
			marks.Add(Spawn.GO(juggernautIndicatorPrefab, tankMC.transform, 0f, 0.8f, -0.2f));
			marks.Add(Spawn.GO(juggernautEffectPrefab, tankMC.transform, 0f, 0f, 0.1f));
		}
	}
}
