/*
 * Shows a blade sprite at a map point, turned by -i3 degrees and tinted by ui1. It grows to length
 * i4 / 200 over 5 physics steps, holds until step 50, shrinks back over steps 51–100, and is
 * destroyed on step 101.
 */
using System;
using UnityEngine;
public class Effect_Shank : kMonoBehaviour, SpecialEffect
{
	private float X;

	private float Y;

	private float len;

	private int timer;

	public void Init (int i1, int i2, int i3, int i4, uint ui1)
	{
		this.X = Map.toWorldX (i1);
		this.Y = Map.toWorldY (i2);
		base.transform.position = new Vector3 (this.X, this.Y, -0.5f);
		base.transform.rotation = GO.Rotation ((float)(i3 * -1));
		this.len = (float)i4 / 200f;
		base.transform.Find ("Shank").GetComponent<SpriteRenderer> ().color = Utils.intToColorA (ui1);
		base.transform.Find ("Shank").SetScaleX (0f);
		base.transform.Find ("Shank").SetScaleY (0f);
	}

	private void FixedUpdate ()
	{
		this.timer++;
		if (this.timer <= 5) {
			// The X scale is always half the Y scale. For example, i4 400 gives a length of 2 and
			// a width of 1.
			base.transform.Find ("Shank").SetScaleX (KMath.EaseBoth_Cube (0f, this.len, (float)this.timer / 5f) * 0.5f);
			base.transform.Find ("Shank").SetScaleY (KMath.EaseBoth_Cube (0f, this.len, (float)this.timer / 5f));
		} else if (this.timer > 50) {
			if (this.timer <= 100) {
				base.transform.Find ("Shank").SetScaleX (KMath.EaseOut (this.len, 0f, (float)(this.timer - 50) / 50f) * 0.5f);
				base.transform.Find ("Shank").SetScaleY (KMath.EaseOut (this.len, 0f, (float)(this.timer - 50) / 50f));
			} else {
				global::UnityEngine.Object.Destroy (base.gameObject);
			}
		}
	}
}
