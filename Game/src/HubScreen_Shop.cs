using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The hub's shop: a row of category tabs (ShopTabSlot from tabPrefab) for weapons, maps, parts,
/// songs and themes, each listing the vault items (GearStash.pvItems) of its type, and the chosen
/// category's tiles (the ShopTile prefab of that type) flowing left to right in rows under the
/// Scroller. selected is the chosen category and outlives the screen. Tiles are rebuilt when the
/// vault is refreshed (a purchase changes what is owned and affordable).
/// </summary>
public class HubScreen_Shop : HubScreen {
	public static HubScreen_Shop instance;
	public static int selected;
	public GameObject tabPrefab;
	public GameObject[] tilePrefabs = new GameObject[5];
	public Sprite[] tabIcons = new Sprite[5];
	static readonly string[] TYPES = { "weapon", "map", "part", "song", "theme" };
	static readonly string[] TITLES = { "WEAPONS", "MAPS", "PARTS", "SONGS", "THEMES" };
	const float LEFT = -5f, RIGHT = 5f, TOP = 1.8f, GAP = 0.15f, VIEW_HEI = 5f;
	List<GameObject> tabs = new List<GameObject>();
	List<GameObject> tiles = new List<GameObject>();
	List<Vector2> spots = new List<Vector2>();
	float overflow;

	void Awake() {
		instance = this;
	}

	public override void Init() {
		for (int i = 0; i < TYPES.Length; i++) {
			string type = TYPES[i];
			GameObject tab = Spawn.GO(tabPrefab, transform, LEFT + 1f + 2f * i, TOP + 0.7f, -0.1f);
			tab.Comp<ShopTabSlot>().Init(i, TITLES[i], tabIcons[i], () => GearStash.pvItems.FindAll(p => p.type == type), Choose);
			tabs.Add(tab);
		}
		GearStash.Refreshed += Redraw;
	}

	void OnDestroy() {
		GearStash.Refreshed -= Redraw;
	}

	public override void Selected() {
		Redraw();
	}

	public override void Deselected() {
	}

	void Choose(int index) {
		selected = index;
		transform.Find("Scroller").Comp<Scroller>().SetToTop();
		Redraw();
	}

	void Redraw() {
		if (!INITTED) return;
		foreach (GameObject tab in tabs) tab.Comp<ShopTabSlot>().RefreshSel();
		tiles.DestroyAndClear();
		foreach (PVItem item in tabs[selected].Comp<ShopTabSlot>().genArr()) {
			GameObject tile = Spawn.GO(tilePrefabs[selected], transform, 0, 0, -0.1f);
			tile.Comp<ShopTile>().Init(item);
			tiles.Add(tile);
		}
		Flow();
		Layout();
	}

	/// <summary>Rows fill from the left; a tile that would pass RIGHT starts a new row.</summary>
	void Flow() {
		float x = LEFT, y = 0, rowHei = 0;
		spots.Clear();
		foreach (GameObject tile in tiles) {
			ShopTile t = tile.Comp<ShopTile>();
			if (x > LEFT && x + t.wid > RIGHT) {
				x = LEFT;
				y -= rowHei + GAP;
				rowHei = 0;
			}
			spots.Add(new Vector2(x + t.wid / 2, y - t.hei / 2));
			x += t.wid + GAP;
			rowHei = Mathf.Max(rowHei, t.hei);
		}
		overflow = Mathf.Max(0, rowHei - y - VIEW_HEI);
	}

	/// <summary>The scroller shifts the rows up by its share of the overflow.</summary>
	void Layout() {
		float shift = -transform.Find("Scroller").Comp<Scroller>().pct * overflow;
		for (int i = 0; i < tiles.Count; i++) {
			tiles[i].transform.SetXY(spots[i].x, TOP + spots[i].y + shift);
			tiles[i].SetActive(spots[i].y + shift <= 0.01f && spots[i].y + shift >= -VIEW_HEI);
		}
	}

	void Update() {
		if (!SelectedAndInitted()) return;
		transform.Find("Scroller").Comp<Scroller>().Scroll(Input.GetAxis("scroll") * 0.2f);
		Layout();
	}
}
