/*
 * Places a dust effect at a map point, tilts it to the ground angle at map x i1, and destroys it
 * just before the DustLeft particle system's duration runs out.
 */
using System;
using UnityEngine;
public class Effect_Bounce : MonoBehaviour, SpecialEffect
{
	private float X;

	private float Y;

	public void Init (int i1, int i2, int i3, int i4, uint ui1)
	{
		this.X = Map.toWorldX (i1);
		this.Y = Map.toWorldY (i2);
		base.transform.position = new Vector3 (this.X, this.Y, -0.5f);
		base.transform.rotation = GO.Rotation ((float)Map.getAngle ((float)i1));
		global::UnityEngine.Object.Destroy (base.gameObject, base.transform.Find ("DustLeft").Comp<ParticleSystem> ().duration - 0.01f);
	}
}
