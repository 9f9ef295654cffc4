using UnityEngine;

/// <summary>
/// One level tab of the weapon box, forwarding hover and clicks with its index to the selector, as
/// GridBoxTab does for a grid box; a locked level takes no clicks.
/// </summary>
public class HUDWepTab : kMonoBehaviour {

	WeaponSelector sel;
	int tab;
	bool locked;

	public bool over = false;

	public void Init(WeaponSelector sel, int tab, bool locked) {
		this.sel = sel;
		this.tab = tab;
		this.locked = locked;
	}

	void OnMouseOver() {
		over = true;
		sel.RollOverTab(tab);
	}
	void OnMouseExit() {
		over = false;
		sel.RollOutTab();
	}
	void OnMouseDown() {
		if (!locked) sel.ClickTab(tab);
	}
}
