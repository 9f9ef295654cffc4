/*
 * A bumper bar read from four message ints: position, length and rotation. It grows from zero to
 * full size over 20 ticks and flashes its glow when the server reports a hit.
 */
using PlayerIOClient;
using UnityEngine;

public class Prop_Bumper : GameProp
{
	public int x;

	public int y;

	public int len;

	public int rot;

	public Vector3 finalScale;

	private int timer;

	/// <summary>
	/// Starting above 20 leaves the glow untouched until a hit resets it to 0. The glow then fades
	/// to zero alpha over 20 ticks.
	/// </summary>
	private int glowTimer = 100;

	public Prop_Bumper(Message m, uint start, ref uint nextIndex)
	{
		this.loadFromMessage(m, start, ref nextIndex);
		this.gameObject = Spawn.GO(Scene_Game.instance.prop_bumperPrefab, null, 0f, 0f, 0f, null);
		this.mapPos = new Vector3((float)this.x, (float)this.y, 0f);
		// A length of 190 gives a y scale of 1. scaleMult starts at zero so the bar grows in from
		// nothing.
		this.finalScale = new Vector3(1f, (float)this.len / 190f, 1f);
		this.scaleMult = new Vector3(0f, 0f, 1f);
		this.gameObject.transform.rotation = GO.Rotation((float)this.rot);
		this.FixedUpdate();
	}

	public override void loadFromMessage(Message m, uint start, ref uint nextIndex)
	{
		this.x = m.GetInt(start);
		this.y = m.GetInt(start + 1u);
		this.len = m.GetInt(start + 2u);
		this.rot = m.GetInt(start + 3u);
		nextIndex = start + 4u;
	}

	public override void FixedUpdate()
	{
		base.FixedUpdate();
		if (this.gameObject != null)
		{
			this.glowTimer++;
			this.timer++;
			if (this.glowTimer <= 20)
			{
				this.gameObject.transform.Find("Glow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f - (float)this.glowTimer / 20f);
			}
			if (this.timer <= 20)
			{
				this.scaleMult = this.finalScale * KMath.EaseOut(0f, 1f, (float)this.timer / 20f);
			}
		}
	}

	public override void gotMsg(string msg)
	{
		if (msg == "hit")
		{
			this.glowTimer = 0;
			Audio.Play(Game.audio.bumper, Vector3.zero, 1f, 1f, false);
		}
	}
}
