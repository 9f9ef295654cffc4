/*
 * Shows the experience earned during a turn. Damage and extra XP reported through Got build a
 * counter, GotSkill stacks one badge per distinct skill type, and FixedUpdate runs a frame-counted
 * animation driven by the timer field. On the 180th fixed step after the last Got the counter
 * starts fading, and XP flyers spawn: one per point shown plus five per badge. Past step 200 the
 * badges are destroyed. Totals reset at each turn start through the Round.InitTurn subscription
 * held while the object is enabled.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameXPInd : kMonoBehaviour {

	//----------
	// static
	//----------
	static public GameXPInd instance;
	
	//-----------
	// public inspector
	//-----------
	
	public int XP=0;

	public int DMG=0;

	public int MISC_XP=0;

	public int XPShown = 0;

	public GameObject skillShotPrefab;

	public Sprite ptlPrefab;

	public Sprite bufPrefab;

	public Sprite bmpPrefab;

	public Sprite killPrefab;

	public Sprite targetPrefab;

	public Sprite assassinationPrefab;

	public Sprite juggernotPrefab;

	public int sparkleTimer = 1000;
	List<GameObject> skillShots = new List<GameObject>();
	List<string> skillStrings = new List<string>();
	int skillTimer = 1000;
	/// <summary>
	/// Starting at 1000 keeps the display in its hidden, past-200 state until the first Got resets
	/// it to 0.
	/// </summary>
	public int timer = 1000;
	/// <summary>
	/// sclMult grows toward 1.5 by a fifth of the gap on each Got (0.8, then 0.94, then 1.052) and
	/// drops back to 0.8 once hidden. begSclMult is the pop-in over the first 10 steps.
	/// </summary>
	float sclMult = 1f, begSclMult = 1f, dmgAlphaMult = 0.5f, glowMult = 0.2f;
	Color glowColor = new Color(1f,1f,1f,1f);

	//-----------
	// ready
	//-----------
	public void Awake() {
		instance = this;
	}

	public void Got(int dmg, int miscXP=0) {
		// Range and SP games don't count XP.
		if(Game.options.type==GameType.RANGE || Game.options.type==GameType.SP) return;
		DMG += dmg;
		MISC_XP += miscXP;
		// Damage divided by ten, rounded up, plus the extra XP: 25 damage and 3 extra gives
		// ceil(2.5) + 3 = 6.
		XP = Mathf.CeilToInt(((float)DMG)/10f)+MISC_XP;
		timer = 0;
		sclMult += (1.5f-sclMult)*0.2f;
		if(Game.round.me.shotLast!=null) {
			glowColor = Game.round.me.shotLast.accent;
			transform.Find("Ind").transform.Find("XP").TMP().SetColorGradient(Color.white,Game.round.me.shotLast.accent.Lighten(3));
		}
		sparkleTimer = 0;
		Refresh();
	}

	public void GotSkill(string type) {
		// Each skill type appears at most once per display cycle; the list is cleared when the
		// display hides.
		if(Game.options.range || skillStrings.Contains(type)) return;
		Audio.Play(Game.audio.skillshot,Vector3.zero,1f);
		var go = Spawn.GO(skillShotPrefab,transform);
		if(type=="ptl") {
			go.GetComponent<SpriteRenderer>().sprite = ptlPrefab;
		} else if(type=="buf") {
			go.GetComponent<SpriteRenderer>().sprite = bufPrefab;
		} else if(type=="bmp") {
			go.GetComponent<SpriteRenderer>().sprite = bmpPrefab;
		} else if(type=="kill") {
			go.GetComponent<SpriteRenderer>().sprite = killPrefab;
		} else if(type=="target") {
			go.GetComponent<SpriteRenderer>().sprite = targetPrefab;
		} else if(type=="ass") {
			go.GetComponent<SpriteRenderer>().sprite = assassinationPrefab;
		} else if(type=="jug") {
			go.GetComponent<SpriteRenderer>().sprite = juggernotPrefab;
		}
		// New badges go to index 0, so the newest rises in front while older ones are pushed on by
		// 100 per index in the animation below.
		skillShots.Insert(0,go);
		skillTimer = 0;
		skillStrings.Insert(0,type);
	}

	public int getSkillXP() {
		int skillXP = 0;
		// Five XP per badge, matching the five flyers each badge spawns at step 180.
		foreach(GameObject go in skillShots) skillXP+=5;
		return skillXP;
	}

	//-----------
	// public +
	//-----------
	public void Reset() {
		XP = 0;
		DMG = 0;
		MISC_XP = 0;
	}
	//-----------
	// private +
	//-----------
	public void Refresh() {
		// XPShown snapshots XP so the flyer count at step 180 matches the number shown.
		XPShown = XP;
		transform.Find("Ind").transform.Find("XP").TMP().text = "+"+XP+" xp";
		transform.Find("Ind").transform.Find("DMG").TMP().text = DMG>0?DMG+" damage":string.Empty;
	}
	void FixedUpdate() {
		timer++;
		sparkleTimer++;
		if(timer<=10) {
			if(timer==1) transform.Find("Ind").transform.Find("Flash").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0.5f);
			transform.Find("Ind").transform.Find("Flash").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,(1f-((float)timer)/10f));
			begSclMult = KMath.EaseOut(0.5f,1f,((float)timer)/10f);
		} else {
			transform.Find("Ind").transform.Find("Flash").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			begSclMult = 1f;
		}
		if(timer<=200) {
			float selSclMult = KMath.Bump(1f,0.1f,((float)timer)/(250f+50f));
			transform.Find("Ind").localScale = new Vector3(selSclMult*sclMult*begSclMult,selSclMult*sclMult*begSclMult,1f);
			if(timer<=180) {
				transform.Find("Ind").transform.Find("XP").TMP().SetAlpha(1f);
				transform.Find("Ind").transform.Find("DMG").TMP().SetAlpha(dmgAlphaMult);
				transform.Find("Ind").transform.Find("Glow").GetComponent<SpriteRenderer>().color = new Color(glowColor.r,glowColor.g,glowColor.b,glowMult);
			} else {
				transform.Find("Ind").transform.Find("XP").TMP().SetAlpha(1f-((float)(timer-180))/20f);
				transform.Find("Ind").transform.Find("DMG").TMP().SetAlpha(dmgAlphaMult*(1f-((float)(timer-180))/20f));
				transform.Find("Ind").transform.Find("Glow").GetComponent<SpriteRenderer>().color = new Color(glowColor.r,glowColor.g,glowColor.b,glowMult*(1f-((float)(timer-180))/20f));
			}
			if(timer==180) {
				Audio.Play(Game.audio.xppop,Vector3.zero,0.5f);
				transform.Find("Ind").transform.Find("Ring").GetComponent<ParticleSystem>().Emit(1);
				var xpStart = 40f;
				var index=1;
				for(int i=0; i<XPShown; i++) {
					var xpFlyer = Spawn.GO(Scene_Game.instance.xpFlyerPrefab);
					xpFlyer.GetComponent<XPFlyer>().Init(index,xpStart,Vector3.zero);
					xpStart+=5f;
					index++;
				}
				var skillStart = 200f;
				foreach(var skillShot in skillShots) {
					skillShot.GetComponent<ParticleSystem>().Emit(40);
					skillShot.GetComponent<SpriteRenderer>().SetAlpha(0f);
					skillShot.GetComponent<SpriteRenderer>().enabled = false;
					for(int i=0; i<5; i++) {
						var xpFlyer = Spawn.GO(Scene_Game.instance.xpFlyerPrefab);
						xpFlyer.GetComponent<XPFlyer>().Init(index,xpStart,skillShot.transform.localPosition);
						xpStart+=5f;
						index++;
					}
				}
			}
		} else {
			transform.Find("Ind").transform.Find("XP").TMP().SetAlpha(0f);
			transform.Find("Ind").transform.Find("DMG").TMP().SetAlpha(0f);
			transform.Find("Ind").transform.Find("Glow").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			sclMult = 0.8f;
			foreach(var skillShot in skillShots) {
				Destroy(skillShot);
			}
			skillShots.Clear();
			skillStrings.Clear();
		}
		skillTimer = Mathf.Min(skillTimer+1,20);
		for(int i=0; i<skillShots.Count; i++) {
			// This local timer shadows the field. It is the badge's eased progress from 0 toward
			// 100 over 20 steps, plus 100 per index, so index 0 rises and fades in while later
			// badges sit past 100 and shrink toward the base.
			int timer = Mathf.RoundToInt(KMath.EaseOut(0,100f,(((float)skillTimer)/20))) + (i*100);
			if(timer<=100) {
				skillShots[i].transform.localPosition = new Vector3(0f,(0.8f)*((float)timer)/100f,0f);
				skillShots[i].transform.localScale = KMath.Linear(new Vector3(0.6f,0.6f,1f),new Vector3(1f,1f,1f),((float)timer)/100f);
				skillShots[i].GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,((float)timer)/100f);
			} else {
				skillShots[i].transform.localPosition = new Vector3(0,KMath.EaseOut(0.8f,0.1f,((float)(timer-100))*0.001f),((float)timer)/1000f);
				skillShots[i].transform.localScale = KMath.EaseOut(new Vector3(1f,1f,1f),new Vector3(0f,0f,1f),((float)(timer-100))*0.001f);
				float alpha = 0.6f*Mathf.Max(0f,(1f-((float)(timer-100))/100f))+0.6f-((float)(timer-100))*0.0005f;
				skillShots[i].GetComponent<SpriteRenderer>().color = new Color(alpha,alpha,alpha,1f);
			}
			// this.timer is the field, not the local above; the sway phase lags three steps per
			// index.
			skillShots[i].transform.rotation = GO.Rotation(Mathf.Sin((((float)this.timer)-(i*3f))*0.1f)*3);
		}

		// Sparkles thin out after a Got: every 3rd step up to 10, every 4th up to 20, every 5th up
		// to 30 and every 6th up to 40. For example, step 12 fires through the second branch and
		// step 15 through the third.
		if(sparkleTimer<=10 && sparkleTimer%3==0) {
			transform.Find("Ind").Find("Sparkle").Comp<ParticleSystem>().Emit(1);
		} else if(sparkleTimer<=20 && sparkleTimer%4==0) {
			transform.Find("Ind").Find("Sparkle").Comp<ParticleSystem>().Emit(1);
		} else if(sparkleTimer<=30 && sparkleTimer%5==0) {
			transform.Find("Ind").Find("Sparkle").Comp<ParticleSystem>().Emit(1);
		} else if(sparkleTimer<=40 && sparkleTimer%6==0) {
			transform.Find("Ind").Find("Sparkle").Comp<ParticleSystem>().Emit(1);
		}
	}
	public void OnEnable() {
		Round.InitTurn+=Reset;
	}
	public void OnDisable() {
		Round.InitTurn-=Reset;
	}
}
