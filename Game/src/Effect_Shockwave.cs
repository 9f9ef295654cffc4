/*
 * Expands a ring at a map point in the ui1 color, growing linearly over i4 physics steps to scale
 * i3 / pixelWid. It fades over the last 10 steps and is destroyed the step after that.
 */
using System;
using UnityEngine;
public class Effect_Shockwave : MonoBehaviour, SpecialEffect
{
	private float X;

	private float Y;

	private int rad;

	private int time;

	private int timer;

	private int pixelWid = 190;

	public void Init (int i1, int i2, int i3, int i4, uint ui1)
	{
		this.X = Map.toWorldX (i1);
		this.Y = Map.toWorldY (i2);
		base.transform.position = new Vector3 (this.X, this.Y, -0.5f);
		this.rad = i3;
		this.time = i4;
		base.transform.Find ("Wave").SetScale (0f);
		base.transform.Find ("Wave").SR ().color = Utils.intToColorA (ui1);
	}

	private void FixedUpdate ()
	{
		this.timer++;
		if (this.timer <= this.time) {
			// For example, i3 380 over 20 steps reaches scale 1 at step 10 and scale 2 at step 20.
			base.transform.Find ("Wave").SetScale (
				(float)(this.rad * this.timer) / (float)this.time / (float)this.pixelWid);
			// The alpha runs from 0.9 down to 0 on the final step. If i4 is 0 or less, the object
			// is destroyed on the first step.
			if (this.time - this.timer < 10) {
				base.transform.Find ("Wave").SR ()
					.SetAlpha ((float)(this.time - this.timer) / 10f);
			}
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
