/*
 * Drives a results-screen row for one weapon family. Init spawns up to four weapon icons and three
 * separators. Refresh repaints the name, XP, bar, icons and separators from an XP value and the
 * shared fade factor alphaMult. On the results screen, ResultsInit must run before ResultsStep,
 * which is then called once per frame. Each step advances a frame counter, slides and fades the
 * row, interpolates XP from startxp to endxp by PCT, repaints, and lets CheckUnlock show an
 * upgrade screen when the level rises.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class BigWeaponSlot : kMonoBehaviour {
	
	private FamilyDef wepFam;
	public GameObject iconPrefab, sepPrefab;
	
	/// <summary>
	/// When true, Refresh shows the XP still to be gained and CheckUnlock compares levels; only
	/// ResultsInit sets it.
	/// </summary>
	public bool RESULTS = false;
	/// <summary>
	/// Progress from 0 to 1 of the XP count-up; ResultsStep blends startxp to endxp by it.
	/// </summary>
	public float PCT = 0;
	/// <summary>
	/// Set once the local timer passes t2, after the row has faded out; nothing here clears it.
	/// </summary>
	public bool done = false;

	private List<GameObject> icons  = new List<GameObject>();
	private List<GameObject> seps = new List<GameObject>();
	/// <summary>
	/// Frames the row spends on each vertical step; with 2 added, it is also the delay between one
	/// slot's start and the next.
	/// </summary>
	private int TIME_PER_WEP = 40;

	private WepXPBonus bonus;
	private int index, totalTimer;
	private int startxp, endxp;
	private bool isLast;
	/// <summary>
	/// End of the hold and end of the fade-out, in frames of the local timer.
	/// </summary>
	private int t1, t2;
	/// <summary>
	/// XP shown on the previous step; -1 means no step yet, so the first step never beeps.
	/// </summary>
	private int lastXP = -1;
	/// <summary>
	/// Multiplies every alpha Refresh writes; SetAlpha changes it, so the change shows at the next
	/// Refresh.
	/// </summary>
	private float alphaMult = 1;

	/// <summary>
	/// XP seen by the previous CheckUnlock call; -1 makes the first call only record it.
	/// </summary>
	private int oldXP = -1;
	
	void Start() {

	}
	
	//initializes the Big Weapon Slot with its preconfigured values
	public void Init(FamilyDef f) {
		// Builds nothing unless the game is initialized or the Results scene is loaded, leaving
		// icons and seps empty.
		if (Game.initted || Application.loadedLevelName == "Results") {
			wepFam = f;
			transform.Find("Accent").GetComponent<SpriteRenderer>().color = new Color(wepFam.accent.r,wepFam.accent.g,wepFam.accent.b,0.5f);
			transform.Find("BigGlow").SR().SetColorExceptAlpha(wepFam.accent);
			for (int i=0; i<Mathf.Min(4,f.weps.Length); i++) {
				// Icons sit 1.4 apart at x = -2.1, -0.7, 0.7, 2.1; a family with more than four
				// weapons still shows four.
				GameObject icon = Spawn.GO(iconPrefab, transform, -2.1f + 1.4f*i, 0.23f, -0.3f);
				icons.Add(icon);
			}
			// Separators fall midway between neighbouring icons at x = -1.4, 0, 1.4, one fewer
			// than the icons; a one-weapon family gets none.
			for (int sep=0; sep<Mathf.Min(3,f.weps.Length - 1); sep++) {
				GameObject s = Spawn.GO(sepPrefab, transform, -1.4f + 1.4f*sep, 0.23f, -0.3f);
				seps.Add(s);
			}
		}
	}

	//refreshes the Big Weapon's highlights based on player's weapon XP
	public void Refresh() {
		Refresh (Me.weaponUpgrades.wepXP(wepFam.key));
	}

	//refreshes the Big Weapon's highlights based on predefined weapon xp
	void Refresh(int xp) {
		((TextMesh) transform.Find ("WeaponName").GetComponent<TextMesh>()).text = wepFam.wepAt(xp).name;
		((TextMesh) transform.Find ("WeaponName").GetComponent<TextMesh>()).color = new Color(1,1,1, alphaMult);
		((TextMesh) transform.Find ("WeaponXP").GetComponent<TextMesh>()).text = xp.AddCommas() + "";
		((TextMesh) transform.Find ("WeaponXP").GetComponent<TextMesh>()).color = new Color(1,1,1, alphaMult);
		// In results mode the gap to endxp is shown, e.g. xp 950 toward endxp 1100 shows +150; the
		// text empties once xp reaches endxp.
		if (RESULTS && xp != endxp) {
			((TextMesh) transform.Find ("WeaponXPAdd").GetComponent<TextMesh>()).text = "+" + (endxp - xp).AddCommas();
		}
		else {
			((TextMesh) transform.Find ("WeaponXPAdd").GetComponent<TextMesh>()).text = "";
		}
		((TextMesh) transform.Find ("WeaponXPAdd").GetComponent<TextMesh>()).color = new Color(1,1,1, alphaMult);
		
		transform.Find("Bar").transform.localScale = new Vector3(Me.weaponUpgrades.wepPct(wepFam.key, xp), 1, 1);
		transform.Find("Bar").GetComponent<SpriteRenderer>().color = new Color(1,1,1, alphaMult);
		
		for (int i=0; i<icons.Count; i++) {
			// Icon i is lit once the level exceeds i, so level 2 lights the first two icons.
			if (Me.weaponUpgrades.wepLvl(wepFam.key, xp) > i)
			{
				icons[i].transform.Find("Highlight").GetComponent<SpriteRenderer>().color = new Color(1,1,1,alphaMult);
				icons[i].transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(wepFam.accent.r, wepFam.accent.g, wepFam.accent.b, 0.5f*alphaMult);
				icons[i].transform.Find("Icon").GetComponent<SpriteRenderer>().sprite = Content.C_WEP.wepIcons[wepFam.weps[i].name];
				icons[i].transform.Find("Icon").GetComponent<SpriteRenderer>().color = new Color(1,1,1, alphaMult);
			} else {
				icons[i].transform.Find("Highlight").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.3f*alphaMult);
				icons[i].transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(wepFam.accent.r/8,wepFam.accent.g/8,wepFam.accent.b/8,0.8f*alphaMult);
				icons[i].transform.Find("Icon").GetComponent<SpriteRenderer>().sprite = Content.C_WEP.wepIcons[wepFam.weps[i].name];
				icons[i].transform.Find("Icon").GetComponent<SpriteRenderer>().color = new Color(1,1,1, 0.15f*alphaMult);
			}
		}
		
		for (int i=0; i<seps.Count; i++) {
			// A separator is full when the level passes the icon after it, fills by the current
			// level's progress when the level equals i+1, and is empty otherwise; at level 2 the
			// first is full, the second partial and the third empty.
			if (Me.weaponUpgrades.wepLvl(wepFam.key, xp) > i+1)
			{
				seps[i].transform.Find("Bar").transform.localScale = new Vector3(1,1,1);
				seps[i].transform.Find("Bar").GetComponent<SpriteRenderer>().color = new Color(1,1,1,alphaMult);
				seps[i].transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(wepFam.accent.r, wepFam.accent.g, wepFam.accent.b, 1*alphaMult);
				seps[i].transform.Find("Shine").GetComponent<SpriteRenderer>().color = new Color(1,1,1,alphaMult);
			} else if (Me.weaponUpgrades.wepLvl(wepFam.key, xp) > i){
				seps[i].transform.Find("Bar").transform.localScale = new Vector3(Me.weaponUpgrades.wepPct(wepFam.key, xp), 1, 1);
				seps[i].transform.Find("Bar").GetComponent<SpriteRenderer>().color = new Color(1,1,1,alphaMult);
				seps[i].transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(wepFam.accent.r/4, wepFam.accent.g/4, wepFam.accent.b/4, 1*alphaMult);
				seps[i].transform.Find("Shine").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.7f*alphaMult);
			} else {
				seps[i].transform.Find("Bar").transform.localScale = new Vector3(0, 1, 1);
				seps[i].transform.Find("Bar").GetComponent<SpriteRenderer>().color = new Color(1,1,1,alphaMult);
				seps[i].transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(wepFam.accent.r/4, wepFam.accent.g/4, wepFam.accent.b/4, 1*alphaMult);
				seps[i].transform.Find("Shine").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.2f*alphaMult);
			}
		}
	}

	//initializes the Big Weapon Slot for the Results Screen based on bonus's XP reward
	//index determines the position in which it appears on the screen and isLast determines if it is the last weapon to appear
	public void ResultsInit(WepXPBonus b, int index, bool isLast) {
		RESULTS = true;
		PCT = 0;
		Init(Content.C_WEP.getFamily(b.key));
		bonus = b;
		this.index = index;
		// The bonus holds the total after the reward, so the count-up starts at that total minus
		// the reward.
		startxp = b.finalxp - b.xp;
		endxp = b.finalxp;
		this.isLast = isLast;
		// Parked off-screen until the first ResultsStep places it.
		transform.localPosition = new Vector3(-1000,0,0);
		// The last slot holds for a shorter time and fades out over timers 80 to 100 instead of
		// 130 to 150.
		t1 = isLast ? 80 : 130;
		t2 = isLast ? 100 : 150;
	}

	//steps for the results screen
	public void ResultsStep() {
		totalTimer++;
		// Each index starts 42 frames after the one before: index 1 uses the counter itself and
		// index 2 lags it by 42, so early timers are negative.
		int timer = totalTimer - (index - 1) * (TIME_PER_WEP+2);
		// Adding 1000 keeps the operand non-negative for timers down to -1000, which gives a phase
		// of 0 to 39; e.g. timer -42 gives 958 % 40 = 38.
		int slide = (timer + 1000) % TIME_PER_WEP;
		// The row number rises by one every 40 frames and is floored, so negative timers round
		// down: timer -42 gives -2, which places the row at y = -2 + (-1)*1.4 = -3.4.
		int pos = Mathf.FloorToInt(((float) timer)/TIME_PER_WEP);
		float h = 1.4f;
		transform.localPosition = new Vector3(0,-2 + (pos+1)*h,0);
		// During the first 20 frames of each 40-frame cycle, the row eases up from one row-height
		// below its target.
		if (slide <= 20) {
			transform.localPosition += new Vector3(0, KMath.EaseBoth(-1f*h, 0, slide/20f), 0);
		}
		// Fades in from 0.5 at timer 0 to 1 at timer 60, and sits lower still while the timer is
		// negative. The count-up runs over timers 61 to 80; the row then holds with PCT unchanged
		// until t1 and fades out by t2.
		if (timer <= 60) {
			PCT = 0;
			SetAlpha(0.5f + ((float) timer)/60 * 0.5f);
		}
		else if (timer <= 80) {
			PCT = KMath.EaseOut(0,1,(timer - 60) / 20f);
			// The Glow sprite fades from 0.6 to 0 alongside the count-up.
			transform.Find("Glow").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.6f * (1-(timer - 60) / 20f));
			SetAlpha(1);
		}
		else if (timer <= t1) {

		}
		else if (timer <= t2) {
			PCT = 1;
			SetAlpha(1 - ((float) (timer - t1)) / (t2 - t1));
		}
		else {
			done = true;
		}
		
		// BigGlow flashes from 0.1 to 0.4 over timers 60 to 65 and decays to 0 by 100; later steps
		// leave it as it is.
		if (timer <= 60) {
			transform.Find("BigGlow").SR().SetAlpha(0.1f);
		}
		else if (timer <= 65) {
			transform.Find("BigGlow").SR().SetAlpha(KMath.Linear(0.1f, 0.4f, (timer - 60) / 5f));
		}
		else if (timer <= 100) {
			transform.Find("BigGlow").SR().SetAlpha(KMath.Linear(0.4f, 0f, (timer - 65) / 35f));
		}
		
		// For startxp 900, endxp 1100 and PCT 0.5, xp is 1000.
		int xp = Mathf.RoundToInt(KMath.Linear(startxp, endxp, PCT));
		Refresh(xp);
		CheckUnlock(xp);

		// Beeps on each step that shows more XP than the step before.
		if (xp > lastXP && lastXP >= 0) {
			Audio.Play(Game.audio.xpbeep, Vector3.zero, 0.2f, 1);
		}
		lastXP = xp;
	}

	//sets the alpha (transparency) of the Big Weapon Slot
	public void SetAlpha(float pct) {
		alphaMult = pct;
		transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(1,1,1,pct);
		Color c = transform.Find("Accent").GetComponent<SpriteRenderer>().color;
		// Keeps the Accent alpha at half the slot alpha, matching the 0.5 set in Init.
		c.a = pct * 0.5f;
		transform.Find("Accent").GetComponent<SpriteRenderer>().color = c;
	}

	//checks if the weapon recently changed level and if so, displays the "WEAPON UPGRADED" Screen
	private void CheckUnlock(int xp) {
		if (RESULTS) {
			// The first call only records xp, so a level already held at startxp never triggers
			// the screen.
			if (oldXP >= 0) {
				int oldLvl = Me.weaponUpgrades.wepLvl(wepFam.key, oldXP);
				int lvl = Me.weaponUpgrades.wepLvl(wepFam.key, xp);
				if (lvl > oldLvl) {
					// Shows the weapon reached at the new level next to the icon of the weapon one
					// index below it in the same family.
					UnlockScreen.Show("WEAPON UPGRADED", wepFam.wepAt(xp).name, wepFam.wepAt(xp).getIcon(), wepFam.accent, wepFam.weps[wepFam.wepAt(xp).index-1].getIcon(), wepFam.wepAt(xp));
					Content.C_WEP.SetNEW(wepFam.wepAt(xp));
				}
			}
			oldXP = xp;
		}
	}
}
