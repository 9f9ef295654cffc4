/*
 * Drives the on-screen object for one crate each physics tick. A helicopter crate eases down and
 * then hovers with a sine bob; a plain crate drops, bounces and tilts to match the terrain. Both
 * kinds pulse two glow sprites and spin the rotor. Init binds the Crate, and every tick is skipped
 * until it has, because c is null before then. While onGrapplingHook is set, position and rotation
 * are left to other code.
 */
using UnityEngine;

public class CrateMC : kMonoBehaviour {

	public Crate c;
	public bool onGrapplingHook;
	public bool PLAYED_HELI;

	/// <summary>
	/// timer drives the hover bob and the mini-glow sine, overallTimer counts ticks since the crate
	/// appeared and drives the drop, and glowTimer runs the flash cycle.
	/// </summary>
	private int timer;
	private int overallTimer;
	private int glowTimer;

	void Start() {
		// Random starting phases keep several crates from bobbing and flashing in step.
		timer = Game.rand.Next(100);
		overallTimer = 0;
		glowTimer = Game.rand.Next(1000);

		FixedUpdate();
	}

	public void Init(Crate c) {
		this.c = c;
		// Parks the object off screen until the first tick places it.
		transform.position = new Vector3(-100, -100, 0);
		transform.Find ("Crate").Find ("Heli").Find("Heli").SR().enabled = c.heli;
		// PLAYED_HELI keeps a repeated Init from replaying the helicopter sound.
		if (c.heli && !PLAYED_HELI) {
			Audio.Play(Game.audio.crateheli, Vector3.zero, 0.75f, 1f, false);
			PLAYED_HELI = true;
		}

		FixedUpdate();
	}

	void FixedUpdate() {
		if (c != null) {
			timer++;
			overallTimer++;

			if (!onGrapplingHook) {

				// Fall animation
				if (c.heli) {
					// Example: at overallTimer 25 the extra height is EaseOut(5, 0, 0.5); after 50
					// ticks only the ±0.05 bob remains.
					transform.position = new Vector3 (Map.toWorldX (c.x), Map.toWorldY (c.y) + Mathf.Sin (timer / 20f) * 0.05f + (overallTimer < 50 ? KMath.EaseOut(5f, 0f, overallTimer/50f) : 0), 20f);
				}
				else {

					if (overallTimer == 80) {
						Audio.Play (Game.audio.bounce, Vector3.zero, 0.1f, 1f, false);
					}

					// Drops from 8 units up over 80 ticks, then a 20-tick Bump up to 0.2 as the
					// bounce, then rests; tick 90, for example, gives Bump(0, 0.2, 0.5).
					transform.position = new Vector3 (Map.toWorldX(c.x), Map.toWorldY(c.getY()) + (overallTimer <= 80 ? KMath.EaseIn(8f, 0f, overallTimer/80f) : 
					                   overallTimer <= 100 ? KMath.Bump(0f, 0.2f, (overallTimer-80) / 20f) : 0), 20f);
					// Averages the ground angle at x-3, x and x+3 so the crate follows the slope
					// rather than one point of it.
					transform.rotation = GO.Rotation((Map.getAngle (c.x + 3) + Map.getAngle (c.x) + Map.getAngle (c.x - 3)) / 3f);
					transform.Find ("Crate").localPosition = new Vector3 (0, 0.15f, 0);
				}
					
			}

			// Glow animation
			glowTimer++;
			float a;
			// Glow cycle: 20 ticks fading in, 20 fading out, then dark until tick 1000 resets it,
			// so one flash roughly every thousand ticks.
			if (glowTimer <= 20) {
				a = glowTimer / 20f;
			} else if (glowTimer <= 40) {
				a = 1f - (glowTimer - 20f) / 20f;
			} else if (glowTimer <= 1000) {
				a = 0f;
			} else {
				a = 0f;
				glowTimer = 0;
			}
			transform.Find("Crate").Find ("CrateGlow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, a);

			transform.Find ("Crate").Find ("Heli").Find ("Heli").transform.Rotate (new Vector3 (0, 0, 87));

			// Alpha swings between 0 and 0.6.
			transform.Find ("Crate").Find ("CrateMiniGlow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, Mathf.Sin(timer/25f) * 0.3f + 0.3f);

			transform.localScale = new Vector3(0.6f, 0.6f, 1);

		}
	}

}
