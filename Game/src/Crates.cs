/*
 * Handles the server's crate-hit message. It reads a crate id, a tank id, a grapple flag and the
 * loot list, and can play a grappling hook first. It then pops the crate, launches one loot flyer
 * per item toward the tank, and removes the crate from the round. CrateLootItem holds one loot
 * entry and can describe itself or apply itself to the local player.
 */
using System.Collections.Generic;
using UnityEngine;
using PlayerIOClient;

public static class Crates {

	public static GameObject grapplePrefab;

	public static void crateHit(Message m) {
		int cid = m.GetInt(0);
		int tid = m.GetInt(1);
		bool b = m.GetBoolean(2);

		// Loot entries follow from message index 4, three fields each: type, key string and int.
		int lootCount = m.GetInt(3);// this.items.length
		uint outn = 0;
		List<CrateLootItem> crateItems = new List<CrateLootItem> ();
		List<List<object>> items = PIO.genArray(m, 4, lootCount, 3, ref outn);
		for (int i = 0; i < items.Count; i++) {
			CrateLootItem crateItem = new CrateLootItem();
			crateItem.type = (int)items[i][0];
			crateItem.modStr = (string)items[i][1];
			crateItem.modInt = (int)items[i][2];
			crateItems.Add(crateItem);
		}
		
		// launch grapple animation to convince clients
		if (b) {
			// With the flag set the hit is deferred, and the hook calls the overload below once
			// its animation is done.
			GameObject grappleGO = Spawn.GO(grapplePrefab);
			grappleGO.Comp<GrapplingHook>().Init(cid, tid, delegate() { crateHit(cid, tid, crateItems); });
		}
		else {
			crateHit (cid, tid, crateItems);
		}
	}
	
	/// <summary>
	/// Does nothing if the crate is not found in the round, so a repeated or late hit has no
	/// effect.
	/// </summary>
	public static void crateHit(int cid, int tid, List<CrateLootItem> loots) {
		Crate c = getCrate (cid);
		// fire child animation
		if (c != null) {
			Audio.Play (Game.audio.firework, Vector3.zero, 1, 1, false);
			GameObject go = Spawn.GO(Scene_Game.instance.cratePop);
			go.transform.position = c.mc.transform.position;
			// Destroys the particle object just before its system's duration ends.
			GameObject.Destroy(go, go.GetComponent<ParticleSystem>().duration - 0.01f);

			Tank t = Game.round.getTank(tid);
			if (t != null) {

				// award loot via animation
				
				float initHeight = 60f;
				foreach ( var loot in loots )
				{
					GameObject cLootFlyer = Spawn.GO (Scene_Game.instance.crateLootFlyerPrefab);
					cLootFlyer.GetComponent<CrateLootFlyer>().Init(c, t, loot, initHeight);
					initHeight += 20f;
				}
			}
			
			if (c.mc != null) {
				GameObject.Destroy(c.mc);
			} 
			// Flyers keep their own reference to c, so removing it from the round's list happens
			// after they are created.
			Game.round.crates.Remove(c);
		} 
	}
	
	public static Crate getCrate(int id) {
		foreach (Crate c in Game.round.crates) {
			if (c.id == id) return c;
		}
		return null;
	}
	
	/// <summary>
	/// Unlike the overload above, this one removes the match from the given list; it returns right
	/// after Remove, so the foreach never continues over the changed list.
	/// </summary>
	public static Crate getCrate(List<Crate> cs, int id) {
		foreach (Crate c in cs) {
			if (c.id == id) {
				cs.Remove (c);
				return c;
			}
		}
		return null;
	}
}

public class CrateLootItem
{
	public int type;// 1 = wep, 2 = HP, 3 = item
	public string modStr;// wep key or item key
	public int modInt;// wep index or HP amt

	public string getText()
	{
		// Example: type 2 with modInt 25 gives "+25 Armor" when the mode uses HP and "+25 Pts"
		// otherwise; any type other than 1 or 2 is looked up as an item.
		if (type == 1) {
			return "+1 " + Content.C_WEP.familyDic[modStr].weps[modInt].name;
		}
		else if (type == 2) {
			return "+" + modInt + (Game.options.mode.useHP ? " Armor" : " Pts");
		}
		else {
			return "+1 " + Content.C_ITEM.getItem(modStr).name;
		}
	}

	public void AwardToMe()
	{
		if (type == 1) {// weapon
			Game.round.me.arsenal.GiveWep(modStr, modInt);
		}
		else if (type == 2) {// armor
			// Caps armor at armorCap: 90 plus 25 with a cap of 100 gives 100.
			Game.round.me.armor = Mathf.Min(Game.round.me.armorCap, Game.round.me.armor + modInt);
		}
		else {// item

		}
	}
}
