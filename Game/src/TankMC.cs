/*
 * Drives the on-screen object for one tank. initTurn binds a Tank at each turn and refreshes its
 * name, colours, position, collider and mode hooks, and FixedUpdate then moves the shown tank
 * toward the simulated tank.x and refreshes the turn arrow, shield, bars and charge battery on
 * every fixed step. The shown x lags tank.x: it crawls at most 0.015 world units per step, or
 * follows a 160-step arc while jetpacking is set. The mode object in Game.options.mode is called
 * with firstInitTankMC once, initTurnTankMC on every initTurn and updateTankMC on every step.
 */
using System;
using UnityEngine;
using TMPro;

public class TankMC : kMonoBehaviour  {

	public Tank tank;
	private GameObject turnArrow;
	private float turnArrowStartY;
	
	/// <summary>
	/// Set from outside this class; while it is true, FixedUpdate counts jetpackTimer up and clears
	/// the flag once the timer passes 160.
	/// </summary>
	public bool jetpacking;
	public int jetpackTimer;
	public float jetpackStartX;
	public GameObject jetpackEffect;
	/// <summary>
	/// Counted up on every fixed step; while it is 20 or less the battery flashes from white back
	/// to cyan, using red = (20 - n) / 20: n = 0 gives (1,1,1) and n = 20 gives (0,1,1).
	/// </summary>
	public int CHARGE_lastdot;

	/// <summary>
	/// Depth shared by initTurn and by the crawl branch of FixedUpdate, which both write the
	/// transform's z.
	/// </summary>
	float Z = 6;
	/// <summary>
	/// Remembers the alive state from the previous initTurn, so the explosion plays only on the
	/// turn the tank goes from alive to dead.
	/// </summary>
	public bool tankAliveLastTurn = true;
	public bool initted = false;

	public void initTurn(Tank tank) {
		this.tank = tank;
		
		transform.SetZ(Z);
		
		var name = tank.getDispName ();
		// A tank whose display name is "AI" shows no label.
		if (name == "AI") name = string.Empty;
		transform.Find("Username").GetComponent<TextMeshPro>().text = name;
		
		CorrectColor();
		// The initted check keeps a tank that is already dead when first shown from exploding. The
		// explosion plays only once, because tankAliveLastTurn is false on later turns.
		if (initted && !tank.alive && tankAliveLastTurn) {
			Audio.Play (Game.audio.tankExplosion, transform.position);
			tank.explode ();
		}
		tankAliveLastTurn = tank.alive;
		
		transform.Find("DynamicTank").Comp<DynamicTank>().SetGunCenter();
		
		// Places the tank light half a unit below the terrain's global z.
		transform.Find("Light").SetGlobalZ(GameObject.Find("Terrain").transform.position.z - 0.5f);
		
		transform.SetGlobalX(Map.toWorldX(tank.x));
		// The local player's own tank gets no collider, so the hover tooltip and the range-mode
		// drag in the mouse handlers never fire on it.
		transform.Comp<CircleCollider2D>().enabled = tank.plr == null || !tank.plr.isMe();
		
		if (tank.myTurn() && tank.hasMod("emp")) {
			Audio.Play (Game.audio.emp, transform.position);
		}

		// firstInitTankMC runs before the first initTurnTankMC. It never runs again, because
		// initted is set at the end of this method.
		if (!initted) {
			Game.options.mode.firstInitTankMC (this);
		}
		Game.options.mode.initTurnTankMC (this);

		bool kcSwag = tank.plr != null && tank.plr.cuid.Contains ("am000000000000001");
		transform.Find("KCSwag").gameObject.SetActive (kcSwag && tank.alive);
		
		transform.Find ("Bars").Find ("CHARGE_battery").gameObject.SetActive (Game.options.mode.showChargeBattery);
		
		initted = true;
	}

	/// <summary>
	/// Repaints the chassis, light and glow from getColor and applies the dead-tank look.
	/// FixedUpdate calls it whenever the chassis colour no longer matches getColor.
	/// </summary>
	public void CorrectColor() {
		Color targetColor = getColor ();
		
		transform.Find("DynamicTank").Comp<DynamicTank>().Draw (tank.plr != null ? tank.plr.partCode : Content.C_PART.defaultCode, targetColor);
		
		transform.Find("Light").Comp<Light>().color = targetColor;
		transform.Find ("Glow").SR().color = targetColor;
		// Base glow alpha is 0.1. Red (enemy) tanks get a brighter light and a 0.15 glow just
		// below.
		transform.Find ("Glow").SR().SetAlpha (0.1f);
		
		if (targetColor == Color.red) {
			transform.Find ("Light").Comp<Light>().intensity = 3;
			transform.Find ("Glow").SR().SetAlpha (0.15f);
		}
		
		transform.Find ("Fire").gameObject.SetActive (!tank.alive);

		transform.Find ("Username").TMP().SetAlpha (tank.alive ? 1 : 0.5f);
	}
	
	/// <summary>
	/// Caches the arrow's resting y so FixedUpdate can bob it around that value. The light is
	/// enabled only above the lowest quality level.
	/// </summary>
	void Start() {
		turnArrow = transform.Find("TurnArrow").gameObject;
		turnArrowStartY = turnArrow.transform.localPosition.y;
		
		transform.Find("Light").gameObject.SetActive(QualitySettings.GetQualityLevel() > 0);
	}
	
	/// <summary>
	/// Checks run in order: dead is grey, own tank is green, team 0 or any other team is red, and a
	/// teammate is light blue. If Game.round.me is null, the comparison uses Game.me.team.
	/// </summary>
	Color getColor() {
		if (!tank.alive) return new Color(0.5f,0.5f,0.5f);
		if (tank == Game.round.me) return new Color(0f,1f,0f);
		if (tank.team == 0 || tank.team != (Game.round.me != null ? Game.round.me.team : Game.me.team)) return new Color(1f,0f,0f);
		return new Color(0f, 0.8f, 1f);
	}

	/// <summary>
	/// Counts fixed steps while a round and tank exist. It sets the phase of the arrow bob, the
	/// arrow glow cycle and the battery pulse.
	/// </summary>
	int timer;

	Aimer aimer;
	void FixedUpdate() {
		if (Game.round != null && tank != null) {
			timer++;
			
			// Aimer.instance is fetched lazily, because it may not exist yet when this object
			// starts.
			if (aimer == null) { aimer = Aimer.instance; }
			float targetX = Map.toWorldX(tank.x);
			var currX = transform.position.x;
			
			if (jetpacking) {
				jetpackTimer++;
				// On the first jetpack step, records the start x and spawns the jetpack effect as
				// a child, destroyed after 10 seconds.
				if (jetpackTimer == 1) {
					jetpackStartX = currX;
					jetpackEffect = Spawn.GO(Scene_Game.instance.jetpackEffectPrefab, transform, 0, 0, 0.5f);
					Destroy(jetpackEffect,10);
				}
				// A 160-step flight. x eases over the whole span. During steps 1–80 the tank rises
				// 2 units above the start ground and levels its rotation. During steps 81–160 it
				// descends to the ground at the target and rotates to that slope. Example:
				// jetpackTimer 120 gives x progress 0.75 and descent progress (120 - 80) / 80 =
				// 0.5.
				if (jetpackTimer <= 160) {
					jetpackEffect.transform.Find("Smoke").GetComponent<ParticleSystem>().Emit(1);
					jetpackEffect.transform.Find("Sparks").GetComponent<ParticleSystem>().Emit(1);
					
					transform.SetGlobalX(KMath.EaseBoth_Cube(jetpackStartX,targetX, jetpackTimer / 160f));
					if (jetpackTimer <= 80) {
						transform.SetGlobalY(Map.worldY(Map.worldToMapX(jetpackStartX)) + KMath.EaseBoth(0,2,jetpackTimer/80f));
						transform.Find ("DynamicTank").transform.rotation = GO.Rotation(KMath.Linear ((float) Map.getAngle(jetpackStartX),0,jetpackTimer/80f));
					} else {
						transform.SetGlobalY(KMath.EaseBoth(Map.worldY(Map.worldToMapX(jetpackStartX)) + 2, Map.worldY(Map.worldToMapX(targetX)),(jetpackTimer-80)/80f));
						transform.Find ("DynamicTank").transform.rotation = GO.Rotation(KMath.Linear (0,(float) Map.getAngle(tank.x),(jetpackTimer-80)/80f));
					}
					
				} else {
					jetpacking = false;
				}
				
			} else {
				// Without a jetpack the tank crawls at most 0.015 world units per step, so a 0.3
				// unit gap takes 20 steps. The dust faces the direction of travel along the local
				// slope, and the moving sound plays.
				var xChgLmt = 0.015f;
				float newX;
				if (targetX > currX) {
					newX = Mathf.Min(targetX, currX + xChgLmt);
					transform.Find("MoveDust").transform.rotation = Quaternion.Euler(new Vector3((float) Map.getAngle(Map.worldToMapX(currX)),-90,0));
					transform.Find("MoveDust").Find("Smoke").GetComponent<ParticleSystem>().Emit(1);
					Audio.TankMoving ();
				} else if (targetX < currX) {
					newX = Mathf.Max(targetX, currX - xChgLmt);
					transform.Find("MoveDust").transform.rotation = Quaternion.Euler(new Vector3(-1 * (float) Map.getAngle(Map.worldToMapX(currX)),90,0));
					transform.Find("MoveDust").Find("Smoke").GetComponent<ParticleSystem>().Emit(1);
					Audio.TankMoving ();	
				} else {
					newX = targetX;
				}

				// y is snapped to the ground at the new x. The chassis angle averages the slope
				// over five map columns (newMp - 2 to newMp + 2) to smooth out small bumps.
				var newMp = Map.worldToMapX(newX);
				transform.position = new Vector3(newX, Map.worldY(newMp), Z);
				transform.Find ("DynamicTank").transform.rotation = GO.Rotation((
					(float) Map.getAngle(newMp - 2) + 
					(float) Map.getAngle(newMp - 1) + 
					(float) Map.getAngle(newMp) + 
					(float) Map.getAngle(newMp + 1) + 
					(float) Map.getAngle(newMp + 2)) / 5);
			}
			
			transform.Find ("Shield").GetComponent<SpriteRenderer> ().enabled = tank.hasMod ("shield");
			transform.Find ("Shield").GetComponent<ParticleSystem> ().enableEmission = tank.hasMod ("shield");
			transform.Find ("EmpPS").GetComponent<ParticleSystem> ().enableEmission = tank.hasMod ("emp");

			// The arrow shows only on this tank's turn while it is alive. It is red until the tank
			// locks in, then blue, and its glow is hidden once locked in.
			turnArrow.SR().enabled = tank.myTurn() && tank.alive;
			turnArrow.SR().color = tank.lockedIn ? new Color (0.2f, 0.6f, 1f) : new Color (1f, 0.2f, 0.2f);

			turnArrow.transform.Find("TurnArrowGlow").GetComponent<Renderer>().enabled = tank.myTurn() && tank.alive && !tank.lockedIn;
			// Bobs the arrow above its cached resting y with KMath.Bump over a 60-step cycle.
			turnArrow.transform.localPosition = new Vector3(turnArrow.transform.localPosition.x, turnArrowStartY + KMath.Bump(0,0.1f, (timer % 60)/ 60f), turnArrow.transform.localPosition.z);
			
			
			turnArrow.transform.Find ("Bounty").gameObject.SetActive (tank.hasMod ("bounty"));
			turnArrow.transform.Find ("Bounty").Find ("Gear").transform.Rotate(new Vector3(0,0,-2));

			// The locked-weapon icon fades out by 0.05 per step while the simulator is running or
			// has run this turn. Otherwise it fades back in up to 0.5 alpha, which takes 10 steps
			// from zero.
			if (Simulator.running || Simulator.ranThisTurn) {
				if (turnArrow.transform.Find ("LockedWep").SR().color.a > 0) {
					turnArrow.transform.Find ("LockedWep").SR().SetAlpha (turnArrow.transform.Find ("LockedWep").SR().color.a - 0.05f);
				}
			} else {
				if (turnArrow.transform.Find ("LockedWep").SR().color.a < 0.5f) {
					turnArrow.transform.Find ("LockedWep").SR().SetAlpha (turnArrow.transform.Find ("LockedWep").SR().color.a + 0.05f);
				}
			}
			
			if (transform.Find("DynamicTank").Comp<DynamicTank>().chassis.SR().color != getColor()) {
				CorrectColor ();
			}
			
			// The own tank's gun follows the local aimer live. In range mode other tanks point at
			// a fixed 135, and otherwise the gun uses the tank's turretAngle. An angle a becomes
			// rotation 90 - a.
			if (tank == Game.round.me) {
				transform.Find("DynamicTank").Comp<DynamicTank>().gun.transform.rotation = GO.Rotation(-1 * aimer.ANGLE + 90);
			} else if (Game.options.range) {
				transform.Find("DynamicTank").Comp<DynamicTank>().gun.transform.rotation = GO.Rotation(135);
			} else {
				transform.Find("DynamicTank").Comp<DynamicTank>().gun.transform.rotation = GO.Rotation(-1 * tank.turretAngle + 90);
			}
			
			if (Game.options.mode.useHP) {
				transform.Find ("Bars").Find ("HealthBar").SR().enabled = true;
				transform.Find ("Bars").Find ("ArmorBar").SR().enabled = true;
				// The x scale is hp / hpCap, capped at 100, times the bar's current y scale, so
				// the height is kept. Example: hp 50 of 100 with y scale 0.2 gives x 0.1.
				transform.Find ("Bars").Find ("HealthBar").transform.localScale = new Vector3(Mathf.Min (100, tank.hp / (float) tank.hpCap), 1, 1) * transform.Find ("Bars").Find ("HealthBar").transform.localScale.y;
				transform.Find ("Bars").Find ("HealthBar").GetComponent<SpriteRenderer>().color = new Color (0f, 1f, 0f);
				transform.Find ("Bars").Find ("ArmorBar").transform.localScale = new Vector3(Mathf.Min (100, tank.armor / (float) tank.armorCap), 1, 1) * transform.Find ("Bars").Find ("ArmorBar").transform.localScale.y;
				transform.Find ("Bars").Find ("ArmorBar").GetComponent<SpriteRenderer>().color = new Color (0f, 0.5f, 1f);
			} else {
				transform.Find ("Bars").Find ("HealthBar").SR().enabled = false;
				transform.Find ("Bars").Find ("ArmorBar").SR().enabled = false;
			}

			transform.Find ("Pts").TMP().text = tank.pts + " pts";
			transform.Find ("Pts").gameObject.SetActive (Game.options.mode.usePts && !Game.options.team);

			// The arrow glow runs a 500-step cycle: steps 0–19 fade in (step 10 gives alpha 0.5),
			// steps 20–39 fade out, and the rest pulse as 0.1 ± 0.1 on a sine.
			if (timer % 500 < 20) {
				turnArrow.transform.Find("TurnArrowGlow").GetComponent<SpriteRenderer>().color = new Color(1,1,1, (timer % 500) / 20f);
			} else if (timer % 500 < 40) {
				turnArrow.transform.Find("TurnArrowGlow").GetComponent<SpriteRenderer>().color = new Color(1,1,1, 1 - (timer % 500 - 20f) / 20f);
			} else {
				turnArrow.transform.Find("TurnArrowGlow").GetComponent<SpriteRenderer>().color = new Color(1,1,1, 0.1f + Mathf.Sin(timer / 20f) * 0.1f);
			}
			
			// The charge fraction is clamped to 0–1 before it drives the bar width and the rounded
			// percent text. Below 0.8 the bar is cyan. At 0.8 and above its red channel pulses.
			var pct = Mathf.Max (0, Mathf.Min (1, tank.CHARGE_pct));
			transform.Find ("Bars").Find ("CHARGE_battery").Find ("Bar").SetScaleX (pct);
			transform.Find("Bars").Find("CHARGE_battery").Find("Pct").TMP().text = Mathf.RoundToInt(pct*100) + "%";
			transform.Find ("Bars").Find ("CHARGE_battery").Find ("Bar").SR().color = pct < 0.8 ? Color.cyan : new Color (0.5f + 0.5f * Mathf.Sin (timer*0.5f),1,1);
			
			CHARGE_lastdot++;
			// During the first 20 steps after CHARGE_lastdot is reset, this flash overrides the
			// bar colour set just above, and the battery glow fades from 0.75.
			if (CHARGE_lastdot <= 20) {
				transform.Find ("Bars").Find ("CHARGE_battery").Find ("Bar").SR().color = new Color((20-CHARGE_lastdot)/20f,1,1);
				transform.Find ("Bars").Find ("CHARGE_battery").SR().SetColorExceptAlpha(new Color((20-CHARGE_lastdot)/20f,1,1));
				transform.Find ("Bars").Find ("CHARGE_battery").Find ("Glow").SR().SetAlpha(0.75f*(20-CHARGE_lastdot)/20f);
			}

			Game.options.mode.updateTankMC(this);
		}
	}

	/// <summary>
	/// Every frame, keeps the debris collider at ten times the tank's world position.
	/// </summary>
	void Update() {
		transform.Find ("DebrisCollider").transform.position = transform.position * 10;
	}
	
	/// <summary>
	/// Sets the locked-weapon icon and tint, or clears the sprite when nothing is locked. Alpha
	/// starts at 0 so that FixedUpdate fades the icon in while the simulator is idle.
	/// </summary>
	public void UpdateLockedWep () {
		if (tank == null || tank.lockedWep == null) {
			transform.Find ("TurnArrow").transform.Find ("LockedWep").SR ().sprite = null;
		} else {
			transform.Find ("TurnArrow").transform.Find ("LockedWep").SR ().sprite = tank.lockedWep.getIcon();
			transform.Find ("TurnArrow").transform.Find ("LockedWep").SR ().color = tank.lockedWep.fam.accent.Lighten(3);
		}
		
		transform.Find ("TurnArrow").transform.Find ("LockedWep").SR ().SetAlpha (0);
	}
	
	/// <summary>
	/// Plays one effect at the old spot, jumps x to tank.x and plays a second effect on the ground
	/// there. The y left here is replaced by the crawl branch of FixedUpdate, which puts the tank
	/// on the ground at its x.
	/// </summary>
	public void Teleport() {
		var fx = Spawn.GO (Scene_Game.instance.teleportEffectPrefab, null, transform.position.x, transform.position.y, -0.5f);
		Destroy(fx,4);
		transform.SetGlobalX(Map.toWorldX (tank.x));
		
		fx = Spawn.GO (Scene_Game.instance.teleportEffectPrefab, null, transform.position.x, Map.worldY(Map.worldToMapX (transform.position.x)), -0.5f);
		Destroy(fx,4);
		Audio.Play (Game.audio.teleport, transform.position);
	}
	
	void OnMouseEnter() {
		if (tank.plr == null || !tank.plr.isMe ()) {
			TankTooltip.Show (tank);
		}
	}
	
	void OnMouseExit() {
		TankTooltip.Hide();
	}
	
	void OnMouseDown() {
		// In range mode, pressing on another tank that is AI starts dragging it, and Scene_Game
		// records which tank id is held.
		if (Game.options.range && !tank.isMe () && tank.AI) {
			Scene_Game.draggingAI = true;
			Scene_Game.draggingAIID = tank.id;
		}
	}
}
