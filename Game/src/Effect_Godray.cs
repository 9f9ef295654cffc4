/*
 * Shows a pair of beams at a map point, turned by -i3 degrees. They fade in over 80 physics steps,
 * hold for 80, fade out over 80, and are destroyed on step 241. Both beams are drawn at 20% of the
 * current alpha.
 */
using System;
using UnityEngine;
public class Effect_Godray : kMonoBehaviour, SpecialEffect
{
	private float X;

	private float Y;

	private float rad;

	private int timer;

	public void Init (int i1, int i2, int i3, int i4, uint ui1)
	{
		this.X = Map.toWorldX (i1);
		this.Y = Map.toWorldY (i2);
		base.transform.position = new Vector3 (this.X, this.Y, -0.5f);
		base.transform.rotation = GO.Rotation ((float)(i3 * -1));
		this.SetAlpha (0f);
		// Beams at exactly ±30 degrees get a pale yellow back beam. Its zero alpha matches the
		// faded-out start, and FixedUpdate raises it from there.
		if (Mathf.Abs (i3) == 30) {
			base.transform.Find ("BackBeam").SR ().color = new Color (1f, 1f, 0.6f, 0f);
		}
	}

	private void FixedUpdate ()
	{
		this.timer++;
		if (this.timer <= 80) {
			this.SetAlpha (KMath.EaseBoth (0f, 1f, (float)this.timer / 80f));
		} else if (this.timer <= 160) {
			this.SetAlpha (1f);
		} else if (this.timer <= 240) {
			this.SetAlpha (KMath.EaseBoth (1f, 0f, (float)(this.timer - 160) / 80f));
		} else {
			global::UnityEngine.Object.Destroy (base.gameObject);
		}
	}

	private void SetAlpha (float alp)
	{
		base.transform.Find ("LaserBeam").SR ().SetAlpha (0.2f * alp);
		base.transform.Find ("BackBeam").SR ().SetAlpha (0.2f * alp);
	}
}
