/*
 * One weapon tile in a showcase. Init first paints the unlocked look in the family's accent
 * colours. For locked weapons it then overrides that look: dim icon, black fill, grey name, lock
 * and unlock glows, and the XP requirement. Clicking hands the weapon back to the showcase.
 */
using UnityEngine;

public class ShowcaseWep:MonoBehaviour{
	WeaponDef def;
	WeaponsShowcase showcase;
	////////////
	public void Init(WeaponsShowcase showcase, WeaponDef def){
		this.def = def;
		this.showcase = showcase;

		// The reset here matters for reused tiles: XP, unlock glows and lock start cleared, and
		// only the locked branch turns them on.
		transform.Find("Icon").SR().sprite = def.getIcon();
		transform.Find("Solid").SR().SetColorExceptAlpha (def.fam.accent.Darken(0.75f));
		transform.Find("Glow1").SR().SetColorExceptAlpha (def.fam.accent);
		transform.Find("Glow2").SR().SetColorExceptAlpha (def.fam.accent);
		transform.Find("Name").TMP().text = def.name.ToUpper();
		transform.Find("Name").TMP().SetColorGradient (new Color(1,1,1), def.fam.accent.Lighten(3));
		transform.Find("NameGlow").SR().SetColorExceptAlpha (def.fam.accent);
		transform.Find("XP").TMP().text = "";
		transform.Find("ULGlow").SR().enabled = false;
		transform.Find("ULGlow2").SR().enabled = false;
		transform.Find("Lock").SR().enabled = false;

		if(!def.Unlocked()){
			//Make the thing appear locked:
			transform.Find("Icon").SR().SetAlpha (0.5f);
			transform.Find("Solid").SR().SetColorExceptAlpha (Color.black);
			transform.Find("Glow1").SR().SetAlpha(0);
			transform.Find("Glow2").SR().SetAlpha(0);
			transform.Find("Back").SR().SetAlpha(0.6f);

			transform.Find("Name").TMP().text = def.name.ToUpper();
			transform.Find("Name").TMP().SetColorGradient(new Color(0.5f,0.5f,0.5f), new Color(0.3f,0.3f,0.3f));
			transform.Find("NameGlow").SR().SetAlpha(0);

			// The requirement comes from the family's XPLevels at this weapon's index.
			transform.Find("XP").TMP().text = def.fam.XPLevels[def.index].AddCommas()+" xp";
			transform.Find("XP").TMP().SetColorGradient (new Color(1,1,1), def.fam.accent.Lighten(3));
			// A requirement of 0 hides the XP label altogether.
			transform.Find("XP").gameObject.SetActive(def.fam.XPLevels[def.index] > 0);

			transform.Find("ULGlow").SR().enabled = true;
			transform.Find("ULGlow2").SR().enabled = true;
			transform.Find("ULGlow").SR().SetColorExceptAlpha (def.fam.accent);
			transform.Find("ULGlow2").SR().SetColorExceptAlpha (def.fam.accent);
			transform.Find("Lock").SR().enabled = true;
		}
	}
	public void OnMouseDown(){
		showcase.SelectWeapon(def);
	}
}
