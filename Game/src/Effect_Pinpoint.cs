/*
 * Shows a crosshair at a map point in the ui1 color that spins by -10 degrees each physics step.
 * Its scale and alpha ease in over the first 10 steps, hold until step 40, and ease out over steps
 * 41–50. The object is destroyed on step 51.
 */
using System;
using UnityEngine;
public class Effect_Pinpoint : kMonoBehaviour, SpecialEffect
{
	private float X;

	private float Y;

	private int timer;

	public void Init (int i1, int i2, int i3, int i4, uint ui1)
	{
		this.X = Map.toWorldX (i1);
		this.Y = Map.toWorldY (i2);
		base.transform.position = new Vector3 (this.X, this.Y, -0.5f);
		base.transform.Find ("Crosshair").SetScale (0f);
		base.transform.Find ("Crosshair").SR ().color = Utils.intToColorA (ui1);
	}

	private void FixedUpdate ()
	{
		this.timer++;
		// The rotation is set from the timer each step rather than added to, so it never drifts.
		base.transform.Find ("Crosshair").SetGlobalRotation ((float)(this.timer * -10));
		if (this.timer <= 10) {
			base.transform.Find ("Crosshair").SetScale (KMath.EaseOut (0f, 1f, (float)this.timer / 10f));
			base.transform.Find ("Crosshair").SR ().SetAlpha (KMath.EaseOut (0f, 1f, (float)this.timer / 10f));
		} else if (this.timer > 40) {
			if (this.timer <= 50) {
				base.transform.Find ("Crosshair").SetScale (KMath.EaseIn (1f, 0f, (float)(this.timer - 40) / 10f));
				base.transform.Find ("Crosshair").SR ().SetAlpha (KMath.EaseIn (1f, 0f, (float)(this.timer - 40) / 10f));
			} else {
				global::UnityEngine.Object.Destroy (base.gameObject);
			}
		}
	}
}
