/*
 * Shows one simulated explosion. init scales a circle sprite to the blast radius, shakes the
 * camera, spawns and scales the weapon's particle effect, and reads the start and end colors.
 * FixedUpdate then lerps the circle's color over the explosion's lifetime in ticks and destroys
 * the object once that lifetime is passed. ExplDetails is a flag on effect prefabs that asks for
 * rotation matched to the ground.
 */
using UnityEngine;

public class Expl : kMonoBehaviour {

	private int age;
	public Sim_Expl expl;
	public int life;
	public Vector2 pos;
	public Color sClr;
	public Color eClr;
	public static Expl LAST_EXPL;

	void Start() {
		age = 0;
		// Hidden until the first tick after init enables it.
		GetComponent<Renderer>().enabled = false;
	}

	public void init(Sim_Expl e) {
		LAST_EXPL = this;
		
		this.expl = e;
		// Lifetime in ticks, taken from the simulation's start and end ticks.
		life = e.endTick - e.startTick;
		pos = new Vector2((float)e.X, (float)e.Y);
		// The circle scales by radius/50 and the effect by radius/100, so a radius of 100 gives
		// circle scale 2 and effect scale 1.
		transform.localScale = new Vector3(e.rad / 50f, e.rad / 50f, 1);

		Camera.main.GetComponent<Shaker>().Shake(e.shakeIntensity, e.shakeLife);

		transform.GetComponent<SpriteRenderer>().enabled = e.showCircle;

		GameObject effect = Content.C_WEP.getExpl(e.effect);
		if (effect != null) {
			GameObject go = Spawn.GO(effect, null, Map.toWorldX (pos.x), Map.toWorldY (pos.y), 4);
			GameObject.Destroy(go, go.GetComponent<ParticleSystem>().duration - 0.01f);
			go.transform.localScale = new Vector3(e.rad / 100f, e.rad / 100f, e.rad / 100f);

			ParticleSystem[] pss = go.GetComponentsInChildren<ParticleSystem>();
			foreach (var ps in pss) {
				// Child systems' start size and speed get the same radius/100 factor as the
				// effect's transform.
				ps.startSize *= e.rad / 100f;
				ps.startSpeed *= e.rad / 100f;
			}

			ExplDetails ed = go.GetComponent<ExplDetails>();
			if (ed != null) {
				if (ed.normalizeToGround) {
					go.transform.localRotation = GO.Rotation((float)Map.getAngle(pos.x));
				}
			}
		}
		
		sClr = Utils.intToColorA(e.sClr);
		eClr = Utils.intToColorA(e.eClr);
		
		FixedUpdate();
	}

	void FixedUpdate() {
		// Waits until the game is initialised and init has set expl.
		if (Game.initted) if (expl != null) {
			age++;

			GetComponent<Renderer>().enabled = true;
			
			if (expl.showCircle) {
				// age/life runs from 0 to 1; at age 15 of a life of 30 the color is halfway from
				// sClr to eClr.
				GetComponent<SpriteRenderer>().color = Color.Lerp(sClr, eClr, (float)age / (float)life);
			}
			else {
				GetComponent<SpriteRenderer>().enabled = false;
			}
			
			transform.position = new Vector2(Map.toWorldX(pos.x), Map.toWorldY(pos.y));
			
			// Destroyed on the first tick after age passes life.
			if (age > life) {
				GameObject.Destroy(this.gameObject);
			}
		}
	}
}

public class ExplDetails : kMonoBehaviour {

	public bool normalizeToGround;
}
