/*
 * Shows a glow at a map point that eases from scale 0 up to 0.4 over the first life - 20 physics
 * steps and back to 0 over the last 20, then destroys itself after life steps. For example, with
 * life 100 it grows on steps 1–80 and shrinks on steps 81–100.
 */
using System;
using UnityEngine;
public class Effect_Blackhole : kMonoBehaviour, SpecialEffect
{
	private float X;

	private float Y;

	private int life;

	private int timer;

	public void Init (int i1, int i2, int i3, int i4, uint ui1)
	{
		this.X = Map.toWorldX (i1);
		this.Y = Map.toWorldY (i2);
		this.life = i3;
		base.transform.position = new Vector3 (this.X, this.Y, -0.5f);
		base.transform.Find ("Glow").SetScale (0f);
	}

	private void FixedUpdate ()
	{
		this.timer++;
		if (this.timer <= this.life - 20) {
			base.transform.Find ("Glow").SetScale (KMath.EaseBoth (0f, 0.4f, (float)this.timer / (float)(this.life - 20)));
		} else if (this.timer <= this.life) {
			base.transform.Find ("Glow").SetScale (KMath.EaseBoth (0.4f, 0f, (float)(this.timer - (this.life - 20)) / 20f));
		} else {
			global::UnityEngine.Object.Destroy (base.gameObject);
		}
	}
}
