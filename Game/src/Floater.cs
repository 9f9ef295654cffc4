/*
 * Floating text popup: SpawnFloater creates one from the prefab, and Init sets the text, the world
 * position, an optional red or green gradient and a random drift. Update then runs a 100-frame
 * script keyed on timer. The script wobbles the text, may flip it, scales it in, fades it from
 * frame 40, moves it with damped drift, and destroys it after frame 100.
 */
using System;
using UnityEngine;

public class Floater : kMonoBehaviour {

	/// <summary>
	/// Alpha of the glow sprite at full visibility; the fade multiplies it down.
	/// </summary>
	private float GLOW_ALPHA = 0.1f;
	private float FINAL_SCALE = 1;
	/// <summary>
	/// Velocity is multiplied by this every frame, so after 10 frames about 0.2 of it remains.
	/// </summary>
	private float FRIC = 0.85f;

	private Vector3 vel;
	private int timer;
	private int rTimer;

	private bool doFlip;
	private bool flipForwards;

	public static void SpawnFloater(string txt, float X, float Y, bool red = false, bool green = false, float initSpeedMult = 1) {
		GameObject floater = Spawn.GO(Scene_Game.instance.floaterPrefab);
		floater.GetComponent<Floater>().Init(txt, X, Y, red, green, initSpeedMult);
	}

	public void Init(string txt, float X, float Y, bool red = false, bool green = false, float initSpeedMult = 1) {
		transform.TMP().text = txt;
		transform.position = new Vector3(Map.toWorldX(X), Map.toWorldY(Y), transform.position.z);

		if (red) {
			TMPro.VertexGradient g = new TMPro.VertexGradient ();
			g.topLeft = new Color (1, 0.5f, 0.5f);
			g.topRight = new Color (1, 0.5f, 0.5f);
			g.bottomLeft = new Color (1, 0, 0);
			g.bottomRight = new Color (1, 0, 0);
			transform.TMP().colorGradient = g;
			transform.Find ("Glow").SR ().color = new Color (1, 0, 0);
		}
		else if (green) {
			TMPro.VertexGradient g = new TMPro.VertexGradient ();
			g.topLeft = new Color (0.5f, 1, 0.5f);
			g.topRight = new Color (0.5f, 1, 0.5f);
			g.bottomLeft = new Color (0, 1, 0);
			g.bottomRight = new Color (0, 1, 0);
			transform.TMP().colorGradient = g;
			transform.Find ("Glow").SR ().color = new Color (0, 1, 0);
		}

		transform.Find ("Glow").SR ().SetAlpha (GLOW_ALPHA);
		
		// x is in -0.5..0.5 and y in 0.4..0.8 before scaling by 0.2 and the multiplier, so y
		// always starts positive.
		vel = new Vector3((float)Game.rand.NextDouble() - 0.5f, (float)Game.rand.NextDouble() * 0.4f + 0.4f, 0);
		vel *= 0.2f * initSpeedMult;
		
		// Random phase so floaters spawned together don't wobble in step.
		rTimer = UnityEngine.Random.Range(0, 1000);
		doFlip = UnityEngine.Random.Range(0, 2) == 0;
		flipForwards = UnityEngine.Random.Range(0, 2) == 0;
	}

	void Update() {
		timer++;

		float a;
		if (timer <= 70) {
			// Wobble amplitude falls linearly from 15 degrees to 0 over 70 frames.
			a = KMath.Linear(15, 0, timer/70f);
		}
		else {
			a = 0;
		}
		transform.SetGlobalRotation(a*Mathf.Cos((timer + rTimer)/5f));

		// The flip, when chosen, rotates on top of the wobble for the first 25 frames, in a random
		// direction.
		if (doFlip) if (timer <= 25) {
			transform.Rotate (new Vector3(0, 0, KMath.EaseOut(0, 360 * (flipForwards ? 1 : -1), timer / 30f)));
		}

		// SCALE SHIFT
		if (timer <= 20) {
			// Grows from half to full scale over the first 20 frames, then holds until frame 40.
			transform.SetScale(KMath.EaseOut(FINAL_SCALE / 2f, FINAL_SCALE, timer/20f));
		}
		else if (timer <= 40) {

		}
		else if (timer <= 100) {
			// Text and glow fade linearly from frame 40 to frame 100; frame 70 gives alpha 0.5.
			transform.TMP().SetAlpha(1 - (timer - 40) / 60f);
			transform.Find("Glow").SR().SetAlpha(GLOW_ALPHA * (1 - (timer - 40) / 60f));
		}
		
		if (timer <= 100) {
			vel.Scale(new Vector3(FRIC, FRIC, FRIC));
			transform.AddToX(vel.x);
			// The fixed 0.005 is added on top of the damped velocity, so y keeps changing after
			// vel has died out.
			transform.AddToY(vel.y + 0.005f); // gravity
		}
		else {
			Destroy (gameObject);
		}
	}

}
