/*
 * Draws the player's XP bar on the results screen. Init sets the starting XP. AddToBar adds each
 * award, brightens a glow and shows a level-up when the level rises. UpdateBar redraws the bar,
 * the labels and the next-level unlock preview from currentXP, and Update fades the glow every
 * frame.
 */
using UnityEngine;

public class ResultsXPBar : kMonoBehaviour {
	private int currentXP;
	private int glowStrength;
	private float barWidth = 10.8f;
	
	public void Init(int startXP) {
		currentXP = startXP;
		
		UpdateBar();
	}
	
	public void AddToBar(int xp) {
		int fromLevel = Content.getXPLevel(currentXP);
		
		currentXP += xp;
		int toLevel = Content.getXPLevel(currentXP);
		
		// Each award adds 2 to the glow; Update takes off 1 per frame and caps it at 5, and alpha
		// is strength / 5. One award shows 0.2 for a frame and then fades out.
		glowStrength += 2;
		transform.Find("Glow").GetComponent<ParticleSystem>().Emit(10);

		UpdateBar();
		
		// Only the final level is shown, even if one award crosses several levels.
		if (toLevel > fromLevel) {
			UnlockScreen.ShowLevelUp(toLevel);
		}
	}
	
	public void UpdateBar() {
		float pct = Content.getXPPercent(currentXP);
		transform.Find("Bar").transform.localScale = new Vector3(pct, 1, 1);	
		// The glow sits at the bar's filled end, pct of barWidth from the bar's origin: pct 0.5
		// puts it 5.4 to the right.
		transform.Find("Glow").transform.localPosition = transform.Find("Bar").transform.localPosition + new Vector3(pct * barWidth, 0, -0.1f);
		transform.Find("Level").GetComponent<TextMesh>().text = Content.getXPLevel(currentXP).ToString();
		transform.Find("XP").GetComponent<TextMesh>().text = currentXP.AddCommas(false) + " xp";
		
		int xpLeft = Content.getXPDiff(currentXP) - Content.getXPSurplus(currentXP);
		transform.Find("XPToGo").TMP().text = xpLeft.AddCommas(false) + " xp to go";
		
		// The preview is hidden first and is shown only when a weapon family, or failing that a
		// map, unlocks at the next level.
		SetUpgEnabled(false);
		FamilyDef f = Content.C_WEP.getFamilyFromCriteria("level", Content.getXPLevel(currentXP) + 1);
		if (f != null) {
			SetUpgEnabled(true);
			transform.Find("Upg").SR().color = f.accent.Lighten(3);
			transform.Find("Upg").Find("Icon").SR().sprite = f.weps[0].getIcon();
			transform.Find("Upg").Find("Text").TMP().text = f.weps[0].name;
			transform.Find("Upg").Find("Text").TMP().SetColorGradient(Color.white, f.accent.Lighten(2));
			transform.Find("Upg").Find("Text").SetX(-0.2f);
		} else {
			MapDef m = Content.C_MAP.getMapFromCriteria("level", Content.getXPLevel(currentXP) + 1);
			if (m != null) {
				SetUpgEnabled(true);
				Color c = new Color(0.75f, 0.9f, 1);
				transform.Find("Upg").SR().color = c;
				transform.Find("Upg").Find("Icon").SR().sprite = null;
				transform.Find("Upg").Find("Text").TMP().text = "Map: " + m.name;
				transform.Find("Upg").Find("Text").TMP().SetColorGradient(Color.white, new Color(0.5f, 0.5f, 1));
				transform.Find("Upg").Find("Text").SetX(0.1f);
			}
		}
	}

	public void SetUpgEnabled(bool en) {
		transform.Find("Upg").SR().enabled = en;
		transform.Find("Upg").Find("Icon").SR().enabled = en;
		transform.Find("Upg").Find("Text").Comp<MeshRenderer>().enabled = en;
	}

	public void Update() {
		if (glowStrength > 0) {
			glowStrength -= 1;
		}
		glowStrength = Mathf.Max(0, Mathf.Min(5, glowStrength));
		transform.Find("Glow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, glowStrength / 5f);
	}
}
