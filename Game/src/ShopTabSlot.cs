/*
 * A shop tab button that sends its index to a click callback. It lights a selection sprite when
 * its index equals the shop's selected tab. A hover highlight fades in and out under the mouse or
 * gamepad selection.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class ShopTabSlot : MonoBehaviour{
	public int index;
	public Func<List<PVItem>> genArr;
	public Action<int> clickFunc;
	private bool hover;
	private float hoverPct;
	///////////
	void Start(){
		GamePadPOI.Add(gameObject, OnMouseDown, null,null,null,null);
	}
	public void Init(int index, string title, Sprite icon, Func<List<PVItem>> genArr, Action<int> clickFunc){
		this.index = index;
		transform.Find("Name").TMP().text = title;
		transform.Find("Icon").SR().sprite = icon;
		this.genArr = genArr;
		this.clickFunc = clickFunc;
		RefreshSel();
	}
	public void RefreshSel(){
		// Init calls this once. It doesn't track later selection changes by itself.
		transform.Find("Sel").SR().enabled = index==HubScreen_Shop.selected;
	}
	public void OnMouseDown(){
		Audio.Play(Game.audio.menu, Vector2.zero);
		clickFunc(index);
	}
	void OnMouseEnter(){
		hover = true;
	}
	void OnMouseExit(){
		hover = false;
	}
	void FixedUpdate(){
		// Alpha goes up 0.4 per tick and down 0.2, clamped to 0..1, so it fades fully in after 3
		// ticks and out after 5.
		hoverPct = Mathf.Max(0,Mathf.Min(1,(hover || GamePadPOI.isSel(gameObject))?hoverPct+0.4f:hoverPct-0.2f));
		transform.Find("Hover").SR().color = new Color(1,1,1,hoverPct);
	}
}
