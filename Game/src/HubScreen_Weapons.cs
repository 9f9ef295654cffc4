/*
 * Lists one slot per weapon family in a scrollable column and forwards weapon clicks to the
 * showcase. Init only records a placeholder for each family. FixedUpdate spawns at most one
 * missing slot per tick, so the list fills in over several ticks. Update places every placeholder
 * from the scroller's position each frame and hides slots outside the visible band.
 */
using UnityEngine;
using System.Collections.Generic;

public class HubScreen_Weapons:HubScreen
{
	public GameObject slotPrefab;
	public static HubScreen_Weapons instance;

	class Placeholder{
		public Vector3 pos;
		public FamilyDef fam;
		public GameObject gameobject;
		public void SpawnGO(HubScreen_Weapons screen)
		{
			// Slots appear at x -5 and a slight negative z, and Update sets their y.
			gameobject = Spawn.GO(screen.slotPrefab, screen.transform, -5, 0, -0.1f);
			gameobject.Comp<HubWeaponSlot>().Init(screen, fam);
			screen.slots.Add(gameobject);
		}
	}
	List<Placeholder> placeholders = new List<Placeholder>();
	List<GameObject> slots = new List<GameObject>();
	public override void Init()
	{
		HubScreen_Weapons.instance = this;
		for (int i=0; i<Content.C_WEP.families.Count; i++)
		{
			Placeholder p = new Placeholder();
			p.pos = Vector3.zero;
			p.fam = Content.C_WEP.families[i];
			placeholders.Add(p);
		}
	}
	public override void Selected(){
		foreach (GameObject g in slots)
			g.GetComponent<HubWeaponSlot>().Refresh();
	}
	public override void Deselected(){
		
	}
	void Update()
	{
		if (!SelectedAndInitted())
		return;
		transform.Find("Scroller").GetComponent<Scroller>().Scroll(Input.GetAxis("scroll")*0.2f);
		float pct = transform.Find("Scroller").GetComponent<Scroller>().pct;
		for (int i=0; i<placeholders.Count; i++)
		{
			// Rows are spaced 0.32 apart starting at -0.3; at pct 0 row 3 sits at -1.26 and row 17
			// at -5.74, while row 18 at -6.06 is hidden.
			float y = -0.3f + (-0.32f)*(i+pct*(placeholders.Count-13.8f));
			placeholders[i].pos.y = y;
			if (placeholders[i].gameobject!=null)
			{
				placeholders[i].gameobject.transform.SetY(y);
				placeholders[i].gameobject.SetActive(y <= 0 && y >= -6);
			}
		}
	}
	void FixedUpdate()
	{
		if (!SelectedAndInitted())
		return;
		for (int i=0; i<placeholders.Count; i++)
		{
			// The break limits spawning to one slot per tick.
			if (placeholders[i].gameobject==null){
				placeholders[i].SpawnGO(this);
				break;
			}
		}
		for (int i=0; i<slots.Count; i++)
			slots[i].Comp<HubWeaponSlot>().OnFrm();
	}
    public void WepClicked(WeaponDef def)
	{
		transform.Find("Showcase").Comp<WeaponsShowcase>().SelectWeapon(def);
	}
}
