/*
 * A shop tile for a tank part. It looks up the part by its PayVault key, titles it with family and
 * part name, and draws a preview tank in green. The buy button is set up even when no part
 * matches.
 */
using UnityEngine;
using System;

public class ShopTile_Part : ShopTile{
	public override float wid{get{return 3.4f;}}
	public override float hei{get{return 2;}}
	public override void Init(PVItem item){
		//Init variables:
		var def = Content.C_PART.getPartFromCriteria("payvault",item.key);
		if(def!=null){
			transform.Find("Name").TMP().text = "TANK "+def.fam.title.ToUpper()+": "+def.name.ToUpper();
			var code = GenPartCode(def);
			transform.Find("Tank").Comp<DynamicTank>().Draw(code,Color.green);
		}

		transform.Find("BuyBtn").Comp<ShopTileBuyBtn>().Init(item);
	}
	/// <summary>
	/// Joins one key per part family, in partFams order. The item's own family uses the item's key
	/// and every other family uses its first part. For families A, B, C with the item in B, this
	/// gives A's first key + item key + C's first key.
	/// </summary>
	public string GenPartCode(PartDef def){
		var code = "";
		foreach(var fam in Content.C_PART.partFams){
			if(fam==def.fam){
				code += def.key;
			}else{
				code += fam.parts[0].key;
			}
		}
		return code;
	}
}
