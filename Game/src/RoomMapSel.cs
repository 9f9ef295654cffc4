/*
 * Host-only map picker panel. Show spawns one button per theme and one box per map, and Hide
 * destroys them both. While showing, FixedUpdate slides the panel in over 10 steps and lays the
 * boxes out in a grid of PER_ROW columns scrolled by a Scroller. Boxes outside the view are
 * collapsed to zero scale. Show and Hide also switch the controller navigation group. Picking a
 * theme stores it in the options, sends them, and redraws every box.
 */
using Steamworks;
using System;
using System.Collections.Generic;
using UnityEngine;

public class RoomMapSel : kMonoBehaviour
{
	/// <summary>
	/// Set in Awake, so it refers to the most recently awakened panel.
	/// </summary>
	public static RoomMapSel instance;

	/// <summary>
	/// Columns per row in the map box grid.
	/// </summary>
	public static int PER_ROW = 5;

	public GameObject themePrefab;

	public GameObject boxPrefab;

	public bool showing;

	public List<GameObject> themes = new List<GameObject>();

	public List<GameObject> boxes = new List<GameObject>();

	/// <summary>
	/// Counts fixed steps since Show. It drives the 10-step slide-in and the 30-step wait before
	/// gamepad buttons may close the panel.
	/// </summary>
	private int showingTimer;

	private void Awake()
    {
		instance = this;
    }

	public void Start()
	{
		base.transform.Find("Top").Find("XCol").Comp<MouseDetector>().mouseDown = delegate
		{
			Hide();
		};
	}

	public void Show()
	{
		// Only a host whose panel isn't already showing builds it, so repeated calls don't
		// duplicate the spawned objects.
		if (!showing && Game.me.isHost())
		{
			showing = true;
			showingTimer = 0;
			for (int i = 0; i < Content.C_THM.themes.Length; i++)
			{
				// Theme buttons sit in one row spaced 0.54 apart, starting at x = -5.6.
				GameObject theme = Spawn.GO(themePrefab, base.transform, -5.6f + 0.54f * (float)i, 2.7f, -1.1f);
				theme.GetComponent<RoomMapSelTheme>().Init(this, Content.C_THM.themes[i], i);
				themes.Add(theme);
			}
			for (int j = 0; j < Content.C_MAP.maps.Length; j++)
			{
				GameObject box = Spawn.GO(boxPrefab, base.transform, 0f, 0f, -0.1f);
				box.GetComponent<RoomMapSelBox>().Init(Content.C_MAP.maps[j], j);
				boxes.Add(box);
			}
		}
		// Navigation moves to map selection only if some controller group is active, that is, not
		// NONE.
		if (ControllerMap_Room.group != ControllerMap_Room.Group.NONE)
		{
			ControllerMap_Room.group = ControllerMap_Room.Group.MAPSEL;
		}
	}

	public void Hide()
	{
		if (showing)
		{
			showing = false;
			foreach (GameObject theme in themes)
			{
				UnityEngine.Object.Destroy(theme);
			}
			themes.Clear();
			foreach (GameObject box in boxes)
			{
				UnityEngine.Object.Destroy(box);
			}
			boxes.Clear();
		}
		// Navigation falls back to MAP only when it was inside this panel.
		if (ControllerMap_Room.group == ControllerMap_Room.Group.MAPSEL || ControllerMap_Room.group == ControllerMap_Room.Group.MAPSEL_THEME)
		{
			ControllerMap_Room.group = ControllerMap_Room.Group.MAP;
		}
	}

	public void SelectTheme(int themeIndex)
	{
		Game.options.theme = themeIndex;
		Game.options.SendOptions();
		foreach(GameObject box in boxes)
        {
			box.Comp<RoomMapSelBox>().RedrawMap();
        }
	}

	private void FixedUpdate()
	{
		if (showing)
		{
			showingTimer++;
			if (showingTimer <= 10)
			{
				// Eases y from -10 to 0 by timer/10, so the panel is in place after step 10.
				base.transform.localPosition = new Vector3(0f, KMath.EaseOut(-10f, 0f, (float)showingTimer / 10f), -2f);
			}
			base.transform.Find("Scroller").Comp<Scroller>().Scroll(Input.GetAxis("scroll") * 0.3f);
			float pct = base.transform.Find("Scroller").Comp<Scroller>().pct;
			for (int i = 0; i < this.boxes.Count; i++)
			{
				Vector3 localPosition = this.boxes[i].transform.localPosition;
				localPosition.x = -4.7f + 2.3f * (float)(i % RoomMapSel.PER_ROW);
				// Box i sits in column i % 5 and row i / 5. With 12 boxes the last row is 2, so
				// pct 1 gives row + (2 - 2.6), which moves every box up by 1.08.
				localPosition.y = 0.9f + -1.8f * ((float)Mathf.FloorToInt((float)i / (float)RoomMapSel.PER_ROW) + pct * ((float)Mathf.FloorToInt((float)(this.boxes.Count - 1) / (float)RoomMapSel.PER_ROW) - 2.6f));
				this.boxes[i].transform.localPosition = localPosition;
				// Boxes whose y falls outside the open range (-8, 2.65) are collapsed to zero
				// scale.
				this.boxes[i].transform.localScale = ((localPosition.y < 2.65f && localPosition.y > -8f) ? new Vector3(1f, 1f, 1f) : new Vector3(0f, 0f, 0f));
			}
		}
		else
		{
			base.transform.localPosition = new Vector3(0f, -10f, -2f);
		}
		// The collider follows showing, so the click that hides the panel only registers while it
		// is visible.
		base.transform.Comp<BoxCollider2D>().enabled = showing;
	}

	public void Update()
    {
		if(GamePad.GetButton(GamePad.Button.Back) || GamePad.GetButton(GamePad.Button.Start) || GamePad.GetButton(GamePad.Button.B) || GamePad.GetButton(GamePad.Button.Y) || GamePad.GetButton(GamePad.Button.X))
        {
			// Gamepad close needs more than 30 fixed steps since Show, so a held button doesn't
			// close the panel as soon as it opens.
			if(this.showingTimer > 30)
            {
				Hide();
            }
        }
    }

	private void OnMouseDown()
	{
		Hide();
	}
}
