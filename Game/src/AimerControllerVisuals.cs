/*
 * Drives the fading and wobble of the aim-angle indicator from a few counters. AxisIsActive moves
 * angleAmt (kept in 0..10) and angleTilt (kept in -5..5) by one unit per call, and Ticked zeroes a
 * per-side step counter. FixedUpdate turns these values into sprite alpha, text alpha and short
 * rotation kicks. The static instance is set in Start, so other code can reach it only after that.
 */
using UnityEngine;

public class AimerControllerVisuals : MonoBehaviour
{
	private void Start()
	{
		AimerControllerVisuals.instance = this;
	}

	private void FixedUpdate()
	{
		this.UpdateAngle();
		this.UpdatePower();
	}

	private void UpdateAngle()
	{
		// The first factor is driven by angleAmt/10 (0..1). The second uses only leftward tilt,
		// clamped to -5..0 and mapped to 0..1, so a rightward tilt leaves the left sprite at its
		// 0.1-end value.
		transform.Find("Angle").Find("Left").Find("Sprite").SR().SetAlpha(KMath.Linear(0f, 1f, (float)this.angleAmt / 10f) * KMath.Linear(0.1f, 1f, (float)Mathf.Clamp(this.angleTilt, -5, 0) / -5f));
		transform.Find("Angle").Find("Right").Find("Sprite").SR().SetAlpha(KMath.Linear(0f, 1f, (float)this.angleAmt / 10f) * KMath.Linear(0.1f, 1f, (float)Mathf.Clamp(this.angleTilt, 0, 5) / 5f));
		transform.Find("Angle").Find("Text").Find("Text")
			.TMP()
			.SetAlpha(KMath.Linear(0f, 0.5f, (float)this.angleAmt / 10f));
		// Text rotation is reset every step and then overridden below while a tick kick runs; if
		// both kicks overlap, the right one wins because it is written last.
		transform.Find("Angle").Find("Text").SetRotation(0f);
		bool angleFlag = false;
		transform.Find("Angle").Find("Text").Find("Text")
			.TMP()
			.text = Aimer.instance.getDispAngle(ref angleFlag) + string.Empty;
		this.sinceLastLTick++;
		// sinceLastLTick counts FixedUpdate steps since Ticked(true, false). For the first five
		// steps the rotation comes from KMath.Linear(3, 0, t), and after that it is 0. Both
		// counters start at 1000, so nothing moves before the first tick.
		transform.Find("Angle").Find("Left").SetRotation((this.sinceLastLTick >= 5) ? 0f : KMath.Linear(3f, 0f, (float)this.sinceLastLTick / 5f));
		if (this.sinceLastLTick < 5)
		{
			transform.Find("Angle").Find("Text").SetRotation(KMath.Linear(1f, 0f, (float)this.sinceLastLTick / 5f));
		}
		this.sinceLastRTick++;
		transform.Find("Angle").Find("Right").SetRotation((this.sinceLastRTick >= 5) ? 0f : KMath.Linear(-3f, 0f, (float)this.sinceLastRTick / 5f));
		if (this.sinceLastRTick < 5)
		{
			transform.Find("Angle").Find("Text").SetRotation(KMath.Linear(-1f, 0f, (float)this.sinceLastRTick / 5f));
		}
	}

	private void UpdatePower()
	{
	}

	public void AxisIsActive(bool angle, bool active, float axis)
	{
		if (angle)
		{
			if (active)
			{
				this.angleAmt++;
				this.angleTilt += ((axis <= 0f) ? ((axis < 0f) ? -1 : 0) : 1);
				this.angleTilt = Mathf.Clamp(this.angleTilt, -5, 5);
			}
			else
			{
				this.angleAmt--;
				// On release the tilt steps one unit back toward 0; a tilt of -3 needs three
				// inactive calls to reach 0.
				this.angleTilt += ((this.angleTilt <= 0) ? ((this.angleTilt < 0) ? 1 : 0) : -1);
			}
		}
		// This clamp runs even when angle is false, so angleAmt always stays within 0..10.
		this.angleAmt = Mathf.Clamp(this.angleAmt, 0, 10);
	}

	public void Ticked(bool angle, bool right)
	{
		if (angle)
		{
			if (right)
			{
				this.sinceLastRTick = 0;
			}
			else
			{
				this.sinceLastLTick = 0;
			}
		}
	}

	public static AimerControllerVisuals instance;

	private int angleAmt;

	private int angleTilt;

	public int sinceLastRTick = 1000;

	public int sinceLastLTick = 1000;
}
