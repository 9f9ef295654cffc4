/*
 * Shrinks a prop to nothing over ten physics ticks with an ease-in curve, then destroys it. When
 * both P1 and P2 children exist, those children shrink instead of the root.
 */
using System;
using UnityEngine;

public class PropFadeOut : MonoBehaviour
{
	private int fadeTimer;

	private Vector3 startScale;

	private void Start()
	{
		if (base.transform.Find("P1") != null && base.transform.Find("P2") != null)
		{
			this.startScale = base.transform.Find("P1").localScale;
		}
		else
		{
			this.startScale = base.transform.localScale;
		}
	}

	private void FixedUpdate()
	{
		this.fadeTimer++;
		if (base.transform.Find("P1") != null && base.transform.Find("P2") != null)
		{
			// Both children start from P1's recorded scale.
			base.transform.Find("P1").localScale = this.startScale * KMath.EaseIn(1f, 0f, (float)this.fadeTimer / 10f);
			base.transform.Find("P2").localScale = this.startScale * KMath.EaseIn(1f, 0f, (float)this.fadeTimer / 10f);
		}
		else
		{
			base.transform.localScale = this.startScale * KMath.EaseIn(1f, 0f, (float)this.fadeTimer / 10f);
		}
		if (this.fadeTimer >= 10)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
