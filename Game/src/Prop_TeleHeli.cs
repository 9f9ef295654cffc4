using PlayerIOClient;

/// <summary>
/// A helicopter that teleports the tank that shoots it down ("hit"; the replay's Teleport record
/// moves the tank).
/// </summary>
public class Prop_TeleHeli : Prop_Point
{
	public Prop_TeleHeli(Message m, uint start, ref uint nextIndex) : base(Scene_Game.instance.prop_teleHeliPrefab, Scene_Game.instance.teleHeliPop, Game.audio.metalImpact, m, start, ref nextIndex)
	{
		this.bob = 4f;
	}
}
