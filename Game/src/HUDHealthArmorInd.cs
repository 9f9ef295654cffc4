using UnityEngine;

/// <summary>
/// The local tank's health and armor bars, and the player's level and XP bar. officialXP is the XP
/// the server counted at the turn's start; XP counts the XP flyers landed since, so the bar shows
/// the sum and climbs as they land.
/// </summary>
public class HUDHealthArmorInd : kMonoBehaviour {
	public static HUDHealthArmorInd instance;

	public int XP;

	int _officialXP;

	public int officialXP {
		set {
			_officialXP = value;
			XP = 0;
		}
	}

	void Awake() {
		instance = this;
	}

	void Update() {
		if (Game.round != null && Game.round.me != null) {
			Tank me = Game.round.me;
			transform.Find("Health").gameObject.SetActive(Game.options.mode.useHP);
			transform.Find("Armor").gameObject.SetActive(Game.options.mode.useHP);
			// A zero cap shows an empty bar rather than dividing by zero.
			transform.Find("Health").SetScaleX(me.hpCap == 0 ? 0 : me.hp / (float)me.hpCap);
			transform.Find("Armor").SetScaleX(me.armorCap == 0 ? 0 : me.armor / (float)me.armorCap);
			int xp = _officialXP + XP;
			transform.Find("XPBar").SetScaleX(Content.getXPPercent(xp));
			transform.Find("Level").TMP().text = Content.getXPLevel(xp) + "";
		}
	}
}
