/*
 * Game mode in which damage moves battery charge instead of lowering HP. The constructor switches
 * the base flags from HP to charge. processDamage drains the victim and spawns flyers that carry
 * the drained amount, each given both tanks and RemoveFlyer as its callback. The flyers list lets
 * preInitTurn reset every flyer's val and lets InitRound clear them all at a new round.
 */
using UnityEngine;
using System.Collections.Generic;

public class GM_Charge : GameMode {
	
	public static string _key = "ch";
	public static string _briefRules = "FIRST TO CHARGE TO 100% WINS";
	public static string _tooltip = "DAMAGE ENEMIES TO DRAIN THEIR BATTERY CHARGE AND FILL YOURS - FIRST TO 100% CAPACITY WINS!";
	
	/// <summary>
	/// Holds each spawned flyer until RemoveFlyer or InitRound takes it out.
	/// </summary>
	public List<GameObject> flyers = new List<GameObject>();
	
    public GM_Charge() {
        useHP = false;
        useCharge = true;
		resultsStyle = "ch";
		showChargeBattery = true;
    }
    public override string key {
        get {
            return _key;
        }
    }
    public override string name {
        get {
            return "Charge";
        }
    }
    public override string briefName {
        get {
            return "CHARGE";
        }
    }
    public override string briefRules {
        get {
            return _briefRules;
        }
    }
    public override Color color {
        get {
            return new Color(0.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f);
        }
    }
	public override void InitRound() {
		flyers.DestroyAndClear();
	}
	public override void loadTankData(Tank tank, PlayerIOClient.Message m, ref uint next) {
		// Reads one int and advances next, so the caller stays in step with the other per-tank
		// fields.
		tank.CHARGE_charge = m.GetInt(next++);
		tank.CHARGE_displaycharge = tank.CHARGE_charge;
	}
	public override void preInitTurn() {
		foreach (GameObject flyer in flyers) {
			flyer.Comp<CHARGE_Flyer>().val = 0;
		}
	}
	public override void processDamage(Tank sender, Tank receiver, int dmgDealt) {
		if (sender == receiver) {
			//lose half the dmg taken
			sender.CHARGE_charge = System.Math.Max(0, sender.CHARGE_charge - (dmgDealt / 2));
			sender.CHARGE_displaycharge = sender.CHARGE_charge;
		} else {
			receiver.CHARGE_charge = System.Math.Max(0, receiver.CHARGE_charge - dmgDealt);
			receiver.CHARGE_displaycharge = receiver.CHARGE_charge;
			
			// Splits dmgDealt into chunks of 2 to 4 (the int Random.Range excludes 5), with the
			// last chunk trimmed to what remains; 9 may become 4, 3, 2. The do-while runs at least
			// once, so 0 damage still spawns one flyer of 0. The sender's charge is not changed
			// here.
			int created = 0;
			do {
				int dmgRemaining = dmgDealt - created;
				int amt = System.Math.Min(dmgRemaining, Random.Range(2, 5));
				GameObject flyer = Spawn.GO(Scene_Game.instance.CHARGE_FlyerPrefab, null, -100f, -100f, 0f, null);
				flyer.Comp<CHARGE_Flyer>().Init(receiver, sender, amt, RemoveFlyer);
				flyers.Add(flyer);
				created += amt;
			} while (created < dmgDealt);
		}
	}
	public void RemoveFlyer(GameObject flyer) {
		if (flyers.Contains(flyer)) {
			flyers.Remove(flyer);
		}
		Object.Destroy(flyer);
	}
}
