/*
 * A shop tile for a colour theme, found by its PayVault key. It shows either a two-colour gradient
 * or a single colour.
 */
using UnityEngine;

public class ShopTile_Theme : ShopTile{
	public override float wid{get{return 2.2f;}}
	public override float hei{get{return 1.4f;}}
	public override void Init(PVItem item){
		var def = Content.C_THM.getThemeFromCriteria("payvault", item.key);
		if(def!=null){

			// Gradient themes put the left colour on the base sprite and the right colour on an
			// overlay. Plain themes hide that overlay.
			if(def.gradient!=null){
				transform.Find("Color").SR().color = def.gradient.l;
				transform.Find("ColorGradient").SR().color = def.gradient.r;
				transform.Find("ColorGradient").gameObject.SetActive(true);
			}else{
				transform.Find("Color").SR().color = def.color;
				transform.Find("ColorGradient").gameObject.SetActive(false);
			}
		}

		transform.Find("BuyBtn").Comp<ShopTileBuyBtn>().Init(item);
	}
}
