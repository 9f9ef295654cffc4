using PlayerIOClient;
using UnityEngine;

/// <summary>
/// A prop standing at one map point: the mission target and the two helicopters. It grows in over
/// 20 ticks, may bob, and when the server says "hit" it pops and leaves the round at once, so
/// counts such as MissionStats' targets follow. Message layout: x, y, two ints from start.
/// </summary>
public abstract class Prop_Point : GameProp
{
	public int x;

	public int y;

	protected float size = 1f;

	/// <summary>
	/// How far it bobs up and down, in map units.
	/// </summary>
	protected float bob;

	private int timer;

	private GameObject pop;

	private AudioClip sound;

	protected Prop_Point(GameObject prefab, GameObject pop, AudioClip sound, Message m, uint start, ref uint nextIndex)
	{
		this.loadFromMessage(m, start, ref nextIndex);
		this.pop = pop;
		this.sound = sound;
		this.gameObject = Spawn.GO(prefab);
		this.FixedUpdate();
	}

	public override void loadFromMessage(Message m, uint start, ref uint nextIndex)
	{
		this.x = m.GetInt(start);
		this.y = m.GetInt(start + 1u);
		nextIndex = start + 2u;
	}

	public override void FixedUpdate()
	{
		this.timer++;
		this.mapPos = new Vector3((float)this.x, this.y + this.bob * Mathf.Sin(this.timer / 15f), 0f);
		this.scaleMult = Vector3.one * this.size * KMath.EaseOut(0f, 1f, Mathf.Min(1f, this.timer / 20f));
		base.FixedUpdate();
	}

	public override void gotMsg(string msg)
	{
		if (msg == "hit")
		{
			Audio.Play(this.sound, Vector3.zero);
			GameObject go = Spawn.GO(this.pop);
			go.transform.position = this.gameObject.transform.position;
			UnityEngine.Object.Destroy(go, go.GetComponent<ParticleSystem>().duration - 0.01f);
			this.Destroy();
			Game.round.currentProps.Remove(this);
		}
	}
}
