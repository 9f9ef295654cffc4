/*
 * A round buff pickup placed from x, y and radius in a message. Its back sprite grows and its text
 * fades in over 20 ticks while the back keeps turning. On a got event it plays a sound, spawns a
 * particle burst timed to its duration and removes itself.
 */
using PlayerIOClient;
using System;
using UnityEngine;

public class Prop_Buff : GameProp
{
	public int x;

	public int y;

	public int rad;

	private Vector3 backFinalScale;

	private int timer;

	public Prop_Buff(Message m, uint start, ref uint nextIndex)
	{
		this.loadFromMessage(m, start, ref nextIndex);
		this.gameObject = Spawn.GO(Scene_Game.instance.prop_buffPrefab, null, 0f, 0f, 0f, null);
		this.mapPos = new Vector3((float)this.x, (float)this.y, 0f);
		this.scaleMult = new Vector3(1f, 1f, 1f);
		// A radius of 40 gives the back a final scale of 1. This scale is separate from scaleMult,
		// which stays 1.
		this.backFinalScale = new Vector3((float)this.rad / 40f, (float)this.rad / 40f, 1f);
		// Calling FixedUpdate here places the object at once rather than a tick later, and it also
		// advances timer by one.
		this.FixedUpdate();
	}

	public override void loadFromMessage(Message m, uint start, ref uint nextIndex)
	{
		this.x = m.GetInt(start);
		this.y = m.GetInt(start + 1u);
		this.rad = m.GetInt(start + 2u);
		nextIndex = start + 3u;
	}

	public override void FixedUpdate()
	{
		base.FixedUpdate();
		if (this.gameObject != null)
		{
			this.timer++;
			if (this.timer <= 20)
			{
				this.gameObject.transform.Find("Back").localScale = this.backFinalScale * KMath.EaseOut(0f, 1f, (float)this.timer / 20f);
				this.gameObject.transform.Find("Text").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, (float)this.timer / 20f);
			}
			this.gameObject.transform.Find("Back").Rotate(new Vector3(0f, 0f, 0.5f));
		}
	}

	public override void gotMsg(string msg)
	{
		if (msg == "got")
		{
			Audio.Play(Game.audio.firework, Vector3.zero, 1f, 1f, false);
			GameObject gameObject = Spawn.GO(Scene_Game.instance.buffPop);
			gameObject.transform.position = this.gameObject.transform.position;
			UnityEngine.Object.Destroy(gameObject, gameObject.GetComponent<ParticleSystem>().duration - 0.01f);
			this.Destroy();
		}
	}
}
