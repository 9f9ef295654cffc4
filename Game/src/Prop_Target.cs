using PlayerIOClient;

/// <summary>
/// A mission target to shoot. Message layout: x, y (ints), then scale (float), as a TargetDef.
/// </summary>
public class Prop_Target : Prop_Point
{
	public Prop_Target(Message m, uint start, ref uint nextIndex) : base(Scene_Game.instance.prop_targetPrefab, Scene_Game.instance.targetPop, Game.audio.targetDestroyed, m, start, ref nextIndex)
	{
	}

	public override void loadFromMessage(Message m, uint start, ref uint nextIndex)
	{
		base.loadFromMessage(m, start, ref nextIndex);
		this.size = m.GetFloat(nextIndex++);
	}
}
