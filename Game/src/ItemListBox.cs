/*
 * Shows one clickable entry in the item picker. Init fills its name, count, level, icon and accent
 * from an item definition and registers it as a gamepad target. A click or SelectCurrent tries to
 * use the item and closes the picker through the ItemSelector instance. FixedUpdate runs every
 * physics step: it eases the highlight and scale toward their targets and switches between the
 * icon and the cooldown display.
 */
using UnityEngine;

public class ItemListBox : kMonoBehaviour {
	private ItemDef def;
	private int index;
	private bool hover;
	bool isControllerSelectedLast;
	private float hoverPct;

	public void Init(ItemDef i, int index) {
		def = i;
		this.index = index;

		var poi = GamePadPOI.Add(gameObject, OnMouseDown);
		if (poi != null) poi.requireRaycast = false;

		transform.Find("Name").GetComponent<TextMesh>().text = def.name;
		// In range mode the count is left blank, matching CanUseItem, which ignores the count in
		// that mode.
		transform.Find("Num").GetComponent<TextMesh>().text = Game.options.range ? "" : "" + Me.itemStash.num(def.key);
		transform.Find("Level").GetComponent<TextMesh>().text = "LEVEL " + i.lvl();
		transform.Find("Icon").GetComponent<SpriteRenderer>().sprite = Content.C_ITEM.itemIcons[def.key];
		// Each accent channel is averaged with 0.2, so a channel of 1.0 becomes 0.6, and the whole
		// colour is drawn at half alpha.
		transform.Find("Accent").GetComponent<SpriteRenderer>().color = new Color((def.accent.r + .2f) / 2, (def.accent.g + .2f) / 2, (def.accent.b + .2f) / 2, .5f);
	}

	void OnMouseDown() {
		SelectCurrent();
	}

	public void SelectCurrent() {
		Game.round.tryUseItem(def.key);
		ItemSelector.instance.Hide();
	}

	void OnMouseEnter() {
		hover = true;
		hoverPct = 1;
	}

	void OnMouseExit() {
		hover = false;
	}

	bool isControllerSelected() {
		return ControllerMap_Game.group == ControllerMap_Game.Group.ITEMS && ControllerMap_Game.sel == index && GamePad.ACTIVE;
	}

	void FixedUpdate() {
		if (def != null) {
			// When the controller selection first lands on this box, the highlight jumps to full
			// so the move is visible.
			if (isControllerSelected() && !isControllerSelectedLast) {
				hoverPct = 1;
			}
			isControllerSelectedLast = isControllerSelected();

			// Exponential smoothing keeps 15/16 of the old value and adds 1/16 of the target,
			// which is 0.3 or 0. From 1 this gives (15 + 0.3) / 16 ≈ 0.956 after one step.
			hoverPct = (hoverPct * (15) + ((hover || isControllerSelected()) ? .3f : 0)) / (15 + 1);
			transform.Find("Hover").GetComponent<SpriteRenderer>().color = new Color((2 + def.accent.r) / 3, (2 + def.accent.g) / 3, (2 + def.accent.b) / 3, hoverPct);
			// Scale moves one fifth of the way toward 1.15 while hovered or selected, and toward 1
			// otherwise.
			transform.SetScale((transform.localScale.x * (4) + ((hover || isControllerSelected()) ? 1.15f : 1)) / 5);
			if (Me.itemStash.isCool(def.key)) {
				transform.Find("Icon").gameObject.SetActive(true);
				transform.Find("Dark").gameObject.SetActive(false);
				transform.Find("Cooldown").gameObject.SetActive(false);
				transform.Find("CooldownNum").gameObject.SetActive(false);
			} else {
				transform.Find("Icon").gameObject.SetActive(false);
				transform.Find("Dark").gameObject.SetActive(true);
				transform.Find("Cooldown").gameObject.SetActive(true);
				transform.Find("CooldownNum").gameObject.SetActive(true);
				transform.Find("Cooldown").Rotate(new Vector3(0, 0, -2));
				transform.Find("CooldownNum").TMP().text = "" + Me.itemStash.cooldowns[def.key];
			}
		}
	}
}
