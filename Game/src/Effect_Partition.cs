/*
 * Shows a beam at map x i1 on map y 0, using i2 / 20 as its width. It fades linearly to nothing
 * over 10 physics steps and is destroyed on step 11. The inner laser, tinted by ui1, is 80% as
 * wide as the back beam; for example, i2 40 gives widths of 1.6 and 2.
 */
using System;
using UnityEngine;
public class Effect_Partition : MonoBehaviour, SpecialEffect
{
	private float X;

	private float Y;

	private float rad;

	private int timer;

	public void Init (int i1, int i2, int i3, int i4, uint ui1)
	{
		this.X = Map.toWorldX (i1);
		this.Y = Map.toWorldY (0f);
		base.transform.position = new Vector3 (this.X, this.Y, -0.5f);
		this.rad = (float)i2 / 20f;
		this.SetAlpha (1f);
		base.transform.Find ("LaserBeam").GetComponent<SpriteRenderer> ().color = Utils.intToColorA (ui1);
		base.transform.Find ("LaserBeam").SetScaleX (this.rad * 0.8f);
		base.transform.Find ("BackBeam").SetScaleX (this.rad);
	}

	private void FixedUpdate ()
	{
		this.timer++;
		if (this.timer <= 10) {
			this.SetAlpha (KMath.Linear (1f, 0f, (float)this.timer / 10f));
		} else {
			global::UnityEngine.Object.Destroy (base.gameObject);
		}
	}

	private void SetAlpha (float scl)
	{
		base.transform.Find ("LaserBeam").SR ().SetAlpha (scl);
		base.transform.Find ("BackBeam").SR ().SetAlpha (scl);
	}
}
