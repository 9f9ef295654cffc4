/*
 * Shows a glint at a map point in the ui1 color. Over 20 physics steps it turns from 0 to -170
 * degrees while its scale follows KMath.Bump between 0 and 0.3, and it is destroyed on step 21.
 */
using System;
using UnityEngine;
public class Effect_Glint : kMonoBehaviour, SpecialEffect
{
	private float X;

	private float Y;

	private int timer;

	public void Init (int i1, int i2, int i3, int i4, uint ui1)
	{
		this.X = Map.toWorldX (i1);
		this.Y = Map.toWorldY (i2);
		base.transform.position = new Vector3 (this.X, this.Y, -0.5f);
		base.transform.Find ("Glint").SetScale (0f);
		base.transform.Find ("Glint").SR ().color = Utils.intToColorA (ui1);
	}

	private void FixedUpdate ()
	{
		this.timer++;
		if (this.timer <= 20) {
			base.transform.Find ("Glint").SetGlobalRotation (KMath.Linear (0f, -170f, (float)this.timer / 20f));
			base.transform.Find ("Glint").SetScale (KMath.Bump (0f, 0.3f, (float)this.timer / 20f));
		} else {
			global::UnityEngine.Object.Destroy (base.gameObject);
		}
	}
}
