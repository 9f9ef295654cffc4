using PlayerIOClient;
using UnityEngine;

/// <summary>
/// A weapon a destroyed tank dropped, lying at x until a tank picks it up ("WepDropHit");
/// WeaponDropMC hops it there from the tank's column. Message layout: x, tankId (the tank that
/// dropped it), two ints from start.
/// </summary>
public class Prop_WeaponDrop : GameProp
{
	public int x;

	public Tank tank;

	public Prop_WeaponDrop(Message m, uint start, ref uint nextIndex)
	{
		this.loadFromMessage(m, start, ref nextIndex);
		this.Show();
	}

	/// <summary>
	/// The drop a tank leaves as it blows up in the replay (Sim_PlayerExpl).
	/// </summary>
	public Prop_WeaponDrop(int pid, int x, Tank tank)
	{
		this.pid = pid;
		this.x = x;
		this.tank = tank;
		this.Show();
	}

	private void Show()
	{
		this.adjustMe = false;
		this.gameObject = Spawn.GO(Scene_Game.instance.prop_weaponDropPrefab);
		this.gameObject.Comp<WeaponDropMC>().def = this;
	}

	public override void loadFromMessage(Message m, uint start, ref uint nextIndex)
	{
		this.x = m.GetInt(start);
		this.tank = Game.round.getTank(m.GetInt(start + 1u));
		nextIndex = start + 2u;
	}

	/// <summary>
	/// Pickups come as their own message (Hit), not as prop messages.
	/// </summary>
	public override void gotMsg(string msg)
	{
	}

	/// <summary>
	/// "WepDropHit": pid, tankId (ints), famKey (string), wepIndex (int). The drop pops and the
	/// weapon flies to the tank, which gets it if it is the local player's.
	/// </summary>
	public static void Hit(Message m)
	{
		Prop_WeaponDrop d = Game.round.propWithId(m.GetInt(0)) as Prop_WeaponDrop;
		Tank t = Game.round.getTank(m.GetInt(1));
		if (d == null || t == null)
		{
			return;
		}
		GameObject pop = Spawn.GO(Scene_Game.instance.wepDropPop);
		pop.transform.position = d.gameObject.transform.position;
		UnityEngine.Object.Destroy(pop, pop.GetComponent<ParticleSystem>().duration - 0.01f);
		Spawn.GO(Scene_Game.instance.wepDropFlyerPrefab).Comp<WepDropFlyer>().Init(d, t, Content.C_WEP.getWeapon(m.GetString(2), m.GetInt(3)), 60f);
		d.Destroy();
		Game.round.currentProps.Remove(d);
	}
}
