/*
 * Animates three nested "Square" children at random per-instance rates. The outer one turns by
 * rotSpd2 each physics step. The middle one's Y scale follows sin(timer / spinSpd) and flips when
 * negative. The inner one turns by rotSpd while its color cycles between white and black.
 */
using System;
using UnityEngine;

public class DiscoPartProj : MonoBehaviour
{
	private float rotSpd;

	private float rotSpd2;

	private float spinSpd;

	private int trand;

	private int timer;

	private void Start ()
	{
		transform.Find("Square").Find("Square").Find("Square").SetRotation((float)UnityEngine.Random.Range(0, 360));
		this.rotSpd = UnityEngine.Random.Range(-10f, 10f);
		this.rotSpd2 = UnityEngine.Random.Range(-10f, 10f);
		this.spinSpd = UnityEngine.Random.Range(3f, 20f);
		this.trand = UnityEngine.Random.Range(0, 10000);
	}

	private void FixedUpdate ()
	{
		this.timer++;
		transform.Find("Square").SetRotation(transform.Find("Square").rotation.eulerAngles.z + this.rotSpd2);
		// One full swing takes 2π × spinSpd steps, about 19 to 126 steps for spinSpd 3 to 20.
		transform.Find("Square").Find("Square").SetScaleY((float)Mathf.Sin((float)this.timer / this.spinSpd));
		transform.Find("Square").Find("Square").Find("Square").SetRotation(transform.Find("Square").Find("Square").Find("Square").rotation.eulerAngles.z + this.rotSpd);
		// trand shifts the phase for each instance; the color cycle lasts about 63 steps.
		transform.Find("Square").Find("Square").Find("Square").SR().color = Color.Lerp(Color.white, Color.black, 0.5f + 0.5f * Mathf.Sin((new float[] {((float)this.trand + (float)this.timer) / 10}[0])));
	}
}
