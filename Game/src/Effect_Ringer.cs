/*
 * Shows a ui1-tinted front ring and a back ring 5% larger at a map point. Both grow from 0 to i3 /
 * 100 over 10 physics steps while nearly transparent. Over steps 11–30 they ease to 90% of that
 * size while fading out linearly, and the object is destroyed on step 31.
 */
using System;
using UnityEngine;
public class Effect_Ringer : MonoBehaviour, SpecialEffect
{
	private float X;

	private float Y;

	private float rad;

	private int thickness;

	private int timer;

	public void Init (int i1, int i2, int i3, int i4, uint ui1)
	{
		this.X = Map.toWorldX (i1);
		this.Y = Map.toWorldY (i2);
		base.transform.position = new Vector3 (this.X, this.Y, -0.5f);
		// For example, i3 200 gives a front ring of 2 and a back ring of 2.1 at full size,
		// settling to 1.8 and 1.89.
		this.rad = (float)i3 / 100f;
		this.thickness = i4;
		base.transform.Find ("FrontRing").GetComponent<SpriteRenderer> ().color = Utils.intToColorA (ui1);
		base.transform.Find ("FrontRing").SetScale (0f);
		base.transform.Find ("BackRing").SetScale (0f);
		this.SetAlpha (0.05f);
	}

	private void FixedUpdate ()
	{
		this.timer++;
		if (this.timer <= 10) {
			base.transform.Find ("FrontRing").SetScale (KMath.EaseOut (0f, this.rad, (float)this.timer / 10f));
			base.transform.Find ("BackRing").SetScale (1.05f * KMath.EaseOut (0f, this.rad, (float)this.timer / 10f));
			// The zap plays once, at the moment the rings reach full size.
			if (this.timer == 10) {
				Audio.Play (Game.audio.zap, Vector3.zero);
			}
		} else if (this.timer <= 30) {
			base.transform.Find ("FrontRing").SetScale (KMath.EaseOut (this.rad, this.rad * 0.9f, (float)(this.timer - 10) / 20f));
			base.transform.Find ("BackRing").SetScale (1.05f * KMath.EaseOut (this.rad, this.rad * 0.9f, (float)(this.timer - 10) / 20f));
			// The alpha jumps from 0.05 to 0.95 at step 11, then falls linearly to 0 at step 30.
			this.SetAlpha (KMath.Linear (1f, 0f, (float)(this.timer - 10) / 20f));
		} else {
			global::UnityEngine.Object.Destroy (base.gameObject);
		}
	}

	private void SetAlpha (float a)
	{
		base.transform.Find ("FrontRing").SR ().SetAlpha (a);
		base.transform.Find ("BackRing").SR ().SetAlpha (a);
	}
}
