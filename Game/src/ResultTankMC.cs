using UnityEngine;

public class ResultTankMC : kMonoBehaviour {

	private ResultTank resTank;  //The actual result tank this MC represents
	private float startXOffset;  //The offset from (for instance) the left or right side of the screen when the tank first starts its animation sequence
	private float finalX;  //The final X state of this tank after the animation sequence has completed
	private float finalY;  //The final Y state of this tank after the animation sequence has completed
	private bool flipped;  //Flags whether this tank's colors are flipped (i.e. enemy instead of ally)
	private bool exploded;  //Flags if this tank has exploded
	
private int startHealthPct;  //% to start from with the health bar
	private int tempHealth;  //Current % of health for the health bar
	private int startArmorPct;  //% to start from with the armor bar
	private int tempArmor;  //Current % of armor for the armor bar
	private int endHealthPct;  //% to end on with the health bar
	private int endArmorPct;  //% to end on with the armor bar
	private int startPtPct;  //% to start from with the pt bar
	private int tempPt;  //Current % of pt for the pt bar
	private int endPtPct;  //% to end on with the pt bar
	private int startChPct;  //% to start from with the charge bar
	private int tempCh;  //Current % of charge for the charge bar
	private int endChPct;  //% to end on with the charge bar
	private int startDmgPct;  //% to start from with the dmg number / bar
	private int tempDmg;  //Current % of dmg for the dmg number / bar
	private int endDmgPct;  //% to end on with the dmg number / bar
	public bool done;  //Flags that this MC has finished the end-of-round result tank anim
	public TMPro.TMP_FontAsset boldFont;  //MVP font

	private int timer;  //Current step in the sequence
	private float rX;  //Current X offset of tank
	private float rXVel;  //Current X vel of tank
	private float rXAcc;  //Current X acc of tank
	private float rY;  //Current Y offset of tank
	private float rYVel;  //Current Y vel of tank
	private float rYAcc;  //Current Y acc of tank
	private float rR;  //Current R offset of tank
	private float rRVel;  //Current R vel of tank
	private float rRAcc;  //Current R acc of tank
	private int rXTimer;  //Number of steps since last changing acc for x
	private int rXCap;  //Number of steps to reach before changing acc for x
	private int rYTimer;  //Number of steps since last changing acc for y
	private int rYCap;  //Number of steps to reach before changing acc for y
	private int rRTimer;  //Number of steps since last changing acc for r
	private int rRCap;  //Number of steps to reach before changing acc for r
	private int totalTimer;

	public void Init(int index, ResultTank t, ResultTank me, float X, float Y) {
		resTank = t;  //Set result tank
		finalX = X;  //Set final coords
		finalY = Y;
		
		//Set username
		if (t.usernameOverride != null && t.usernameOverride.Length > 0) {
			transform.Find("Name").GetComponent<TMPro.TextMeshPro>().text = t.usernameOverride;
		} else {
			Player p = Game.getPlayer(t.cuid);
			transform.Find("Name").GetComponent<TMPro.TextMeshPro>().text = p != null ? p.getSteamName() : t.cuid;
		}

		//Set colors
		startXOffset = Camera.main.aspect * -10 - 1;
		if (t == me) {
			//This is the user's tank:  green
			SetColor(Color.green);
		} else if (me != null && t.team == me.team && t.team != 0) {
			//This is a fellow teammate:  blue
			SetColor(new Color(0.3f, 0.6f, 1));
		} else {
			//This is an enemy tank:  red
			SetColor(Color.red);
			
			//If the user is on a team, flip the tank so that it faces opposite of the winning team
			if (t.team != 0) {
				transform.Find("DynamicTank").localScale = new Vector3(-1, 1, 1);
				startXOffset *= -1;
				flipped = true;
			}
		}
		
		//Set initial health and armor darkness (100% starting health, as defined by the CESvr)
		startHealthPct = tempHealth = 100;
		//2 * t.startingArmor / t.hpCap is the exact percent of starting health / armor that the player has at battle start
		//Multiply by 50 because the initial armor bar fraction is 50 (max value)
		startArmorPct = tempArmor = Mathf.RoundToInt(50f * (2 * t.startingArmor) / t.hpCap);
		
		//Set the ending health (based on the tank's hpCap's percentage, as reported by the CESvr)
		endHealthPct = Mathf.RoundToInt(100f * t.hp / (float)t.hpCap);
		
		//Set ending points percentage
		if (Results.mostPoints() <= 0) {
			endPtPct = 0;
		} else {
			// Int multiply happens before the float division. Ex: 30 pts of a best 120 gives 25.
			// Guarded above because mostPoints can be zero, negative or int.MinValue on an empty
			// list.
			endPtPct = Mathf.RoundToInt(100 * t.pts / (float)Results.mostPoints());
		}
		//Set initial pts percentage
		startPtPct = 0;
		
		//Set ending charge percentage
		endChPct = t.pts;
		
		//Set initial charge
		startChPct = 50;
		tempCh = startChPct;
		
		//Clear damage percent text and bar
		transform.Find("Dmg").TMP().text = string.Empty;
		transform.Find("DmgText").gameObject.SetActive(false);
		transform.Find("DmgGlow").SR().SetAlpha(0);
		
		//Set ending damage percentage
		if (Scene_Results.maxDmg <= 0) {
			endDmgPct = 0;
		} else {
			// Ex: 150 dmg of a max 600 gives 25. The guard avoids dividing by a zero max.
			endDmgPct = Mathf.RoundToInt(100 * t.dmg / (float)Scene_Results.maxDmg);
		}
		//Set initial darmage percentage
		startDmgPct = 0;

		//Set appropriate bars to start
		if (Game.options.mode.resultsStyle == "hp") {
			SetBars(startHealthPct, startArmorPct);  //Initialize bars display
		} else if (Game.options.mode.resultsStyle == "pt") {
			SetBars(0, 0);  //Initialize bars display
		} else if (Game.options.mode.resultsStyle == "explode") {
			SetBars(0, 0);  //Initialize bars display
		} else if (Game.options.mode.resultsStyle == "ch") {
			SetBars(0, startChPct);  //Initialize bars display
		}

		// Staggers each tank's start by 5 steps so they slide in one after another; unflipped
		// tanks count from the end of the list, flipped ones from the start. Ex: 4 tanks, index 0
		// unflipped starts at -15 and appears 15 steps after the last one.
		timer = ((flipped ? index : Results.tanks.Count - index - 1) * -5);  //Set initial timer value
		SetShine(0);  //Initialize shine position
	}

	public void OnFrm() {
		if (resTank != null) {

			timer++;  //Increment animation timer

			//Modify reference coords
			if (timer <= 0) {
				//We're just waiting, probably for a different tank's animation to play
				transform.position = new Vector3(-100, -100, 0);  //Put tank ref point off-screen
			} else if (timer <= 100) {
				//Transition tank into position in two coord axes
				transform.position = new Vector3(KMath.EaseBoth(finalX + startXOffset, finalX, timer / 100f), finalY, 0);
				
				//If we're in a team game, rotate the gun so that the gun points the direction of the center of the level
				if (Game.options.team) {
					// Team games swing the gun from straight up/down toward the level centre,
					// steeper the further the tank sits from x = 0.
					transform.Find("DynamicTank").Comp<DynamicTank>().gun.transform.SetGlobalRotation(KMath.EaseBoth(finalX < 0 ? 90 : -90, 4 * Mathf.Abs(finalX) * (finalX < 0 ? 1 : -1), timer / 100f));
				} else {
					transform.Find("DynamicTank").Comp<DynamicTank>().gun.transform.SetGlobalRotation(KMath.EaseBoth(90, -1 * finalX + 10, timer / 100f));
				}
			} else if (timer <= 120) {
				//We're waiting, to emulate the animation from the indicator as the tank earns a result bar
				if (timer == 110) {  //At the first available step of the wait, move the actual health and armor showing bars to where they need to be
					transform.Find("Bars").transform.localPosition = new Vector3(0, 0.7f, 0);
				}
			} else if (timer <= 190) {

				//Emulate our final result tank animation!
				if (Game.options.mode.resultsStyle == "hp") {
					//Decrease armor, then health (only move the armor or health bar by 4% at most, for animation purposes)
					if (tempArmor > resTank.armor) {
						tempArmor -= Mathf.Min(4, tempArmor - resTank.armor);
						transform.Find("Bars").transform.Find("ArmorSparks").GetComponent<ParticleSystem>().Emit(3);
						SetShine(2);
					} else if (tempHealth > endHealthPct) {
						tempHealth -= Mathf.Min(4, tempHealth - endHealthPct);
						transform.Find("Bars").transform.Find("HealthSparks").GetComponent<ParticleSystem>().Emit(3);
						SetShine(1);
					} else {
						transform.Find("Bars").transform.Find("Shine").transform.localPosition = new Vector3(0, -1000, -0.1f);
						SetShine(0);
						// The exploded flag keeps this branch, which repeats every remaining step,
						// from exploding twice.
						if (resTank.armor == 0 && resTank.hp == 0 && !exploded) {
							Explode();
						}
					}
					SetBars(tempHealth, tempArmor);
				} else if (Game.options.mode.resultsStyle == "pt") {
					//Increase points (only move the points bar by 4% at most, for animation purposes)
					if (tempPt < endPtPct) {
						tempPt += Mathf.Min(4, endPtPct - tempPt);
						transform.Find("Bars").transform.Find("ArmorSparks").GetComponent<ParticleSystem>().Emit(3);
						SetShine(2);
					} else {
						transform.Find("Bars").transform.Find("Shine").transform.localPosition = new Vector3(0, -1000, -0.1f);
						SetShine(0);
					}
					SetBars(0, tempPt);
				} else if (Game.options.mode.resultsStyle == "explode") {
					SetBars(0, 0);
					if (!resTank.victor && !exploded) {
						Explode();
					}
				} else if (Game.options.mode.resultsStyle == "ch") {
					//Increase or decrease charge as necessary (only move the armor or health bar by 4% at most, for animation purposes)
					if (tempCh < endChPct) {
						tempCh += Mathf.Min(4, endChPct - tempCh);
						transform.Find("Bars").transform.Find("ArmorSparks").GetComponent<ParticleSystem>().Emit(3);
						SetShine(2);
					} else if (tempCh > endChPct) {
						tempCh -= Mathf.Min(4, tempCh - endChPct);
						transform.Find("Bars").transform.Find("ArmorSparks").GetComponent<ParticleSystem>().Emit(3);
						SetShine(2);
					} else {
						transform.Find("Bars").transform.Find("Shine").transform.localPosition = new Vector3(0, -1000, -0.1f);
						SetShine(0);
					}
					SetBars(0, tempCh);
				}
			} else if (timer <= 280) {

				//Add damage text and damage percent bar
				SetShine(0);
				transform.Find("DmgText").gameObject.SetActive(true);
				int oldTempDmg = tempDmg;
				// Step never overshoots endDmgPct; once reached the increment is 0, so the counter
				// holds for the rest of the window.
				tempDmg += Mathf.Min(4, endDmgPct - tempDmg);
				// Shows the round's max damage scaled by progress. Ex: tempDmg 50 of a 600 max shows 300.
				transform.Find("Dmg").TMP().text = Mathf.RoundToInt(tempDmg / 100f * Scene_Results.maxDmg) + string.Empty;
				transform.Find("Dmg").TMP().fontSize = 1.25f + 1.25f * tempDmg / 100f;
				transform.Find("DmgGlow").SR().SetAlpha(0.2f * tempDmg / 100);
				// From 90% up the glow ramps an extra 0.5 alpha, reaching 0.7 at 100.
				if (tempDmg >= 90) {
					transform.Find("DmgGlow").SR().SetAlpha(0.2f * tempDmg/100 + 0.5f * (tempDmg - 90) / 10f);
				}
				// Only the first damage step starts the count sound, and only for the tank that
				// reaches the maximum.
				if (timer == 191 && endDmgPct == 100) {
					Audio.Play(Game.audio.dmgcount, Vector3.zero, 1, 1, false);
				}
				// Comparing with the previous value fires the burst once, on the step that first
				// reaches 100.
				if (tempDmg == 100 && oldTempDmg < 100) {  //Max num of damage on tank, so play damage max burst particles
					transform.Find("DmgPop").PS().Emit(60);
					transform.Find("DmgFlash").PS().Emit(1);
					Audio.Play(Game.audio.dmgding, Vector3.zero, 1, 1, false);
					if (resTank.mvp) {
						transform.Find("DmgText").TMP().font = boldFont;
						transform.Find("DmgText").TMP().text = "MVP";
						transform.Find("DmgText").TMP().SetAlpha(1);
						transform.Find("DmgText").TMP().SetColorGradient(Color.white, Color.white);
					}
				}
			} else {
				//The animation has ended
				done = true;
			}
		}
	}
	
	public void Explode() {
		exploded = true;
		GameObject o = Spawn.GO(Scene_Results.instance.resultTankExpl, null, transform.position.x, transform.position.y, -1);
		// Destroyed just before the particle duration ends.
		Destroy(o, o.GetComponent<ParticleSystem>().duration - 0.01f);
		SetColor(Color.grey);
		Audio.PlayExplosion(transform.position);
		Camera.main.GetComponent<Shaker>().Shake(2, 1);
	}

	/// <summary>
	/// Runs on the fixed step, separate from the timer advanced by OnFrm.
	/// </summary>
	public void FixedUpdate() {
		totalTimer++;
		
		if (resTank != null && resTank.musicTank) {
			if (Audio.isPlayingTheme()) {
				// Music tank's star wobbles ±5 degrees and pulses in the first half of each
				// 30-step cycle while the theme plays.
				transform.Find("Star").transform.rotation = GO.Rotation(5 * Mathf.Sin((float)totalTimer/10));
				if (totalTimer % 30 < 15) {
					transform.Find("Star").SetScale(KMath.Bump(1, 0.25f, (totalTimer % 30) / 15f));
				}
			} else {
				transform.Find("Star").transform.rotation = GO.Rotation(0);
				transform.Find("Star").SetScale(0.6f);
			}
		}
		
		//Tank shake effect
		rX += rXVel;
		rXVel += rXAcc;
		rXTimer++;
		if (rXTimer >= rXCap) {
			rXTimer = 0;
			rXCap = Random.Range(2, 5);
			// Each axis is a damped spring: acceleration pulls toward 0 against where velocity
			// will carry it in 10 steps, plus small noise, recomputed after a random number of
			// steps.
			rXAcc = -1 * (rX + rXVel * 10) * 0.001f + Random.Range(-0.0001f, 0.0001f);
		}
		rY += rYVel;
		// Unlike x and r, y adds acceleration to position, so rYVel stays 0.
		rY += rYAcc;
		rYTimer++;
		if (rYTimer >= rYCap) {
			rYTimer = 0;
			rYCap = Random.Range(0, 4);
			rYAcc = -1 * (rY + rYVel * 10) * 0.02f + Random.Range(-0.002f, 0.002f);
		}
		rR += rRVel;
		rRVel += rRAcc;
		rRTimer++;
		if (rRTimer >= rRCap) {
			rRTimer = 0;
			rRCap = Random.Range(0, 8);
			rRAcc = -1 * (rR + rRVel * 10) * 0.01f + Random.Range(-0.005f, 0.005f);
		}
		transform.Find("DynamicTank").SetXY(rX, -0.05f + rY);
		transform.Find("DynamicTank").SetGlobalRotation(rR);
	}
	
	//Shows this tank's star if it is the victor of the map
	public void ShowStar() {
		if (resTank.victor) {
			transform.Find("Star").SR().SetAlpha(1);
			if (resTank.musicTank) {
				transform.Find("Star").Find("Note").SR().SetAlpha(1);
			}
		}
	}

	private void SetColor(Color c) {
		transform.Find("DynamicTank").Comp<DynamicTank>().Draw(resTank.partCode, c);
		transform.Find("TankGlow").SR().SetColorExceptAlpha(c);
		// Grey means exploded: glow goes off, flames show, name dims to half alpha.
		transform.Find("TankGlow").SR().enabled = c != Color.gray;
		transform.Find("TankFlames").gameObject.SetActive(c == Color.gray);
		transform.Find("Name").TMP().SetAlpha(c == Color.gray ? 0.5f : 1);
	}

	/// <summary>
	/// Inputs are percentages; armor is stacked on top of health, so the top shadow and armor
	/// sparks sit at green + blue.
	/// </summary>
	private void SetBars(float green, float blue) {
		green = green / 100f;
		blue = blue / 100f;
		transform.Find("Bars").transform.Find("HealthBar").transform.localScale = new Vector3(1, green, 1);
		transform.Find("Bars").transform.Find("ArmorBar").transform.localPosition = new Vector3(0, green, 0);
		transform.Find("Bars").transform.Find("ArmorBar").transform.localScale = new Vector3(1, blue, 1);
		transform.Find("Bars").transform.Find("TopShadow").transform.localPosition = new Vector3(0, green + blue, 0);
		transform.Find("Bars").transform.Find("ArmorSparks").transform.localPosition = new Vector3(0, green + blue, -1f);
		transform.Find("Bars").transform.Find("HealthSparks").transform.localPosition = new Vector3(0, green, -1f);
	}

	private void SetShine(int loc) {
		if (loc == 0) {
			transform.Find("Bars").transform.Find("Shine").transform.localPosition = new Vector3(0, -1000, -0.1f);
		} else if (loc == 1) {
			transform.Find("Bars").transform.Find("Shine").transform.localPosition = new Vector3(0,
				transform.Find("Bars").transform.Find("HealthBar").transform.localPosition.y
				+ transform.Find("Bars").transform.Find("HealthBar").transform.localScale.y, -0.1f);
		} else {
			transform.Find("Bars").transform.Find("Shine").transform.localPosition = new Vector3(0,
				transform.Find("Bars").transform.Find("ArmorBar").transform.localPosition.y
				+ transform.Find("Bars").transform.Find("ArmorBar").transform.localScale.y, -0.1f);
		}
	}

	/// <summary>
	/// pct 0 leaves bars opaque, 1 makes them fully transparent.
	/// </summary>
	public void PhaseOutBar(float pct) {
		Color c = transform.Find("Bars").transform.Find("HealthBar").GetComponent<SpriteRenderer>().color;
		c.a = 1 - pct;
		transform.Find("Bars").transform.Find("HealthBar").GetComponent<SpriteRenderer>().color = c;
		c = transform.Find("Bars").transform.Find("ArmorBar").GetComponent<SpriteRenderer>().color;
		c.a = 1 - pct;
		transform.Find("Bars").transform.Find("ArmorBar").GetComponent<SpriteRenderer>().color = c;
		c = transform.Find("Bars").transform.Find("TopShadow").GetComponent<SpriteRenderer>().color;
		c.a = 1 - pct;
		transform.Find("Bars").transform.Find("TopShadow").GetComponent<SpriteRenderer>().color = c;
	}
}
