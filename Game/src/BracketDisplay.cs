/*
 * Builds the on-screen tournament bracket from Tournament.bracket and rebuilds it whenever
 * Tournament.InfoChanged fires while the display is enabled. Refresh destroys the previous objects
 * and measures the tree's depth. It then spawns the winner slot, walks the match tree from the
 * finals spawning one BracketMatch per node, and adds a separator and round title per column.
 * FixedUpdate keeps the bracket centred horizontally and shows the reset countdown. With no
 * bracket the root is scaled to zero and the winner area is hidden.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BracketDisplay : MonoBehaviour
{
	private void Start()
	{
		// These children start hidden; DrawWinner shows them again only once the finals have a
		// winner.
		transform.Find("WinnerBack").Find("Reset").gameObject.SetActive(false);
		transform.Find("WinnerBack").Find("ResetTimer").gameObject.SetActive(false);
		transform.Find("WinnerBack").Find("Fireworks").gameObject.SetActive(false);
		transform.Find("WinnerBack").Find("XP").gameObject.SetActive(false);
		transform.Find("WinnerBack").gameObject.SetActive(false);
		this.Refresh();
	}

	private void Refresh()
	{
		this.Clear();
		transform.SetScale((Tournament.bracket != null) ? 1f : 0f);
		transform.Find("WinnerBack").gameObject.SetActive(Tournament.bracket != null);
		transform.Find("WinnerBack").Find("XP").TMP()
			.text = "+" + Tournament.winnerXPAward + " XP";
		if (Tournament.bracket != null)
		{
			// CountLevels returns the deepest match level, with the finals as 1, and one more
			// column is added for the champion. Finals plus two semifinals give 2 + 1 = 3.
			this.num_levels = this.CountLevels(Tournament.bracket.finals, 1) + 1;
			this.DrawWinner();
			this.DrawMatch(Tournament.bracket.finals, null, 1, 0);
			// Column i sits at x = -i * LEVEL_SPACING, matching where BracketMatch places level i,
			// and each separator sits half a spacing to its right. lvl_names holds seven names, so
			// this loop needs num_levels of at most seven.
			for (int i = 0; i < this.num_levels; i++)
			{
				GameObject sep = Spawn.GO(this.sepPrefab, transform, (float)(-(float)i + 0.5f) * BracketMatch.LEVEL_SPACING, -3.3f, 0f, null);
				this.seps.Add(sep);
				GameObject title = Spawn.GO(this.titlePrefab, transform, (float)(-(float)i) * BracketMatch.LEVEL_SPACING, -3.15f, 0f, null);
				title.transform.Find("Name").TMP().text = this.lvl_names[i];
				this.titles.Add(title);
			}
		}
	}

	/// <summary>
	/// A null child contributes 0, so the result is the largest level reached anywhere below.
	/// </summary>
	private int CountLevels(TourneyMatch match, int level)
	{
		if (match == null)
		{
			return 0;
		}
		return Mathf.Max(new int[]
		{
			level,
			this.CountLevels(match.child1, level + 1),
			this.CountLevels(match.child2, level + 1)
		});
	}

	private void DrawWinner()
	{
		this.winnerSlot = Spawn.GO(this.bracketSlotPrefab, transform, 0f, 0f, -0.1f, null);
		this.winnerSlot.Comp<BracketSlot>().Init(null, Tournament.bracket.finals.winner, -1, Tournament.bracket.finals.winner != null, false);
		transform.Find("WinnerBack").Find("Fireworks").gameObject.SetActive(Tournament.bracket.finals.winner != null);
		transform.Find("WinnerBack").Find("XP").gameObject.SetActive(Tournament.bracket.finals.winner != null);
		transform.Find("WinnerBack").Find("Reset").gameObject.SetActive(Tournament.bracket.finals.winner != null);
		transform.Find("WinnerBack").Find("ResetTimer").gameObject.SetActive(Tournament.bracket.finals.winner != null);
	}

	private void DrawMatch(TourneyMatch match, GameObject parentMatch, int level, int index)
	{
		GameObject matchObject = Spawn.GO(this.matchPrefab, transform, 0f, 0f, 0f, null);
		// The index doubles at each level, with the second child taking the odd value, so matches
		// at one level are numbered 0..2^(level-1)-1. BracketMatch uses this number to choose the
		// vertical slot.
		matchObject.Comp<BracketMatch>().Init(match, parentMatch, level, this.num_levels, index);
		this.slots.Add(matchObject);
		if (match.child1 != null)
		{
			this.DrawMatch(match.child1, matchObject, level + 1, index * 2);
		}
		if (match.child2 != null)
		{
			this.DrawMatch(match.child2, matchObject, level + 1, index * 2 + 1);
		}
	}

	private void FixedUpdate()
	{
		float width = (float)this.num_levels * BracketMatch.LEVEL_SPACING;
		// Columns extend leftward from 0, so shifting right by half the width minus half a column
		// centres them: 3 levels at spacing 3 give 4.5 - 1.5 = 3.
		transform.SetX(width / 2f - BracketMatch.LEVEL_SPACING / 2f);
		transform.Find("WinnerBack").Find("ResetTimer").TMP()
			.text = Tournament.RESET_TIMER_CAP - Tournament.resetTimer + string.Empty;
		// Once the timer reaches or passes the cap, the countdown number is replaced by "...".
		if (Tournament.RESET_TIMER_CAP - Tournament.resetTimer <= 0)
		{
			transform.Find("WinnerBack").Find("ResetTimer").TMP()
				.text = "...";
		}
	}

	private void Clear()
	{
		UnityEngine.Object.Destroy(this.winnerSlot);
		foreach (GameObject slot in this.slots)
		{
			UnityEngine.Object.Destroy(slot);
		}
		this.slots.Clear();
		foreach (GameObject sep in this.seps)
		{
			UnityEngine.Object.Destroy(sep);
		}
		this.seps.Clear();
		foreach (GameObject title in this.titles)
		{
			UnityEngine.Object.Destroy(title);
		}
		this.titles.Clear();
	}

	/// <summary>
	/// Paired with OnDisable so a disabled display does not rebuild; the Refresh in Start covers
	/// any state that existed before the first event.
	/// </summary>
	private void OnEnable()
	{
		Tournament.InfoChanged += this.Refresh;
	}

	private void OnDisable()
	{
		Tournament.InfoChanged -= this.Refresh;
	}

	public GameObject matchPrefab;

	public GameObject sepPrefab;

	public GameObject titlePrefab;

	public GameObject bracketSlotPrefab;

	public List<GameObject> slots = new List<GameObject>();

	public List<GameObject> seps = new List<GameObject>();

	public List<GameObject> titles = new List<GameObject>();

	private GameObject winnerSlot;

	private string[] lvl_names = new string[]
	{
		"CHAMPION",
		"FINALS",
		"SEMI-FINALS",
		"QUARTER-FINALS",
		"ROUND OF 16",
		"ROUND OF 32",
		"ROUND OF 64"
	};

	private int num_levels;
}
