/*
 * Shows one mission set at a time in the lobby and lets the arrows page through the sets. Redraw
 * rebuilds the header, the lock overlay and one box per mission. It then resets the timer that
 * FixedUpdate uses to fade the header in and slide the holder into place. ArrowClicked changes the
 * static set index and triggers this redraw.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class LobbySPSlots : kMonoBehaviour
{
	/// <summary>
	/// This index is static, so the chosen set is kept across scene loads, and other code can read
	/// it.
	/// </summary>
	public static int set = 1;
	int redrawTimer = 0;
	bool redrawRight = false;
	
	public GameObject boxPrefab;
	
	List<GameObject> boxes = new List<GameObject>();
	
	
	void Start()
	{
		if(Game.initted)
		{
			set = 1;
			while(Content.C_MIS.missionSetList[set].isComplete() && set < Content.C_MIS.missionSetList.Count-1) set++;
			Redraw();
		}
	}
	
	TextSize ts_lock;
	public static Hashtable textDict_lock = new Hashtable();
	
	void Redraw()
	{
		// Built lazily on the first Redraw and reused after that. The static textDict_lock is
		// shared by every instance of this class.
		if(ts_lock == null) ts_lock = new TextSize(transform.Find("SetHolder").Find("Lock").Find("Desc").TM(), textDict_lock);
		
		MissionSetDef def = Content.C_MIS.missionSetList[set];
		transform.Find("SetHolder").Find("Top").Find("MissionSet").TMP().text = "Mission Set " + set;
		transform.Find("SetHolder").Find("Top").Find("Title").TMP().text = def.name;
		transform.Find("SetHolder").Find("Top").Find("ArrowLeft").SR().enabled = set>0;
		transform.Find("SetHolder").Find("Top").Find("ArrowRight").SR().enabled = set<Content.C_MIS.missionSetList.Count-1;
		transform.Find("SetHolder").Find("Lock").SR().enabled = !def.criteria.Unlocked();
		// The unlock description is wrapped by AddBreaks to a width of 2.8. When the set is
		// unlocked, the text is cleared and the lock sprite is hidden.
		transform.Find("SetHolder").Find("Lock").Find("Desc").TM().text = def.criteria.Unlocked() ? "" : ts_lock.AddBreaks(def.criteria.UnlockDesc(), 2.8f);
		
		List<MissionDef> smi = def.missions;
		
		foreach(GameObject go in boxes) Destroy(go);
		boxes = new List<GameObject>();
		for(int i = 0; i < smi.Count; i++)
		{
			// Boxes stack downward 0.52 units apart from y = 1.4. For example, the third box (i =
			// 2) sits at y = 0.36.
			GameObject go = Spawn.GO(boxPrefab, transform.Find("SetHolder"), 0, 1.4f-i*0.52f, -0.2f);
			boxes.Add(go);
		}
		transform.Find("SetHolder").Find("Top").Find("Check").GetComponent<SpriteRenderer>().enabled = Me.missionControl.isFullSetComplete(Content.C_MIS.missionSetList[set].key);
		
		// Calls FixedUpdate once right away, so the first fade frame (timer 1 of 20) is applied
		// this frame instead of waiting for the next physics step.
		FixedUpdate();
	}
	
	void FixedUpdate()
	{
		redrawTimer++;
		// The timer keeps rising after 20, so the animation runs once per reset. Alpha goes from
		// 1/20 up to 1, and the holder eases to x = 2 from 2.15 when moving right or from 1.85
		// when moving left.
		if(redrawTimer <= 20)
		{
			transform.Find("SetHolder").Find("Top").Find("MissionSet").TMP().color = new Color(0.44f, 0.52f, 0.6f, redrawTimer/20f);
			transform.Find("SetHolder").Find("Top").Find("Title").TMP().SetAlpha(redrawTimer/20f);
			if(redrawRight)
			{
				transform.Find("SetHolder").transform.SetX(KMath.EaseOut(2.15f, 2f, redrawTimer/20f));
			}
			else
			{
				transform.Find("SetHolder").transform.SetX(KMath.EaseOut(1.85f, 2f, redrawTimer/20f));
			}
		}
	}
	
	public void ArrowClicked(bool right)
	{
		int oldSet = set;
		// Clamped to 0 through Count-1. A click past either end leaves the set unchanged, so no
		// redraw or animation happens.
		set = Mathf.Max(0, Mathf.Min(Content.C_MIS.missionSetList.Count-1, right ? set+1 : set-1));
		if(set != oldSet)
		{
			redrawTimer = 0;
			redrawRight = right;
			Redraw();
		}
	}
}
