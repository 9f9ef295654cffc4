using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class C_Items {

	public int[] ItemLevels; //amount of XP needed to obtain the next level of an item

	public List<ItemDef> items;
	public Dictionary<string, Sprite> itemIcons;
	public Dictionary<string, int> cooldowns;
	
	public C_Items() {

		// Index 0 holds 0, so level 0 needs no XP; five entries mean level 5 counts as maxed.
		ItemLevels = new int[] { 0,5,50,200,1000 };
		
		items = new List<ItemDef>();
		itemIcons = new Dictionary<string, Sprite>();
		
		// Only shield has a cooldown entry; lookups for other keys need ContainsKey or
		// TryGetValue.
		cooldowns = new Dictionary<string, int>(){ 
				{"shield",5}
			};
		
		items.Add(new ItemDef("tracer","Tracer",new Color(1,1,1,1))); //non-setable item
		items.Add(new ItemDef("shield","Shield",new Color(0,.5f,1,1)));
		items.Add(new ItemDef("jetpack","Jet Pack",new Color(.5f,0,1,1)));
		items.Add(new ItemDef("supplies","Supply Drop",new Color(0,1,0,1)));
		items.Add(new ItemDef("emp","EMP Blast",new Color(.5f,.8f,1,1)));
		items.Add(new ItemDef("teleport","Teleport",new Color(1,0,0,1)));

		//for all item definitions, add the icon to the hashmap of item icon definitions with the key being the item's name
		//all icons are fetched from the Resources folder
		foreach (ItemDef itemdef in items) {
			// Add throws if two items share a key, and the key doubles as the sprite name under
			// Resources.
			itemIcons.Add (
				itemdef.key,
				Resources.Load<Sprite>(itemdef.key)
			);
		}
	}

	//returns an item based on its key name
	//if neither item is found, null is returned
	public ItemDef getItem(string key) {
		// A linear search; the first match is returned when keys repeat.
		foreach (ItemDef item in items) {
			if (item.key == key) return item;
		}
		return null;
	}
}
