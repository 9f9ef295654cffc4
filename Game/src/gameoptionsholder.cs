/*
 * Shows the room's game options. On every Game.InfoChanged while enabled, Refresh rebuilds one
 * option row per constraint key, reusing the row a key already has. It then redraws the minimap
 * and its mini tanks for the chosen map. FixedUpdate restacks the rows each step by their current
 * heights, so Refresh only has to keep slots in key order. Awake publishes the static instance and
 * fills an eight-entry icon dictionary from inspector sprites.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameOptionsHolder : kMonoBehaviour {
	
	
	public static GameOptionsHolder instance;
	
	public List<GameObject> slots = new List<GameObject>();
	
	public Dictionary<string, Sprite> optionIcons = new Dictionary<string, Sprite>();
	public Sprite optionIcon_dm;
	public Sprite optionIcon_pt;
	public Sprite optionIcon_as;
	public Sprite optionIcon_jg;
	public Sprite optionIcon_rb;
	public Sprite optionIcon_mm;
	public Sprite optionIcon_ch;
	public Sprite optionIcon_sc;
	
	List<GameObject> miniTanks = new List<GameObject>();
	public GameObject miniTankPrefab;
	
	bool initted;
	
	
	void Awake () {
		instance = this;
		optionIcons["dm"] = optionIcon_dm;
		optionIcons["pt"] = optionIcon_pt;
		optionIcons["as"] = optionIcon_as;
		optionIcons["jg"] = optionIcon_jg;
		optionIcons["rb"] = optionIcon_rb;
		optionIcons["mm"] = optionIcon_mm;
		optionIcons["ch"] = optionIcon_ch;
		optionIcons["sc"] = optionIcon_sc;
	}
	
	
	void OnEnable () {
		Game.InfoChanged += Refresh;
	}
	
	
	/// <summary>
	/// A matching row moves from oldSlots into slots, so anything left in oldSlots belongs to keys
	/// that are gone. Only the first match for a key is taken.
	/// </summary>
	public GameObject GetOrCreateSlot (List<GameObject> oldSlots, string key) {
		for (int i=0; i<oldSlots.Count; i++) {
			if (oldSlots[i].Comp<RoomOption>().constraint.key == key) {
				GameObject s = oldSlots[i];
				oldSlots.RemoveAt(i);
				slots.Add(s);
				s.transform.Find("Name").TMP().text = Game.options.constraints[key].title;
				return s;
			}
		}
		return addSlot(Game.options.constraints[key].title);
	}
	
	
	public void Refresh () {
		
		if (Game.options.mission==null && Game.options.map>=0) {		//mission mode (-1) uses another manager
			
			List<GameObject> oldSlots = new List<GameObject>();
			foreach (GameObject s in slots)
				oldSlots.Add(s);
			slots.Clear();
			
			int i=0;
			foreach (string key in Game.options.constraints.Keys) {
				GameObject s = GetOrCreateSlot(oldSlots, key);
				s.GetComponent<RoomOption>().Init(Game.options.constraints[key], i++);
			}
			
			foreach (GameObject s in oldSlots) {
				Destroy(s);
			}
			
			MapDef map = null;
			// An out-of-range map is logged, and Refresh returns after the rows are rebuilt,
			// leaving the minimap and tanks unchanged.
			if (Game.options.map>=0 && Game.options.map<Content.C_MAP.maps.Length) {
				map = Content.C_MAP.maps[Game.options.map];
			} else {
				PIO.client.ErrorLog.WriteError("GameOptionsHolder map out of range: "+Game.options.map);
				return;
			}
			transform.Find("TopBar").Find("XPMult").TMP().text = System.Math.Round(Game.options.xpMult,2)+"<size=1.5>x";
			ThemeDef theme = Content.C_THM.GetTheme(Game.options.theme);
			transform.Find("MiniMap").GetComponent<MiniTerrain>().SetColor(theme.color);
			transform.Find("MiniMap").GetComponent<MiniTerrain>().Draw(map.hpa);
			transform.Find("MiniMap").Find("Name").TM().text = map.name;
			transform.Find("MiniMap").Find("Random").SR().enabled = map.random;
			transform.Find("MiniMap").Find("RandomTheme").SR().enabled = theme.random;
			
			foreach (GameObject mt in miniTanks)
				Destroy(mt);
			miniTanks.Clear();
			short[] tanks = Game.options.team ? map.teamTanks : map.ffaTanks;
			if (!map.random) {
				for (int i2=0; i2<8; i2++) {
					// Eight markers are placed, and positions past the array mirror earlier ones
					// across x = 1000. With four entries, marker 4 uses 1000 - tanks[3] and marker
					// 7 uses 1000 - tanks[0], so at least four entries are needed.
					int startX = (i2<tanks.Length ? tanks[i2] : 1000 - tanks[7-i2]);
	
					// Map x is scaled by 0.004, so x 1000 spans 4 local units. Tanks from x 500 on
					// are flipped horizontally.
					GameObject s = Spawn.GO(miniTankPrefab, transform, startX*0.004f, Map.mapY(startX, map.hpa)*0.004f+0.1f, -1.2f);
					s.transform.localScale = new Vector3(0.25f,0.25f,1);
					s.transform.Find("Tank").transform.localScale = new Vector3(startX<500 ? 1 : -1, 1,1);
					s.transform.Find("Tank").transform.localRotation = GO.Rotation(0.9f*Map.getAngle(startX, map.hpa));
					
					miniTanks.Add(s);
				}
			}
		}	
	}
	
	
	GameObject addSlot (string name) {
		// The y of -0.24 per existing row is only a starting spot, since FixedUpdate repositions
		// every row.
		GameObject s = Spawn.GO(Scene_Room.instance.roomOption_prefab, GameObject.Find("RoomOptions").transform, 0, slots.Count*-1*0.24f, 0);
		s.transform.Find("Name").TMP().text = name;
		slots.Add(s);
		return s;
	}
	
	
	public void CloseAll () {
		foreach (GameObject s in slots)
			s.Comp<RoomOption>().open = false;
	}
	
	
	void OnDisable () {
		Game.InfoChanged -= Refresh;
	}
	
	void FixedUpdate () {
		float y = -0.26f;
		foreach (GameObject s in slots) {
			s.transform.localPosition = new Vector3(0, y, -0.7f);
			y -= s.GetComponent<RoomOption>().height;
		}
	}
	
}
