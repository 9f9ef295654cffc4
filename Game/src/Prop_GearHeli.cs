using PlayerIOClient;

/// <summary>
/// A helicopter carrying gears; shot down ("hit"), it drops them (the replay's Gear records).
/// </summary>
public class Prop_GearHeli : Prop_Point
{
	public Prop_GearHeli(Message m, uint start, ref uint nextIndex) : base(Scene_Game.instance.prop_gearHeliPrefab, Scene_Game.instance.gearHeliPop, Game.audio.metalImpact, m, start, ref nextIndex)
	{
		this.bob = 4f;
	}
}
