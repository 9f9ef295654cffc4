/*
 * Static gate for the local player's shot. canFire and ShowAimer test the round, the turn, whether
 * the player is alive and the simulator's state. Fire sends the selected weapon with the aimer's
 * power and angle to the server. firedYet is shared state: Fire sets it, and canFire and the fire
 * button read it, so no second shot goes out until other code clears it.
 */
using PlayerIOClient;

public static class Firing {
	
	public static bool canFire() {
		if (Game.initted) if (Game.round != null) if (Game.round.me != null) {
			return Game.round.me.myTurn() && Game.round.me.alive && !Simulator.running && 
				!Game.round.PREGAME_MOVE && !firedYet && Game.round.canShoot;
		}
		return false;
	}

	public static bool ShowAimer() {
		if (Game.initted) if (Game.round != null) if (Game.round.me != null) if (Game.round.me.alive) if (!Simulator.running) if (!Simulator.ranThisTurn) {
			// The aimer also shows during the pregame move phase, when canFire is false.
			return Game.round.me.myTurn() || Game.round.PREGAME_MOVE;
		}

		return false;
	}
	
	public static void Fire() {
		// Clicks during the first 100 scene ticks are ignored.
		if (Game.round.me != null) if (Scene_Game.sceneTimer > 100) {
			FamilyDef fam = WeaponSelector.instance.selFam;
			int index = WeaponSelector.instance.selInd;

			if (canFire() && Game.round.me.hasWeapon(fam.key, index) && Tutorial.CanFire()) {
				Movement.ImFiring();

				Tracers.FiringNew();

				int a = Aimer.instance.POWER;
				int ang = Aimer.instance.ANGLE;

				Aimer.instance.SetLastShot ();

				// Set before sending, so a second click before the server answers is already
				// refused by canFire.
				firedYet = true;

				PIO.gameConn.Send("Fire", Game.round.me.id, fam.key, index, a, ang);

				// Outside range mode, records the fired family and index in the arsenal's
				// ConsumeAtInit fields.
				if (!Game.options.range) {
					Game.round.me.arsenal.ConsumeAtInit_Fam = fam.key;
					Game.round.me.arsenal.ConsumeAtInit_Ind = index;
				}

				Game.round.me.shotLast = fam;

				Tutorial.CompletedStep(4);

				WeaponSelector.instance.hideGrid();
				ItemSelector.instance.Hide();
			}
			
		}
	}

	public static bool firedYet = false;
}
