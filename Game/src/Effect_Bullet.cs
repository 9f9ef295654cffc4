/*
 * Draws a tracer from map point (i1, i2) to (i3, i4), with its glow tinted by ui1. It fades out
 * over five physics steps and is destroyed on the sixth.
 */
using System;
using UnityEngine;
public class Effect_Bullet : kMonoBehaviour, SpecialEffect
{
	private float sX;

	private float sY;

	private float eX;

	private float eY;

	private float rad;

	private int timer;

	public void Init (int i1, int i2, int i3, int i4, uint ui1)
	{
		this.sX = Map.toWorldX (i1);
		this.sY = Map.toWorldY (i2);
		this.eX = Map.toWorldX (i3);
		this.eY = Map.toWorldY (i4);
		Vector2 startPoint = new Vector2 (this.sX, this.sY);
		Vector2 endPoint = new Vector2 (this.eX, this.eY);
		// The object sits at the end point and is turned toward the start. Stretching the Y scale
		// by the distance between the points makes both sprites span that length.
		base.transform.position = new Vector3 (this.eX, this.eY, -0.5f);
		base.transform.rotation = GO.Rotation (ExtensionMethods.RotationTo (endPoint, startPoint) + 90f);
		base.transform.Find ("Bullet").SetScaleX (0.2f);
		base.transform.Find ("Bullet").SetScaleY (Vector2.Distance (startPoint, endPoint));
		base.transform.Find ("BulletGlow").SetScaleX (1f);
		base.transform.Find ("BulletGlow").SetScaleY (Vector2.Distance (startPoint, endPoint));
		base.transform.Find ("BulletGlow").SR ().color = Utils.intToColorA (ui1);
		this.SetAlpha (1f);
	}

	private void FixedUpdate ()
	{
		this.timer++;
		if (this.timer <= 5) {
			this.SetAlpha (KMath.EaseBoth (1f, 0f, (float)this.timer / 5f));
		} else {
			global::UnityEngine.Object.Destroy (base.gameObject);
		}
	}

	private void SetAlpha (float a)
	{
		base.transform.Find ("Bullet").SR ().SetAlpha (a);
		// The glow always stays at 30% of the bullet's alpha.
		base.transform.Find ("BulletGlow").SR ().SetAlpha (0.3f * a);
	}
}
