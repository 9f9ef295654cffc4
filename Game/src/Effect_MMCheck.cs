/*
 * Plays a check mark at a map point on a fixed timeline. It stays idle for 10 physics steps. Over
 * steps 11–30 it grows and rotates from 90 to 0 degrees, with sparks and a sound on step 30. Its
 * glow fades from 0.5 to 0 over steps 31–50, and it waits until step 140. It then shrinks to 0.8
 * while fading out and is destroyed on step 161.
 */
using System;
using UnityEngine;
public class Effect_MMCheck : MonoBehaviour, SpecialEffect
{
	private float X;

	private float Y;

	private int timer;

	public void Init (int i1, int i2, int i3, int i4, uint ui1)
	{
		this.X = Map.toWorldX (i1);
		this.Y = Map.toWorldY (i2);
		base.transform.position = new Vector3 (this.X, this.Y, -0.5f);
		base.transform.Find ("Check").SetScale (0f);
	}

	private void FixedUpdate ()
	{
		this.timer++;
		if (this.timer <= 10) {
		} else if (this.timer <= 30) {
			base.transform.Find ("Check").SetScale (KMath.EaseOut (0f, 1f, (float)(this.timer - 10) / 20f));
			base.transform.Find ("Check").SetGlobalRotation (KMath.EaseOut (90f, 0f, (float)(this.timer - 10) / 20f));
			if (this.timer == 30) {
				this.Explode ();
			}
		} else if (this.timer <= 50) {
			base.transform.Find ("Glow").SR ().SetAlpha (KMath.Linear (0.5f, 0f, (float)(this.timer - 30) / 20f));
		} else if (this.timer > 140) {
			if (this.timer <= 160) {
				base.transform.Find ("Check").SetScale (KMath.EaseIn (1f, 0.8f, (float)(this.timer - 140) / 20f));
				base.transform.Find ("Check").SR ().SetAlpha (KMath.EaseIn (1f, 0f, (float)(this.timer - 140) / 20f));
			} else {
				global::UnityEngine.Object.Destroy (base.gameObject);
			}
		}
	}

	private void Explode ()
	{
		// Thirty sparks are emitted at once rather than streamed.
		base.transform.Find ("Sparks").PS ().Emit (30);
		Audio.Play (Game.audio.mmcheck, Vector3.zero);
	}
}
