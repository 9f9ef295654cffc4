/*
 * Abstract base for server-driven map props. Subclasses read their fields from a Message and react
 * to string events. Each physics tick the base places the spawned object and sets its scale, and
 * it offers instant or faded removal.
 */
using PlayerIOClient;
using System;
using UnityEngine;

public abstract class GameProp
{
	public int pid;

	public GameObject gameObject;

	public Vector3 mapPos;

	public Vector3 scaleMult;

	public bool adjustMe = true;

	public abstract void loadFromMessage(Message m, uint start, ref uint nextIndex);

	public abstract void gotMsg(string msg);

	public virtual void FixedUpdate()
	{
		if (this.gameObject != null && this.adjustMe)
		{
			// Map x and y go through the Map world conversions, but z is used as stored.
			this.gameObject.transform.position = new Vector3(Map.toWorldX(this.mapPos.x), Map.toWorldY(this.mapPos.y), this.mapPos.z);
			this.gameObject.transform.localScale = this.scaleMult;
		}
	}

	public void Destroy()
	{
		if (this.gameObject != null)
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public void FadeAndDie()
	{
		if (this.gameObject != null)
		{
			this.gameObject.AddComponent<PropFadeOut>();
		}
	}
}
