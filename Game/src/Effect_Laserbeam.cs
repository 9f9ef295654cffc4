/*
 * Shows a laser at a map point, turned by -i3 degrees. Its width opens over 5 physics steps, holds
 * until step 40, closes over steps 41–50, and the object is destroyed on step 51.
 */
using System;
using UnityEngine;
public class Effect_Laserbeam : kMonoBehaviour, SpecialEffect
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
		// The full width comes from i4 / 20. For example, i4 100 gives a back beam 5 wide and an
		// inner beam 2.5 wide.
		this.rad = (float)i4 / 20f;
		this.SetAlpha (0f);
		base.transform.Find ("BackBeam").GetComponent<SpriteRenderer> ().color = Utils.intToColorA (ui1);
	}

	private void FixedUpdate ()
	{
		this.timer++;
		if (this.timer <= 5) {
			this.SetAlpha (KMath.EaseBoth_Cube (0f, 1f, (float)this.timer / 5f));
		} else if (this.timer <= 40) {
			this.SetAlpha (1f);
		} else if (this.timer <= 50) {
			this.SetAlpha (KMath.EaseBoth_Cube (1f, 0f, (float)(this.timer - 40) / 10f));
		} else {
			global::UnityEngine.Object.Destroy (base.gameObject);
		}
	}

	/// <summary>
	/// Scales both beam widths by scl. The inner beam is always half as wide as the back beam, and
	/// both stay 8 tall.
	/// </summary>
	private void SetAlpha (float scl)
	{
		base.transform.Find ("LaserBeam").transform.SetScale (this.rad * scl * 0.5f, 8f);
		base.transform.Find ("BackBeam").transform.SetScale (this.rad * scl, 8f);
	}
}
