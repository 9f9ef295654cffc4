/*
 * Places a cloud at map x i1 near the top of the camera view, at height -5 + 2 × orthographicSize.
 * It eases down 2 units over 50 physics steps, holds until step 200, eases back up over 50 steps,
 * and is destroyed on step 251. For example, an orthographic size of 5 gives a resting height of
 * 5.
 */
using System;
using UnityEngine;
public class Effect_Raincloud : MonoBehaviour, SpecialEffect
{
	private float X;

	private float Y;

	private int timer;

	public void Init (int i1, int i2, int i3, int i4, uint ui1)
	{
		this.X = Map.toWorldX (i1);
		this.Y = -5f + Camera.main.orthographicSize * 2f;
		base.transform.position = new Vector3 (this.X, this.Y + 2f, -0.5f);
	}

	private void FixedUpdate ()
	{
		this.timer++;
		if (this.timer <= 50) {
			base.transform.SetGlobalY (KMath.EaseOut (this.Y + 2f, this.Y, (float)this.timer / 50f));
		} else if (this.timer <= 200) {
			base.transform.SetGlobalY (this.Y);
		} else if (this.timer <= 250) {
			base.transform.SetGlobalY (KMath.EaseIn (this.Y, this.Y + 2f, (float)(this.timer - 200) / 50f));
		} else {
			global::UnityEngine.Object.Destroy (base.gameObject);
		}
	}
}
