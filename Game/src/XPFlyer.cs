/*
 * An XP particle that flies from the XP indicator, plus an offset, to a corner spot set by the
 * camera aspect. It is tinted with the last fired shot's accent colour. After reaching the spot it
 * adds one XP to the HUD, plays a hit sound, and triggers praise on certain flyer numbers. It
 * destroys itself 5 seconds later.
 */
using UnityEngine;
using System;

public class XPFlyer:kMonoBehaviour{
	private int timer;
	private float time;
	private int flyerNum;
	private Vector3 startPos;
	private Vector3 initialVec;
	private Vector3 endPos;
	private bool ended;
	///////////////////////
	public void Init(int flyerNum, float time, Vector3 offset){
		startPos = GameXPInd.instance.transform.position + offset;
		transform.position = startPos;

		// A random direction of length 2 gives each flyer its own outward burst.
		initialVec = UnityEngine.Random.onUnitSphere * 2;

		// The target depends on aspect, so it stays near the screen's left edge at any width.
		endPos = new Vector3(-4*Camera.main.aspect,-5+.21f*Camera.main.aspect,0);

		//Color
		if(Game.round.me.shotLast!=null){
			var col = Color.Lerp(Game.round.me.shotLast.accent, new Color(1,1,1,1), 0.3f);
			transform.GetComponent<TrailRenderer>().material.SetColor("_TintColor", col);
			transform.Find("Glow").GetComponent<SpriteRenderer>().color = Game.round.me.shotLast.accent;
			transform.Find("Glow").GetComponent<SpriteRenderer>().SetAlpha(0.3f);
			transform.Find("Sparks").GetComponent<ParticleSystem>().startColor = Game.round.me.shotLast.accent;
			transform.Find("Glow").GetComponent<ParticleSystem>().startColor = Game.round.me.shotLast.accent;
		}

		this.time = time;
		this.flyerNum = flyerNum;
	}
	private void FixedUpdate(){
		//Don't let flyers appear before actual XP bar (which only loads once Game starts):
		if(Game.initted){
			timer++;
			// Progress counts ticks over time: with time 50, tick 25 gives 0.5.
			var pp = timer/time;
			if(pp<1){
				//Set position:
				var pos = KMath.EaseOut(startPos, startPos+initialVec, pp);
				var pos2 = KMath.EaseIn(pos, endPos, pp);
				pos2.z = -1;//Else it flickers behind screen
				transform.position = new Vector3(pos2.x, pos2.y, -1);
			}else{
				End();
			}
		}
	}
	private void End(){
		// The flag means XP, sound and praise happen only once.
		if(!ended){
			HUDHealthArmorInd.instance.XP ++;
			// The fourth argument grows with flight time as time*2/100, capped at 1.4: time 50
			// gives 1.
			Audio.Play(Game.audio.xpFlyerHit, Vector3.zero, 1, Mathf.Min(1.4f, time*2/100f));
			ended = true;
			transform.localPosition = new Vector3(endPos.x,endPos.y,1);
			transform.Find("Glow").transform.GetComponent<SpriteRenderer>().enabled = false;
			// Sparks are moved far off-screen instead of being stopped.
			transform.Find("Sparks").transform.position = new Vector3(-1000,-1000,0);
			transform.Find("Glow").GetComponent<ParticleSystem>().Emit(1);

			// The delay keeps the trail and the emitted glow particle visible until they finish.
			Destroy(gameObject, 5);

			// Praise levels 0 to 4 fire on the 10th, 20th, 30th, 40th and 50th flyer. Other
			// numbers give none.
			if(flyerNum==10){
				XPPraise.instance.Praise(0);
			}else if(flyerNum==20){
				XPPraise.instance.Praise(1);
			}else if(flyerNum==30){
				XPPraise.instance.Praise(2);
			}else if(flyerNum==40){
				XPPraise.instance.Praise(3);
			}else if(flyerNum==50){
				XPPraise.instance.Praise(4);
			}
		}
	}
}
