/*
 * A 3.4 by 2 tile that names and draws the map tied to this store item through the "payvault"
 * criteria; the buy button is set up even when no map matches.
 */
using UnityEngine;

public class ShopTile_Map:ShopTile
{
	public override float wid { get { return 3.4f; } }
	public override float hei { get { return 2f; } }
	public override void Init(PVItem item)
	{
		MapDef map = Content.C_MAP.getMapFromCriteria("payvault",item.key);
		if (map != null)
		{
			transform.Find("Name").TMP().text = "MAP: " + map.name.ToUpper();
			transform.Find("Map").Comp<MiniTerrain>().Draw(map.hpa,null);
		}
		transform.Find("BuyBtn").Comp<ShopTileBuyBtn>().Init(item);
	}
}
