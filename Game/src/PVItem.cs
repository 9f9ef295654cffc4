/*
 * One catalogue entry built from a database object. Its key must contain an underscore, since it
 * is split into type and name; cost defaults to 100 and date to now when missing.
 */
using UnityEngine;
using PlayerIOClient;

public class PVItem {

	public string key;
	public string type;
	public string name;
	public int cost;
	public System.DateTime date;

	public bool has;

	public PVItem(DatabaseObject ob) {
		key = ob.Key;
		var arr = ob.Key.Split('_');
		type = arr[0];
		name = arr[1];
		cost = ob.GetInt("PriceCoins",100);
		date = ob.GetDateTime("Added",System.DateTime.Now);
		RefreshHas();
	}

	public void RefreshHas() {
		has = GearStash.LOADED && Me.gearStash.Has(key);
	}

}
