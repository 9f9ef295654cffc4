/*
 * Wraps the PlayerIO PayVault and the BigDB item catalogue. Constructing it starts a vault refresh
 * and a catalogue load, both asynchronous. LOADED guards the coin and ownership reads, which
 * return 0 or false until a refresh succeeds. Each successful refresh re-checks ownership on every
 * catalogue item and raises Refreshed.
 */
using System.Collections.Generic;
using UnityEngine;
using PlayerIOClient;

public class GearStash {

	//----------
	// static
	//----------
	static public bool LOADED = false;
	static public bool LOADED_PVITEMS = false;
	static public List<PVItem> pvItems = new List<PVItem>();
	static public event System.Action Refreshed;

	public int CASHED_GEARS = 0;

	public GearStash() {
		Refresh(null);
		LoadAllItems();
	}

	public void Refresh(System.Action done = null) {
		PIO.client.PayVault.Refresh(
			delegate() {
				LOADED = true;
				foreach(var item in pvItems) item.RefreshHas();
				if(Refreshed!=null) Refreshed();
				if(done!=null) done();
			},
			delegate(PlayerIOError e) {
				Debug.Log(e);
				if(done!=null) done();
			}
		);

	}

	/// <summary>
	/// Replaces pvItems with the catalogue. At most 1000 items are read.
	/// </summary>
	static public void LoadAllItems() {
		PIO.client.BigDB.LoadRange("PayVaultItems","ByPrice",null,null,null,1000,
			delegate(DatabaseObject[] obs) {
				LOADED_PVITEMS = true;
				pvItems.Clear();
				foreach(var ob in obs) {
					// Items created after a refresh set their own ownership flag in their
					// constructor.
					pvItems.Add( new PVItem(ob) );
				}
			},
			delegate(PlayerIOError e) {
				Debug.Log("Error "+e);
			}
		);
	}

	public int gears {
		get {
			if(!LOADED) return 0;
			try {
				var val = PIO.client.PayVault.Coins;
				CASHED_GEARS = val;
				return val;
			} catch(System.Exception) {
				return CASHED_GEARS;
			}
		}
	}

	public bool Has(string key) {
		if(!LOADED) return false;
		try {
			return PIO.client.PayVault.Has(key);
		} catch {
			return false;
		}
	}
}
