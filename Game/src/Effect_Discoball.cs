/*
 * Drops a disco ball from 10 units above a map point and lets it settle on a damped spring 4 units
 * above that point. From step 81 to 150 its glow flashes in random colors, and the object is
 * destroyed on step 151.
 */
using System;
using UnityEngine;
public class Effect_Discoball : kMonoBehaviour, SpecialEffect
{
	private float X;

	private float Y;

	private float yvel = -0.2f;

	private bool soundPlayed = false;

	private int timer;

	public void Init (int i1, int i2, int i3, int i4, uint ui1)
	{
		this.X = Map.toWorldX (i1);
		this.Y = Map.toWorldY (i2) - 0.5f;
		base.transform.position = new Vector3 (this.X, this.Y + 10f, -0.5f);
	}

	private void FixedUpdate ()
	{
		this.timer++;
		base.transform.AddToY (this.yvel);
		this.yvel += -0.006f;
		if (base.transform.position.y < 4f + this.Y) {
			//You should bounce here!
			float num = 4f + this.Y - base.transform.position.y;
			this.yvel += num / 2f;
			this.yvel *= 0.7f;
			if (!this.soundPlayed) {
				this.soundPlayed = true;
				Audio.Play (Game.audio.stretch, Vector3.zero);
			}
		}
		base.transform.SetRotation (Mathf.Sin ((float)this.timer / 20));
		if (this.timer <= 80) {
			//Bounce!
		} else if (this.timer <= 150) {
			//Flash!
			this.transform.Find("Ball").Find("Glow").SR().SetAlpha(1f-Mathf.Abs((this.timer%10-5))/5f);
			if (this.timer % 10 == 0) {
				transform.Find ("Ball").Find ("Glow").SR ().SetColorExceptAlpha( new []{Color.red, Color.cyan, Color.white, Color.green, Color.yellow, Color.magenta} [UnityEngine.Random.Range (0, 6)]);
			}
		} else {
			global::UnityEngine.Object.Destroy (base.gameObject);
		}
		if (this.timer == 80) {
			Audio.Play (Game.audio.disco, Vector3.zero);
		}
	}
}
