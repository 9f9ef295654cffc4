/*
 * One tournament setting row that opens into a grid of choice buttons. Init builds one button per
 * constraint value, gives every button the width of the longest name, packs as many per row as fit
 * in a width of 2, then shows the name of the current value. A click closes every row through
 * TourneyOptionsHolder and toggles this one, but only for the host and only before a bracket
 * exists. FixedUpdate eases the height toward its open or closed size, which the holder reads to
 * stack rows, and fades the child buttons in or out.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TourneyOption : kMonoBehaviour
{
    private float btnHeight = 0.22f;

    public float height = 0.22f;
	private float closedHeight = 0.22f;
	private float openHeight = 0.44f;
	public bool open;

	private int numPerRow;
	private int numRows = 1;
	private float fullWidth = 2f;
	private float btnPadding = 0.02f;

	public GameObject buttonPrefab;
	public OptionConstraint constraint;
	private List<GameObject> buttons = new List<GameObject>();

	private bool hover;
	private float hoverPct;

	public System.Action refreshAction = null;

	public void RefreshVal()
	{
        if (refreshAction != null) refreshAction();
    }

	public GameObject AddOption(int index, string name, float btnWid)
	{
		// Row and column come from the index: with numPerRow 3, index 4 gives row 1, pos 1.
		// Columns run leftward from x 2, each btnWid wide plus padding, and rows step down by
		// btnHeight.
		int row = (int)Math.Floor((float)index/(float)numPerRow);
		int pos = index - row * numPerRow;
		GameObject btn = Spawn.GO(buttonPrefab, gameObject.transform, 2f - pos * btnWid - (btnPadding * (pos+1)) - btnWid/2f, -0.33f -btnHeight*row);
		btn.transform.Find("Value").TMP().text = name;
		btn.transform.Find("Value").TMP().SetAlpha(0f);
		btn.transform.Find("Back").transform.localScale = new Vector3(btnWid, 1f, 1f);
		btn.transform.Find("Back").SR().SetAlpha(0f);
		btn.transform.Find("Hover").transform.localScale = new Vector3(btnWid, 1f, 1f);
		btn.GetComponent<BoxCollider2D>().size = new Vector2(btnWid, btn.GetComponent<BoxCollider2D>().size.y);
		return btn;
	}

	public void Init(OptionConstraint c)
	{
		constraint = c;
		DestroyBtns();

		//these things are to spread out the names of each option as much as possible
		float maxNameLength = 0f;
		for (int i = 0; i < c.names.Length; i++)
		{
			if (c.names[i].Length * 0.12f + 0.2f > maxNameLength)
				maxNameLength = (c.names[i].Length * 0.12f + 0.2f);
		}
		// Example: if the longest name has 5 characters, every button is 5*0.12+0.2 = 0.8 wide.
		// That gives floor(2/0.8) = 2 per row, so 5 names need 3 rows and the open height is
		// 0.22+3*0.22 = 0.88.
		numPerRow = (int)Math.Floor(fullWidth/maxNameLength);
		numRows = (int)Math.Ceiling((float)c.names.Length/(float)numPerRow);
		openHeight = closedHeight + numRows*btnHeight;

		for (int i = 0; i < c.vals.Length ; i++)
		{
			// Buttons take layout indices in reverse, so the first value gets the highest index.
			// With a single row, that puts the first value leftmost and the last value rightmost.
			GameObject optButton = AddOption(c.vals.Length-i-1, c.names[i], maxNameLength);
			optButton.GetComponent<TourneyOptionButton>().Init(c, i);
			optButton.GetComponent<TourneyOptionButton>().optionGameObject = gameObject;
			buttons.Add(optButton);
		}

		// If no value Equals the stored option, the label falls back to the first name. If several
		// values match, the last match wins.
		object cur = Tournament.options.GetOption<object>(c.key);

		int currentIndex = 0;
		for (int i = 0; i < c.vals.Length ; i++)
		{
			if (c.vals[i].Equals(cur))
				currentIndex = i;
		}

		transform.Find("Value").TMP().text = c.names[currentIndex];
	}

	private void DestroyBtns()
	{
		foreach (GameObject g in buttons)
		{
			Destroy(g);
		}
		buttons.Clear();
	}

	void OnMouseDown()
	{
        Audio.Play(Game.audio.menu, Vector3.zero);
        // The old state is read before CloseAll closes every row, including this one. The click
        // therefore toggles this row while closing any other.
        bool b = open;
		TourneyOptionsHolder.instance.CloseAll();
		open = !b;
		// A client that isn't host can't open the row, and nobody can once a bracket exists. The
		// row stays closed, because CloseAll already shut it.
		if ((Tournament.me != null && !Tournament.me.isHost()) || Tournament.bracket != null)
		{
			open = false;
		}
	}

    void OnMouseEnter()
    {
        hover = true;
    }

    void OnMouseExit()
    {
        hover = false;
    }

	void Start()
	{
		// The gamepad can select this row only while Game.me is the host.
		GamePadPOI.Add(gameObject, OnMouseDown, () => Game.me != null && Game.me.isHost());
		foreach(GameObject g in buttons)
		{
			g.transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			g.transform.Find("Value").TMP().color = new Color(1f,1f,1f,0f);
		}
	}

	void FixedUpdate()
	{
		if (Tournament.me != null)
		{
			hoverPct = Mathf.Max(0, Mathf.Min(1, (hover || GamePadPOI.isSel(gameObject)) && (Tournament.me.isHost()) && Tournament.bracket == null ? hoverPct + 0.2f : hoverPct - 0.1f));
			transform.Find("Hover").SR().color = new Color(1f,1f,1f,hoverPct);

			transform.Find("Value").transform.SetX(KMath.EaseBoth(1.9f, 1.6f, hoverPct));
			transform.Find("Value").TMP().color = new Color(KMath.Linear(1f, 0, hoverPct), KMath.Linear(1f, 0.1f, hoverPct), KMath.Linear(1f, 0.2f, hoverPct), 1f);

			// Height moves a third of the way to its target each fixed step. Opening from 0.22
			// toward 0.88 gives 0.44, then about 0.59.
			height = (height*2f + (open ? openHeight : closedHeight))/3f;

			foreach(GameObject g in buttons)
			{
				if (open)
				{
					g.transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,Mathf.Min(1f, g.transform.Find("Back").GetComponent<SpriteRenderer>().color.a + 0.1f));
					g.transform.Find("Value").TMP().color = new Color(1f,1f,1f, Mathf.Min(1f, g.transform.Find("Value").TMP().color.a + 0.1f));
					g.GetComponent<BoxCollider2D>().offset = new Vector2(0f, 0f);
				}
				else
				{
					g.transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,Mathf.Max(0f, g.transform.Find("Back").GetComponent<SpriteRenderer>().color.a - 0.1f));
					g.transform.Find("Value").TMP().color = new Color(1f,1f,1f, Mathf.Max(0f, g.transform.Find("Value").TMP().color.a - 0.1f));
					// Besides fading out, each button of a closed row has its collider moved 1000
					// units away, so the hidden buttons can't catch mouse input.
					g.GetComponent<BoxCollider2D>().offset = new Vector2(1000f, 1000f);
				}
			}
		}
	}
}
