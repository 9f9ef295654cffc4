using UnityEngine;

/// <summary>
/// A weapon family's row in the hub's weapons screen: the weapon slot with its levels and XP, which
/// glows while hovered and shows its current weapon in the screen's showcase when clicked.
/// </summary>
public class HubWeaponSlot : BigWeaponSlot {
	HubScreen_Weapons screen;
	FamilyDef fam;
	bool hover;
	float glow;

	public void Init(HubScreen_Weapons screen, FamilyDef f) {
		this.screen = screen;
		fam = f;
		Init(f);
		Refresh();
	}

	public void OnFrm() {
		glow = Mathf.Clamp01(glow + (hover ? 0.2f : -0.1f));
		transform.Find("BigGlow").SR().SetAlpha(0.4f * glow);
	}

	void OnMouseDown() {
		Audio.Play(Game.audio.menu, Vector3.zero);
		screen.WepClicked(fam.curWep());
	}

	void OnMouseEnter() {
		hover = true;
	}

	void OnMouseExit() {
		hover = false;
	}
}
