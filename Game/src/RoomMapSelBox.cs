/*
 * One entry in the map selection list. Init fills its name, lock overlay, XP multiplier label and
 * minimap from a MapDef and remembers its list index. A mouse click or gamepad confirm calls
 * Select, which stores that index in the game options and closes the selector, but only for
 * unlocked maps. FixedUpdate fades the hover highlight in and out, and while the controller
 * selection is on this entry it nudges the shared Scroller so the entry stays in view.
 */
using UnityEngine;
using System.Collections;

public class RoomMapSelBox : kMonoBehaviour {
	private MapDef def;
	public int index;
	private bool hover;
	private float hoverAlpha;
	/// <summary>
	/// Shared by every box and handed to TextSize on each Init.
	/// </summary>
	public static Hashtable textDict = new Hashtable();

    void Start() {
        // The gamepad focus callback scrolls the list up when the box sits above y 0, and down
        // when it sits below -3.
        GamePadPOI.Add(gameObject, OnMouseDown, null, null, () => {
            if (transform.position.y > 0)
                RoomMapSel.instance.transform.Find("Scroller").Comp<Scroller>().Scroll(.02f);
            else if (transform.position.y < -3)
                RoomMapSel.instance.transform.Find("Scroller").Comp<Scroller>().Scroll(-.02f);
        });
    }

	public void Init(MapDef map, int index) {
		def = map;
		this.index = index;
		transform.Find("Name").TM().text = map.name;
		transform.Find("Random").SR().enabled = map.random;

        transform.Find("Lock").GetComponent<SpriteRenderer>().enabled = !map.criteria.Unlocked();
        // For unlocked maps the lock text is hidden by alpha 0 as well as by an empty string.
        transform.Find("Lock").Find("Text").GetComponent<TextMesh>().color = new Color(1, 1, 1, map.criteria.Unlocked() ? 0 : 1);
        TextSize ts = new TextSize(transform.Find("Lock").Find("Text").GetComponent<TextMesh>(), textDict);
		transform.Find("Lock").Find("Text").GetComponent<TextMesh>().text = map.criteria.Unlocked() ? 
            string.Empty : ts.AddBreaks(map.criteria.UnlockDesc(), 1.7f);

		// Rounded to two decimals, so 1.5 shows as "1.5" followed by a smaller "x". The label
		// shows only for unlocked maps whose multiplier is not exactly 1.
		transform.Find("XPMult").TMP().text = System.Math.Round(map.xpMult, 2) + "<size=1.2>x";
		transform.Find("XPMult").Comp<MeshRenderer>().enabled = map.criteria.Unlocked() && map.xpMult != 1;
		RedrawMap();
	}

	public void RedrawMap() {
		transform.Find("Map").GetComponent<MiniTerrain>().SetColor(Content.C_THM.GetTheme(Game.options.theme).color);
		transform.Find("Map").GetComponent<MiniTerrain>().Draw(def.hpa, Content.C_THM.GetTheme(Game.options.theme));
	}

	void OnMouseDown() {
		Select();
	}

	public void Select() {
		// Locked maps ignore selection entirely, with no sound and no option change.
		if (!def.criteria.Unlocked())
			return;

		Audio.Play(Game.audio.menu);
		Game.options.map = index;
		Game.options.SendOptions();
		RoomMapSel.instance.Hide();
	}

	void OnMouseEnter() {
		hover = true;
        // Mouse hover clears the controller group, so a gamepad highlight elsewhere does not stay
        // lit alongside this one.
        ControllerMap_Room.group = ControllerMap_Room.Group.NONE;
	}

	void OnMouseExit() {
		hover = false;
    }

    void FixedUpdate() {
        bool sel = ControllerMap_Room.group == ControllerMap_Room.Group.MAPSEL && ControllerMap_Room.sel == index;
        // The alpha climbs 0.5 per step and falls 0.1, clamped to 0..1, so the highlight fades in
        // within two fixed steps and out over ten.
        hoverAlpha = Mathf.Max(0, Mathf.Min(1, (hover || sel) ? hoverAlpha + .5f : hoverAlpha - .1f));
		transform.Find("Hover").SR().color = new Color(1, 1, 1, hoverAlpha);

        if (sel) {
            if (transform.position.y > 0)
                RoomMapSel.instance.transform.Find("Scroller").Comp<Scroller>().Scroll(.02f);
            else if (transform.position.y < -3)
                RoomMapSel.instance.transform.Find("Scroller").Comp<Scroller>().Scroll(-.02f);
        }
    }
}
