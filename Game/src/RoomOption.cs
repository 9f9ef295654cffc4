/*
 * One row of the room options list, built from an OptionConstraint. Init spawns one button per
 * value, packed right to left into rows that fit a width of 4, and shows the name of the currently
 * stored value. Clicking toggles the row open. Toggling first closes every option through the
 * holder, and non-hosts are kept closed. FixedUpdate animates the hover highlight, eases the
 * height toward the open or closed size, and fades the buttons in or out. While closed, the button
 * colliders are moved out of reach.
 */
using Steamworks;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class RoomOption : kMonoBehaviour
{
	private float btnHeight = 0.24f;

	/// <summary>
	/// Current animated height, eased each fixed step toward openHeight or closedHeight.
	/// </summary>
	public float height = 0.24f;

	public bool open;

	private float closedHeight = 0.24f;

	/// <summary>
	/// Recomputed in Init as the closed height plus one btnHeight per row of buttons.
	/// </summary>
	private float openHeight = 0.48f;

	private int index;

	public GameObject buttonPrefab;

	public OptionConstraint constraint;

	public int numRows = 1;

	public int numPerRow = 0;

	/// <summary>
	/// Width available for a row of buttons; numPerRow is how many btnWid fit in it.
	/// </summary>
	private float fullWidth = 4f;

	private float btnPadding = 0.02f;

	public Action refreshAction;

	private bool hover;

	private float hoverPct;

	public List<GameObject> buttons = new List<GameObject>();

	public void RefreshVal()
    {
		if(this.refreshAction != null)
        {
			refreshAction.Invoke();
        }
    }

	public GameObject AddOption(int index, string name, string icon, string tooltip, float btnWid)
	{
		// Row and column come from the slot index and numPerRow, so slots fill a row before
		// wrapping to the next.
		int row = (int)Math.Floor((float)index / (float)numPerRow);
		int column = index % numPerRow;
		// x counts leftward from the right edge at 4. With btnWid 1, column 1 centres at 4 - 1 -
		// 0.04 - 0.5 = 2.46. Rows start 1.5 closed heights below the option and step down by
		// btnHeight.
		GameObject button = Spawn.GO(buttonPrefab, base.gameObject.transform, 4f - (float)column * btnWid - btnPadding * (float)(column + 1) - btnWid / 2f, -1.5f * closedHeight - btnHeight * (float)row);
		button.transform.Find("Value").TMP().text = name;
		// Text and back start fully transparent; FixedUpdate fades them in only while the row is
		// open.
		button.transform.Find("Value").TMP().SetAlpha(0f);
		button.transform.Find("Back").transform.localScale = new Vector3(btnWid, 1f, 1f);
		button.transform.Find("Back").SR().SetAlpha(0f);
		button.transform.Find("Hover").transform.localScale = new Vector3(btnWid, 1f, 1f);
		// The icon shows only when its key is in the holder's icon table, placed 0.15 in from the
		// button's left edge.
		if (icon != null && GameOptionsHolder.instance.optionIcons.ContainsKey(icon))
		{
			button.transform.Find("Icon").SR().enabled = true;
			button.transform.Find("Icon").SR().sprite = GameOptionsHolder.instance.optionIcons[icon];
			button.transform.Find("Icon").SetX((btnWid / 2f - 0.15f) * -1f);
		}
		else
		{
			button.transform.Find("Icon").SR().enabled = false;
		}
		button.Comp<ToolTip>().tooltipEnabled = (tooltip != null);
		button.Comp<ToolTip>().text = tooltip;
		// Collider width matches the drawn button width.
		button.GetComponent<BoxCollider2D>().size = new Vector2(btnWid, button.GetComponent<BoxCollider2D>().size.y);
		return button;
	}

	public void Init(OptionConstraint c, int ind)
	{
		constraint = c;
		index = ind;
		DestroyBtns();
		float btnWid = c.btnWid;
		// A width of zero or less means auto-size to the longest name at 0.12 per character plus
		// 0.2, so a 10-character name gives 1.4.
		if (btnWid <= 0f)
		{
			for (int i = 0; i < c.names.Length; i++)
			{
				if ((float)c.names[i].Length * 0.12f + 0.2f > btnWid)
				{
					btnWid = (float)c.names[i].Length * 0.12f + 0.2f;
				}
			}
		}
		// With btnWid 1.4, floor(4 / 1.4) = 2 fit per row; five names then need ceil(5 / 2) = 3
		// rows and an openHeight of 0.24 + 3 × 0.24 = 0.96.
		numPerRow = (int)Math.Floor(fullWidth / btnWid);
		numRows = (int)Math.Ceiling((float)c.names.Length / (float)numPerRow);
		openHeight = closedHeight + (float)numRows * btnHeight;
		// Slot indices are reversed (Length - j - 1) while slots fill from the right, so within a
		// row the values read left to right; with 3 values, value 0 takes slot 2, the leftmost.
		for (int j = 0; j < c.vals.Length; j++)
		{
			GameObject button = AddOption(c.vals.Length - j - 1, c.names[j], (c.iconStrings == null) ? null : c.iconStrings[j], (c.tooltips == null) ? null : c.tooltips[j], btnWid);
			RoomOptionButton optionButton = button.GetComponent<RoomOptionButton>();
			optionButton.Init(c, j, index);
			optionButton.optionGameObject = base.gameObject;
			buttons.Add(button);
		}
		// The selected value is found with Equals against the stored option. If none matches, the
		// first name is shown; with duplicates, the last match wins.
		object option = Game.options.GetOption<object>(c.key);
		int selectedIndex = 0;
		for (int k = 0; k < c.vals.Length; k++)
		{
			if (c.vals[k].Equals(option))
			{
				selectedIndex = k;
			}
		}
		base.transform.Find("Value").TMP().text = c.names[selectedIndex];
		// Full opacity marks a non-default value only when highlightNonDefault is set; otherwise
		// the row stays at 0.5.
		base.transform.SR().SetAlpha(((!option.Equals(c.def) && c.highlightNonDefault) ? 1f : 0.5f));
		string text = Game.options.tooltips.ContainsKey(c.key) ?Game.options.tooltips[c.key] : null;
		base.transform.Comp<ToolTip>().tooltipEnabled = (text != null);
		base.transform.Comp<ToolTip>().text = text;
	}

	private void DestroyBtns()
	{
		foreach(GameObject button in this.buttons)
        {
			UnityEngine.Object.Destroy(button);
        }
		this.buttons.Clear();
	}

	private void OnMouseDown()
	{
		Toggle();
	}

	private void Toggle()
	{
		Audio.Play(Game.audio.menu, Vector3.zero);
		bool wasOpen = open;
		// wasOpen is read before CloseAll, so closing every option can't change the state this
		// toggle flips from.
		GameOptionsHolder.instance.CloseAll();
		open = !wasOpen;
		// Non-hosts never end up open; they only hear the sound and close the others.
		if(Game.me != null && !Game.me.isHost())
        {
			open = false;
        }
	}

	public void Close()
	{
		if (open)
		{
			Toggle();
		}
	}

	private void OnMouseEnter()
	{
		hover = true;
		// Mouse hover switches controller navigation to NONE.
		ControllerMap_Room.group = ControllerMap_Room.Group.NONE;
	}

	private void OnMouseExit()
	{
		hover = false;
	}

	private void Start()
	{
		// Registers as a gamepad target that toggles the row, available only to the host.
		GamePadPOI.Add(gameObject, (Action)delegate
		{
			OnMouseDown();
		}, () => (Game.me != null && Game.me.isHost()));
        foreach (GameObject button in buttons) {
			button.transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			button.transform.Find("Value").TMP().color = new Color(1f, 1f, 1f, 0f);
		}
	}

	private void FixedUpdate()
	{
		if (Game.me != null)
		{
			// Controller navigation reaching this option's button list (group OPTION with sel
			// equal to index) opens it automatically.
			if (!open && ControllerMap_Room.group == ControllerMap_Room.Group.OPTION && ControllerMap_Room.sel == index)
			{
				Toggle();
			}
			// hoverPct rises 0.2 per step while hovered or selected in OPTIONLIST (host only) and
			// falls 0.1 otherwise, clamped to [0, 1]. A full fade-in takes 5 steps and a full
			// fade-out takes 10.
			hoverPct = Mathf.Max(0f, Mathf.Min(1f, ((hover || (ControllerMap_Room.group == ControllerMap_Room.Group.OPTIONLIST && ControllerMap_Room.sel == index)) && Game.me.isHost()) ? (hoverPct + 0.2f) : (hoverPct - 0.1f)));
			base.transform.Find("Hover").SR().color = new Color(1f, 1f, 1f, hoverPct);
			base.transform.Find("Value").transform.SetX(KMath.EaseBoth(3.9f, 3.6f, hoverPct));
			base.transform.Find("Value").TMP().SetColorGradient(new Color(KMath.Linear(1f, 0f, hoverPct), KMath.Linear(1f, 0f, hoverPct), KMath.Linear(1f, 0f, hoverPct)), new Color(KMath.Linear(0.8f, 0f, hoverPct), KMath.Linear(0.9f, 0.1f, hoverPct), KMath.Linear(1f, 0.2f, hoverPct)));
			// Each step keeps two thirds of the old height; easing from 0.24 toward 0.96, the
			// first step gives 0.48.
			height = (height * 2f + (open ? openHeight : closedHeight)) / 3f;
			foreach (GameObject button in this.buttons) {
				if (open) {
					button.transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, Mathf.Min(1f, button.transform.Find("Back").GetComponent<SpriteRenderer>().color.a + 0.1f));
					button.transform.Find("Value").TMP().color = new Color(1f, 1f, 1f, Mathf.Min(1f, button.transform.Find("Value").TMP().color.a + 0.1f));
					button.transform.Find("Icon").SR().SetAlpha(Mathf.Min(1f, button.transform.Find("Icon").SR().color.a + 0.1f));
					// Open buttons keep their collider at its normal offset so they can be
					// clicked.
					button.GetComponent<BoxCollider2D>().offset = new Vector2(0f, 0f);
				}
				else {
					button.transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, Mathf.Max(0f, button.transform.Find("Back").GetComponent<SpriteRenderer>().color.a - 0.1f));
					button.transform.Find("Value").TMP().color = new Color(1f, 1f, 1f, Mathf.Max(0f, button.transform.Find("Value").TMP().color.a - 0.1f));
					button.transform.Find("Icon").SR().SetAlpha(Mathf.Max(0f, button.transform.Find("Icon").SR().color.a - 0.1f));
					// Closed buttons shift their colliders by 1000 on both axes so the faded
					// buttons can't be clicked.
					button.GetComponent<BoxCollider2D>().offset = new Vector2(1000f, 1000f);
				}
			}
		}
	}
}
