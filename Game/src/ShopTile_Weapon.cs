/*
 * A 7 by 0.8 tile for the weapon family tied to the store item through the "payvault" criteria. It
 * shows a tinted accent, the first weapon's icon, name and description, and a lineup of up to the
 * family's last four weapons. The buy button is set up even when no family matches.
 */
using UnityEngine;

public class ShopTile_Weapon:ShopTile
{
	public override float wid { get { return 7f; } }
	public override float hei { get { return 0.8f; } }
	public override void Init(PVItem item)
	{
		FamilyDef family = Content.C_WEP.getFamilyFromCriteria("payvault",item.key);
		if (family != null)
		{
			transform.Find("Accent").SR().color = family.accent;
			// Alpha is set after the colour, so the accent is always drawn at 25% alpha.
			transform.Find("Accent").SR().SetAlpha(0.25f);
			transform.Find("Icon").SR().sprite = family.weps[0].getIcon();
			transform.Find("Name").TMP().text = family.weps[0].name;
			transform.Find("Desc").TMP().text = family.weps[0].desc;
			int n = family.weps.Length;
			// The lineup fills from the right, with Icon4 always the last weapon, so a family of 2
			// puts weapons 0 and 1 in Icon3 and Icon4 and leaves Icon1 and Icon2 empty.
			transform.Find("Lineup").Find("Icon1").SR().sprite = n>=4?family.weps[n-4].getIcon():null;
			transform.Find("Lineup").Find("Icon2").SR().sprite = n>=3?family.weps[n-3].getIcon():null;
			transform.Find("Lineup").Find("Icon3").SR().sprite = n>=2?family.weps[n-2].getIcon():null;
			transform.Find("Lineup").Find("Icon4").SR().sprite = n>=1?family.weps[n-1].getIcon():null;
			// Each arrow shows only when the icon with its number is filled.
			transform.Find("Lineup").Find("Arrow1").SR().enabled = n>=4;
			transform.Find("Lineup").Find("Arrow2").SR().enabled = n>=3;
			transform.Find("Lineup").Find("Arrow3").SR().enabled = n>=2;
		}
		transform.Find("BuyBtn").Comp<ShopTileBuyBtn>().Init(item);
	}
}
