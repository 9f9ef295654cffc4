/*
 * Keeps at most one tank tooltip alive through a static reference. Show spawns the prefab and
 * fills it via SetTank; FixedUpdate then eases it open beside the tank. Hide only clears SHOW, and
 * the object is destroyed on a later tick once neither the tooltip nor its mute button is hovered.
 */
using UnityEngine;

public class TankTooltip:MonoBehaviour
{
	public static bool SHOW = false;
	/// <summary>
	/// Show does nothing while this is non-null; FixedUpdate nulls it after destroying the object.
	/// </summary>
	static GameObject tooltip = null;
	private Tank tank;
	bool MUTED = false;
	/// <summary>
	/// Counts FixedUpdate ticks since SetTank; the collider is re-enabled once it passes 10.
	/// </summary>
	int timer = 0;
	Vector3 destPos;
	bool hover = false;

	public static void Show(Tank t)
	{
		if (tooltip == null && t != null && Application.loadedLevelName == "Game")
		{
			tooltip = Spawn.GO(Scene_Game.instance.tankTooltipPrefab);
			tooltip.Comp<TankTooltip>().SetTank(t);
			SHOW = true;
		}
	}
	public static void Hide()
	{
		SHOW = false;
	}
	
	public void SetTank(Tank t){
		tank = t;
		MUTED = MuteList.isMuted(t.plr == null ? "AI" : t.plr.cuid);
		timer = 0;
		
		
		// Tanks right of x = 0 get the tooltip 0.7 to their left, others 0.7 to their right, with
		// "Side" mirrored by a -1 x scale.
		if (t.mc.transform.position.x > 0)
		{
			destPos = t.mc.transform.position - new Vector3(0.7f, 0, 0);
			transform.Find("Side").transform.SetScale( 1,1); //shouldn't be necessary
		}
		else
		{
			destPos = t.mc.transform.position - new Vector3(-0.7f, 0, 0);
			transform.Find("Side").transform.SetScale(-1, 1); //different side
		}
		
		// Starts at zero scale on the tank itself so FixedUpdate grows it and slides it toward
		// destPos.
		transform.localScale = new Vector3(0,0,1);
		transform.position = t.mc.transform.position;
		
		transform.Find("Name").TMP().text = t.getDispName();
		
		if (Game.options.mode.useHP)
		{
			transform.Find("Text_a").TM().text = "" + t.armor + " / " + t.armorCap + " Armor";
			// The fill ratio is clamped to 1, so 150 armor out of a 100 cap draws a full bar.
			transform.Find("Bar_a").transform.localScale = new Vector3(Mathf.Min(1,(float)t.armor/(float)t.armorCap), 1, 1);
			transform.Find("Text_h").TM().text = "" + t.hp + "/" + t.hpCap + " HP";
			transform.Find("Bar_h").transform.localScale = new Vector3(Mathf.Min(1,(float)t.hp/(float)t.hpCap), 1, 1);
		} else if (Game.options.mode.usePts){
			transform.Find("Text_a").TM().text = t.pts + " Points";
			transform.Find("Bar_a").gameObject.SetActive(false);
			transform.Find("Text_h").gameObject.SetActive(false);
			transform.Find("Bar_h").gameObject.SetActive(false);
		} else if (Game.options.mode.useCharge) {
			transform.Find("Text_a").TM().text = "" + t.CHARGE_displaycharge + " / " + Game.options.hp + " kWh";
			transform.Find("Bar_a").transform.localScale = new Vector3(t.CHARGE_pct, 1, 1);
			transform.Find("Text_h").gameObject.SetActive(false);
			transform.Find("Bar_h").gameObject.SetActive(false);
		} else
		{
			transform.Find("Text_a").gameObject.SetActive(false);
			transform.Find("Bar_a").gameObject.SetActive(false);
			transform.Find("Text_h").gameObject.SetActive(false);
			transform.Find("Bar_h").gameObject.SetActive(false);
		}
		
		
		
		transform.Find("Text_lvl").TM().text = "Level " + t.lvl;
		
		
		// Team 0 always counts as Enemy; otherwise the team is compared with Game.round.me when
		// set, else Game.me.
		if (t.team == 0 ||t.team != (Game.round.me != null ? Game.round.me.team : Game.me.team))
		{ //different team, AI
			transform.Find("Text_team").TM().text = "Enemy";
			transform.Find("Text_team").TM().color = new Color(1, 0.5f, 0.5f);
		}
		else
		{
			transform.Find("Text_team").TM().text = "Ally";
			transform.Find("Text_team").TM().color = new Color(0.5f, 0.9f, 1f);
		}
		
		transform.Find("Mute").SR().SetAlpha(MUTED?1:0.4f);
		// Toggles the same mute key, "AI" for tanks without a player, then re-reads it so the icon
		// is opaque when muted and at 0.4 alpha otherwise.
		transform.Find("Mute").Comp<MouseDetector>().mouseDown = (()=>{
			MuteList.toggleUser(t.plr == null ? "AI" : t.plr.cuid);
			MUTED = MuteList.isMuted(t.plr == null ? "AI" : t.plr.cuid);
			transform.Find("Mute").SR().SetAlpha(MUTED?1:0.4f);
		});
		
		
		// Stays off until timer passes 10, so the tooltip cannot register hover in its first
		// ticks.
		GetComponent<BoxCollider2D>().enabled = false;
		
		
	}
	
	void FixedUpdate(){

		timer++;
		
		// Moves a fifth of the way to 0.75 each tick, e.g. scale 0 → 0.15 → 0.27; position eases
		// toward destPos the same way.
		transform.localScale = (transform.localScale * 4 + new Vector3(0.75f, 0.75f, 1f)) / 5;
		
		transform.position = (transform.position * 4 + destPos)/5;
		
		// Keeps the tooltip at least 0.4 above the world Y of map height 0.
		if (transform.position.y < Map.toWorldY(0) + 0.400f){
			transform.SetGlobalY(Map.toWorldY(0) + 0.400f);
		}
		
		if (timer > 10)
		{
			GetComponent<BoxCollider2D>().enabled = true;
		}
		
		if (!hover && !SHOW && !transform.Find("Mute").Comp<MouseDetector>().hover && tooltip != null)
		{
			Destroy(tooltip);
			tooltip = null;
		}
		
	}


	void OnMouseEnter() { hover = true; }
	void OnMouseExit(){ hover = false; }

	
}
