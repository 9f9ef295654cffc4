/*
 * Shows the button that opens and closes an arc of ItemListBox entries. Show rebuilds one box per
 * item in Content.C_ITEM.items, and Hide destroys them. Over the first 20 fixed steps after Show,
 * FixedUpdate fades in the backdrop and eases each box out along the arc. Awake stores the static
 * instance, and boxes use it to close the picker after an item is used. The button's hover sprite
 * fades with the mouse, or pulses while missionFlash is set.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ItemSelector : kMonoBehaviour {
	public static ItemSelector instance;
	public bool showing;
	private int showTimer;
	public GameObject itemListBoxPrefab;
	public List<GameObject> boxes;
	public Sprite spriteEnabled;
	public Sprite spriteDisabled;
	private float Alpha;
	private int timer;
	/// <summary>
	/// Pulses the hover sprite until the first Toggle. Start clears it when there is no mission or
	/// the stash holds no items.
	/// </summary>
	private bool missionFlash = true;

	void Awake() {
		instance = this;
	}

	void Start () {
		// Setup runs only once the game is initialised, so the picker starts closed and the
		// backdrop click closes it.
		if (Game.initted) {
			Hide();
			transform.Find("ItemList").Find("Back").Comp<MouseDetector>().mouseDown = () => {
				Hide();
			};

			if (Game.options.mission == null || Me.itemStash.totalNumItems() == 0) missionFlash = false;

			transform.SR().sprite = Game.options.items && Game.options.mod.allowItems ? spriteEnabled : spriteDisabled;
		}
	}

	void OnMouseDown() {
		Toggle();
	}

	public void Toggle() {
		Audio.Play(Game.audio.menu, Vector3.zero, 1, 1);
		if (showing) Hide();
		else Show();
		GameChatBox.instance.HideChat();
		missionFlash = false;
	}

	void Show() {
		if (Game.options.items && Game.options.mod.allowItems) {
			showing = true;
			showTimer = 0;
			WeaponSelector.instance.hideGrid();

			// Old boxes are destroyed before rebuilding, so showing again never stacks duplicates.
			if (boxes != null) {
				foreach(GameObject b in boxes) {
					Destroy(b);
				}
			}
			
			boxes = new List<GameObject>();
			for (int i = 0; i < Content.C_ITEM.items.Count; i++) {
				GameObject box = Spawn.GO(itemListBoxPrefab, transform.Find("ItemList"), 0f, 0f);
				box.GetComponent<ItemListBox>().Init(Content.C_ITEM.items[i], i);
				// Every box starts at arc position -2. FixedUpdate then eases box i from there to
				// position i.
				setPos(box.transform, -2);
				boxes.Add(box);
			}

			transform.Find("ItemList").Find("Back").GetComponent<SpriteRenderer>().enabled = true;
			transform.Find("ItemList").Find("Back").GetComponent<SpriteRenderer>().SetAlpha(0);
			transform.Find("ItemList").Find("Back").Comp<BoxCollider2D>().enabled = true;

			if (GamePadPOI.ENABLED) GamePadPOI.Select(boxes[0]);
		}
	}

	public void Hide() {
		showing = false;
		if (boxes != null) {
			foreach(GameObject b in boxes) {
				Destroy(b);
			}
		}
		boxes = new List<GameObject>();
		transform.Find("ItemList").Find("Back").GetComponent<SpriteRenderer>().enabled = false;
		transform.Find("ItemList").Find("Back").Comp<BoxCollider2D>().enabled = false;
	}

	bool over;
	void OnMouseEnter() {
		over = true;
	}

	void OnMouseExit() {
		over = false;
	}

	void FixedUpdate() {
		showTimer++;
		timer++;

		// Alpha moves 0.2 per step and is clamped to 0..1, so a full fade takes 5 steps.
		Alpha = Mathf.Max(0, Mathf.Min(1, (over) ? Alpha + .2f : Alpha - .2f));
		transform.Find("Hover").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, (Game.options.items && Game.options.mod.allowItems) ? Alpha : 0);
		// The pulse overrides the hover alpha. It runs 0..1 with a period of 20π, about 63 steps.
		if (missionFlash) transform.Find("Hover").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, .5f + .5f*Mathf.Sin(timer/10f));

		if (showing) {
			// The backdrop alpha climbs from 0 to 1 over the same 20 steps as the box animation.
			if (showTimer <= 20) {
				Utils.SetAlpha(transform.Find("ItemList").transform.Find("Back").GetComponent<SpriteRenderer>(), showTimer / 20f);
			}

			for (int i = 0; i < boxes.Count; i++) {
				if (showTimer <= 20) {
					float pct = showTimer / 20f;
					float to = KMath.EaseOut(-2f, i, pct);
					setPos(boxes[i].transform, to);
				}
			}
		}
	}

	/// <summary>
	/// Places a point on a circle of radius 10 whose centre is 10 units left of the origin, so val
	/// 0 sits at the origin. The angle is val/30 radians: val 3 gives 0.1 rad, about (-0.05, 1.0),
	/// with the box turned about 5.7 degrees.
	/// </summary>
	void setPos(Transform t, float val) {
		float a = val / 30;
		float radius = 10;
		t.localPosition = new Vector3(radius * Mathf.Cos(a) - radius, radius * Mathf.Sin(a), 2);
		t.rotation = GO.Rotation((float) (a * 180 / Math.PI));
	}
}
