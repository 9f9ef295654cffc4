/*
 * Implements a clickable tank upgrade node. Refresh reads ownership from the player's upgrade
 * record. A node can be bought only if it has no parent or its parent is owned, it is not itself
 * owned, and at least one point is available. FixedUpdate pulses and spins buyable nodes and fades
 * a hover highlight in and out. Mouse and gamepad hover report to the tank hub screen through
 * shared handlers. Clicking a buyable node plays sounds, spawns a particle pop and requests the
 * purchase.
 */
using System;
using UnityEngine;

public class HubTankUpgradeSquare : kMonoBehaviour
{
	public TankUpgradeDef d;

	private TankUpgradeDef parent;

	public GameObject popPrefab;

	private bool has;

	private bool canBuy;

	private int timer;

	private float hoverPct;

	private bool hover;

	private void Start()
	{
		GamePadPOI.Add(base.gameObject, new Action(this.OnMouseDown), null, new Action(this.Hover), null, new Action(this.DeHover));
	}

	public void Init(TankUpgradeDef d, TankUpgradeDef parent)
	{
		this.d = d;
		this.parent = parent;
		this.Refresh();
	}

	public void Refresh()
	{
		this.has = Me.tankUpgrades.has(this.d.nodeKey);
		this.canBuy = ((this.parent == null || Me.tankUpgrades.has(this.parent.nodeKey)) && !this.has && Me.tankUpgrades.numPoints() > 0);
		// There are three tints. An owned node is halfway between its accent and white, a buyable
		// node is at 75% of its accent, and any other node is at 25%.
		base.transform.Find("Back").GetComponent<SpriteRenderer>().color = (((!this.has) ? ((!this.canBuy) ? new Color(this.d.accent.r * 0.25f, this.d.accent.g * 0.25f, this.d.accent.b * 0.25f, 1f) : new Color(this.d.accent.r * 0.75f, this.d.accent.g * 0.75f, this.d.accent.b * 0.75f, 1f)) : new Color((1f + this.d.accent.r) / 2f, (1f + this.d.accent.g) / 2f, (1f + this.d.accent.b) / 2f, 1f)));
		base.transform.Find("Check").GetComponent<SpriteRenderer>().color = base.transform.Find("Back").GetComponent<SpriteRenderer>().color;
		base.transform.Find("Check").GetComponent<SpriteRenderer>().enabled = this.has;
		// Stat nodes show "+num"; skill nodes show an empty number and their icon instead.
		base.transform.Find("Num").GetComponent<TextMesh>().text = ((!this.d.skill) ? ("+" + this.d.num) : string.Empty);
		base.transform.Find("Num").GetComponent<TextMesh>().color = ((!this.has) ? new Color(1f, 1f, 1f, 1f) : new Color(this.d.accent.r * 0.25f, this.d.accent.g * 0.25f, this.d.accent.b * 0.25f, 1f));
		base.transform.Find("SkillIcon").SR().enabled = this.d.skill;
		base.transform.Find("SkillIcon").SR().sprite = this.d.getIcon();
		base.transform.Find("SkillIcon").SR().color = ((!this.has) ? new Color(1f, 1f, 1f, 1f) : new Color(this.d.accent.r * 0.25f, this.d.accent.g * 0.25f, this.d.accent.b * 0.25f, 1f));
	}

	private void FixedUpdate()
	{
		this.timer++;
		if (this.canBuy)
		{
			// The scale oscillates between 0.85 and 1.05 with a period of 20π, about 63 steps,
			// while the Back sprite's angle follows the negative step counter.
			base.transform.localScale = new Vector3(0.95f + Mathf.Sin((float)this.timer / 10f) * 0.1f, 0.95f + Mathf.Sin((float)this.timer / 10f) * 0.1f, 1f);
			base.transform.Find("Back").transform.rotation = GO.Rotation((float)(-1 * this.timer));
		}
		else
		{
			base.transform.localScale = new Vector3(1f, 1f, 1f);
			base.transform.Find("Back").transform.rotation = GO.Rotation(0f);
		}
		// The highlight rises by 0.4 per step while hovered or gamepad-selected and falls by 0.2
		// otherwise, clamped to 0–1. It reaches full in 3 steps and clears in 5, and is drawn at
		// up to 30% alpha.
		this.hoverPct = Mathf.Max(0f, Mathf.Min(1f, (!this.hover && !GamePadPOI.isSel(base.gameObject)) ? (this.hoverPct - 0.2f) : (this.hoverPct + 0.4f)));
		base.transform.Find("Hover").SR().color = new Color(1f, 1f, 1f, this.hoverPct * 0.3f);
	}

	private void OnMouseEnter()
	{
		this.Hover();
	}

	private void Hover()
	{
		HubScreen_Tank.instance.HoverGear(this);
		this.hover = true;
	}

	private void OnMouseExit()
	{
		this.DeHover();
	}

	private void DeHover()
	{
		HubScreen_Tank.instance.UnhoverGear(this);
		this.hover = false;
	}

	private void OnMouseDown()
	{
		if (this.canBuy)
		{
			Audio.Play(Game.audio.reloadRifle, Vector3.zero, 1f, 1f, false);
			Audio.Play(Game.audio.reloadShotgun, Vector3.zero, 1f, 1f, false);
			Audio.Play(Game.audio.magic, Vector3.zero, 1f, 1f, false);
			GameObject gameObject = Spawn.GO(this.popPrefab, null, base.transform.position.x, base.transform.position.y, base.transform.position.z - 2f, null);
			// The pop is destroyed just before its particle system's duration ends.
			UnityEngine.Object.Destroy(gameObject, gameObject.Comp<ParticleSystem>().duration - 0.01f);
			Me.tankUpgrades.buy(this.d.nodeKey);
		}
	}
}
