/*
 * Forwards mouse hover and clicks on one tab to its GridBox with the index given by Init, which
 * must run before any mouse event, and swaps between the normal and hidden sprites.
 */
using UnityEngine;

public class GridBoxTab : kMonoBehaviour {
	
	GridBox box;
	int tab;
	
	public bool over = false;
	public Sprite regSprite;
	public Sprite hiddenSprite;
	public Sprite[] numerals;
	
	public void Init(GridBox box, int tab) {
		this.box = box;
		this.tab = tab;
	}
	
	public void SetHidden(bool hidden) {
		transform.SR().sprite = hidden ? hiddenSprite : regSprite;
	}
	
	void OnMouseOver() {
		over = true;
		box.RollOverTab(tab);
	}
	void OnMouseExit() {
		over = false;
		box.RollOutTab();
	}
	void OnMouseDown() {
		box.ClickTab(tab);
	}
}
