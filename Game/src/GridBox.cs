using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One weapon family in the weapon grid: its best held weapon's icon, name and count, and a
/// GridBoxTab (from tabPrefab) per weapon of the family, dimmed when not held. Boxes fill the grid
/// left to right from the top row, ITEM_WID by ITEM_HEI each, grow into place one after another,
/// and shift left as the grid scrolls. Clicking the box (or pad A on it) picks the best held
/// weapon; clicking a tab picks that weapon if held.
/// </summary>
public class GridBox : kMonoBehaviour {
	public static float ITEM_HEI = 0.5f;
	public static float ITEM_WID = 1f;
	public FamilyDef wepFam;
	public GameObject tabPrefab;
	List<GridBoxTab> tabs = new List<GridBoxTab>();
	int index;
	int timer;
	Vector3 finalPos;
	bool hover;

	public void Init(int index, int count) {
		this.index = index;
		WeaponSelector ws = WeaponSelector.instance;
		finalPos = new Vector3(-3.5f + ITEM_WID * (index % ws.GRID_WID), ITEM_HEI * (ws.GRID_HEI - 0.5f - index / ws.GRID_WID), -0.1f);
		timer = -index * 10 / Mathf.Max(1, count);
		for (int i = 0; i < Mathf.Min(4, wepFam.weps.Length); i++) {
			GridBoxTab tab = Spawn.GO(tabPrefab, transform, -0.3f + 0.2f * i, -0.18f, -0.1f).Comp<GridBoxTab>();
			tab.Init(this, i);
			tab.SetHidden(!Game.round.me.hasWeapon(wepFam.key, i));
			tabs.Add(tab);
		}
		Show(Best());
		transform.localScale = Vector3.zero;
	}

	/// <summary>The highest weapon of the family the player holds (0 if none).</summary>
	int Best() {
		for (int i = wepFam.weps.Length - 1; i > 0; i--)
			if (Game.round.me.hasWeapon(wepFam.key, i)) return i;
		return 0;
	}

	void Show(int wep) {
		transform.Find("Icon").SR().sprite = wepFam.weps[wep].getIcon();
		transform.Find("Name").TM().text = wepFam.weps[wep].name;
		transform.Find("Count").TM().text = Game.options.range ? string.Empty : Game.round.me.weaponCount(wepFam.key, wep) + string.Empty;
	}

	public void SetFinalPos() {
		timer = 10;
		Place();
	}

	void Place() {
		float pct = Mathf.Clamp01(timer / 10f);
		transform.localPosition = finalPos - new Vector3(WeaponSelector.instance.gridOffset.x * ITEM_WID, 0, 0);
		transform.localScale = KMath.EaseOut(Vector3.zero, new Vector3(1, 1, 1), pct);
	}

	public void SelectCurrent() {
		WeaponSelector.instance.SelectWeapon(wepFam, Best());
	}

	public void RollOverTab(int tab) {
		Show(tab);
	}

	public void RollOutTab() {
		Show(Best());
	}

	public void ClickTab(int tab) {
		if (Game.round.me.hasWeapon(wepFam.key, tab)) WeaponSelector.instance.SelectWeapon(wepFam, tab);
	}

	void FixedUpdate() {
		timer++;
		Place();
		bool sel = hover || (ControllerMap_Game.group == ControllerMap_Game.Group.WEAPONS && ControllerMap_Game.sel == index);
		transform.Find("Hover").SR().SetAlpha(sel ? 0.5f : 0);
	}

	void OnMouseDown() {
		SelectCurrent();
	}

	void OnMouseEnter() {
		hover = true;
	}

	void OnMouseExit() {
		hover = false;
	}
}
