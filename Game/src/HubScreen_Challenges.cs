/*
 * Builds a scrollable two-column grid of challenge slots on the hub screen. Init creates one
 * placeholder per challenge definition, holding a position and an empty slot reference. While the
 * screen is selected and initialized, FixedUpdate spawns a slot object for the first placeholder
 * that lacks one, at most one per physics step, so slots appear gradually. While this screen is
 * the selected one, Update passes the scroll axis to the Scroller child and repositions every
 * spawned slot from the scroll percentage.
 */
using System.Collections.Generic;
using UnityEngine;

public class HubScreen_Challenges : HubScreen
{
	public static HubScreen_Challenges instance;

	public GameObject slotPrefab;

	private List<Placeholder> placeholders = new List<Placeholder>();

	private List<GameObject> slots = new List<GameObject>();

	public void Awake()
	{
		HubScreen_Challenges.instance = this;
	}

	public override void Init()
	{
		for (int i = 0; i < Content.C_CHAL.challenges.Count; i++)
		{
			HubScreen_Challenges.Placeholder placeholder = new HubScreen_Challenges.Placeholder();
			placeholder.pos = Vector3.zero;
			placeholder.def = Content.C_CHAL.challenges[i];
			this.placeholders.Add(placeholder);
		}
	}

	public override void Selected()
	{
		List<GameObject>.Enumerator enumerator = this.slots.GetEnumerator();
		while (enumerator.MoveNext())
		{
		}
	}

	public override void Deselected()
	{
	}

	private void Update()
	{
		if (Hub.SelectedScreen() == base.gameObject)
		{
			base.transform.Find("Scroller").GetComponent<Scroller>().Scroll(Input.GetAxis("scroll") * 0.2f);
			float pct = base.transform.Find("Scroller").GetComponent<Scroller>().pct;
			for (int i = 0; i < this.placeholders.Count; i++)
			{
				// Even indices go in the left column at x -4.2 and odd indices in the right column
				// at x 0.1.
				float x = -4.2f + 4.3f * (float)(i % 2);
				float y;
				// The row is floor(i/2), and pct shifts every row by (last row index - 3.8) rows.
				// For example, with 21 challenges the last row is 10, so at pct 0 row 0 sits at y
				// 1.8, and at pct 1 every slot moves by -1.4 * 6.2 = -8.68.
				float y2 = y = 1.8f + -1.4f * ((float)Mathf.FloorToInt((float)i / 2f) + pct * ((float)Mathf.FloorToInt((float)(this.placeholders.Count - 1) / 2f) - 3.8f));
				this.placeholders[i].pos.x = x;
				this.placeholders[i].pos.y = y2;
				if (this.placeholders[i].gameobject != null)
				{
					this.placeholders[i].gameobject.transform.SetXY(x, y2);
					// Slots pushed above y 3 are deactivated rather than destroyed, so they
					// reappear when scrolled back.
					this.placeholders[i].gameobject.SetActive(y <= 3f);
				}
			}
		}
	}

	private void FixedUpdate()
	{
		if (this.SelectedAndInitted())
		{
			for (int i = 0; i < this.placeholders.Count; i++)
			{
				if (this.placeholders[i].gameobject == null)
				{
					this.placeholders[i].SpawnGO(this);
					// Stopping after one spawn spreads the instantiation cost over several physics
					// steps.
					break;
				}
			}
		}
	}

	/// <summary>
	/// Pairs a challenge definition with its grid position and the slot object, which stays null
	/// until FixedUpdate spawns it.
	/// </summary>
	private class Placeholder
	{
		public Vector3 pos;

		public ChallengeDef def;

		public GameObject gameobject;

		public void SpawnGO(HubScreen_Challenges screen)
		{
			// The spawn is skipped if the screen has been destroyed; the placeholder then stays
			// empty and is retried on the next step.
			if (screen != null && screen.transform != null && screen.gameObject != null)
			{
				this.gameobject = Spawn.GO(screen.slotPrefab, screen.transform, -5f, 0f, -0.1f, null);
				this.gameobject.Comp<HubChallengeSlot>().Init(this.def);
				screen.slots.Add(this.gameobject);
			}
		}
	}
}
