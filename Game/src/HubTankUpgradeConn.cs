/*
 * Draws a connector between a tank upgrade node and its parent. It is rotated to follow the given
 * direction and tinted from the node's accent colour: halfway to white when the node is owned,
 * half brightness otherwise.
 */
using UnityEngine;

public class HubTankUpgradeConn : kMonoBehaviour
{
	private TankUpgradeDef d;

	private TankUpgradeDef parent;

	private bool has;

	private bool canBuy;

	public void Init(TankUpgradeDef d, TankUpgradeDef parent, Vector3 dir)
	{
		this.d = d;
		this.parent = parent;
		// Atan2 gives the direction's angle in radians from +x. It is converted to degrees and
		// offset by 90 degrees before being applied as the rotation.
		base.transform.rotation = GO.Rotation(Mathf.Atan2(dir.y, dir.x) * 180f / 3.14159274f + 90f);
		this.Refresh();
	}

	public void Refresh()
	{
		this.has = Me.tankUpgrades.has(this.d.nodeKey);
		this.canBuy = ((this.parent == null || Me.tankUpgrades.has(this.parent.nodeKey)) && !this.has);
		base.transform.Find("Back").GetComponent<SpriteRenderer>().color = ((!this.has) ? new Color(this.d.accent.r * 0.5f, this.d.accent.g * 0.5f, this.d.accent.b * 0.5f, 1f) : new Color((1f + this.d.accent.r) / 2f, (1f + this.d.accent.g) / 2f, (1f + this.d.accent.b) / 2f, 1f));
	}
}
