/*
 * Places one bracket match: it spawns two slots for the teams, positions itself by level and
 * sibling index, and draws connector lines to its parent match. Vertical spacing shrinks at each
 * deeper level so the whole tree fits in BRACKET_HEIGHT. The lines read the parent's world y, so
 * the parent must be positioned first; DrawMatch spawns each parent before its children.
 */
using System;
using UnityEngine;

public class BracketMatch : MonoBehaviour
{
	public void Init(TourneyMatch match, GameObject parent_match, int level, int num_levels, int index)
	{
		this.match = match;
		this.parent_match = parent_match;
		this.slot1 = Spawn.GO(this.slotPrefab, transform, 0f, this.SEPARATION * 0.5f, 0f, null);
		// Winner and loser are decided by reference comparison; with no winner, both flags are
		// false.
		this.slot1.Comp<BracketSlot>().Init(match, match.t1, match.t1hp, (object)match.winner == (object)match.t1, match.winner != null && (object)match.winner != (object)match.t1);
		this.slot2 = Spawn.GO(this.slotPrefab, transform, 0f, -this.SEPARATION * 0.5f, 0f, null);
		this.slot2.Comp<BracketSlot>().Init(match, match.t2, match.t2hp, (object)match.winner == (object)match.t2, match.winner != null && (object)match.winner != (object)match.t2);
		// The finals (level 1) sit one column left of the champion slot at x = 0.
		transform.SetX((float)level * -BracketMatch.LEVEL_SPACING);
		if (level <= 1)
		{
			transform.SetY(0f);
		}
		else
		{
			float scale = 1f;
			// Y_SPACING(1) divides by zero, hence the level-1 case above. Example with 3 levels at
			// level 2: Y_SPACING(3) = 5/3, so scale = (5 - 5/3)/5 = 2/3. Y_SPACING(2) = 5, giving
			// y = 2.5 * 2/3 ≈ 1.67 for index 0 and (2.5 - 5) * 2/3 ≈ -1.67 for index 1.
			for (int i = num_levels; i > level; i--)
			{
				scale *= (this.BRACKET_HEIGHT - this.Y_SPACING(i)) / this.BRACKET_HEIGHT;
			}
			transform.SetY((this.BRACKET_HEIGHT / 2f - this.Y_SPACING(level) * (float)index) * scale);
		}
		transform.Find("Progress").gameObject.SetActive(match.state == TourneyMatch.TourneyMatchState.STARTED);
		float gap = BracketMatch.LEVEL_SPACING - this.SLOT_WID;
		if (parent_match != null)
		{
			transform.Find("HLine1").gameObject.SetActive(true);
			transform.Find("HLine2").gameObject.SetActive(true);
			transform.Find("VLine").gameObject.SetActive(true);
			transform.Find("HLine1").SetX(this.SLOT_WID / 2f);
			// HLine1 runs from the slot edge for LINE_TURN_PCT of the gap, VLine turns there, and
			// HLine2 covers the rest at the parent's height. HLine2 is nudged by LINE_END_SPACING
			// toward this match, so the two children meet different points of the parent.
			transform.Find("HLine2").SetX(this.SLOT_WID / 2f + gap * this.LINE_TURN_PCT + this.LINE_THICKNESS);
			transform.Find("VLine").SetX(this.SLOT_WID / 2f + gap * this.LINE_TURN_PCT);
			transform.Find("HLine1").SetScaleX(10f * gap * this.LINE_TURN_PCT);
			transform.Find("HLine2").SetScaleX(10f * (gap * (1f - this.LINE_TURN_PCT) - this.LINE_THICKNESS));
			transform.Find("HLine2").SetGlobalY(parent_match.transform.position.y);
			transform.Find("HLine2").AddToY((parent_match.transform.position.y > transform.position.y) ? (-this.LINE_END_SPACING) : this.LINE_END_SPACING);
			// VLine is anchored at the higher of the two horizontal lines and scaled by their
			// distance plus one line thickness.
			transform.Find("VLine").SetY(Mathf.Max(transform.Find("HLine1").transform.localPosition.y, transform.Find("HLine2").transform.localPosition.y));
			transform.Find("VLine").SetScaleY(10f * (Mathf.Abs(transform.Find("HLine1").transform.localPosition.y - transform.Find("HLine2").transform.localPosition.y) + this.LINE_THICKNESS));
		}
		else
		{
			// The finals have no parent match, so only one straight line crosses the full gap to
			// the champion column.
			transform.Find("HLine1").gameObject.SetActive(true);
			transform.Find("HLine2").gameObject.SetActive(false);
			transform.Find("VLine").gameObject.SetActive(false);
			transform.Find("HLine1").SetX(this.SLOT_WID / 2f);
			transform.Find("HLine1").SetScaleX(10f * gap);
		}
		Color color;
		if (match.state == TourneyMatch.TourneyMatchState.FINISHED)
		{
			color = new Color(0.4f, 0.9f, 0.9f, 0.8f);
		}
		else
		{
			color = new Color(0.4f, 0.7f, 0.7f, 0.5f);
		}
		transform.Find("HLine1").SR().color = color;
		transform.Find("HLine2").SR().color = color;
		transform.Find("VLine").SR().color = color;
	}

	public float Y_SPACING(int level)
	{
		// The divisor is the number of gaps at this level, 2^(level-1) - 1; level 3 has 3 gaps,
		// giving 5/3.
		return this.BRACKET_HEIGHT / ((float)Mathf.RoundToInt(Mathf.Pow(2f, (float)(level - 1))) - 1f);
	}

	public static float LEVEL_SPACING = 3f;

	public GameObject slotPrefab;

	private TourneyMatch match;

	private GameObject parent_match;

	private GameObject slot1;

	private GameObject slot2;

	private float BRACKET_HEIGHT = 5f;

	private float SEPARATION = 0.32f;

	private float SLOT_WID = 2.3f;

	private float LINE_THICKNESS = 0.02f;

	private float LINE_END_SPACING = 0.16f;

	private float LINE_TURN_PCT = 0.3f;
}
