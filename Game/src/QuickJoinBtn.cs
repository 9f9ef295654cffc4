/*
 * Quick-join button: a click or gamepad activation plays a sound and asks the lobby to quick-join.
 * It fades a hover highlight in and out.
 */
using UnityEngine;

public class QuickJoinBtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GamePadPOI.Add(gameObject, new System.Action(OnMouseDown));
	}

    void OnMouseDown() {
        Audio.Play(Game.audio.menu, Vector3.zero);
        Scene_Lobby.instance.QuickJoin();
    }

    bool hover;
    float hoverPct;

    void OnMouseEnter() {
        hover = true;
    }

    void OnMouseExit() {
        hover = false;
    }

    void FixedUpdate() {
        // While the button is hovered or gamepad-selected, the highlight rises by 0.4 per step and
        // reaches full alpha in three steps (0.4, 0.8, 1). Otherwise it falls by 0.2 per step and
        // fades out in five, clamped to 0..1.
        hoverPct = Mathf.Max(0f, Mathf.Min(1f, hover || GamePadPOI.isSel(gameObject) ? hoverPct + .4f : hoverPct - .2f));
        transform.Find("Hover").SR().color = new Color(1f, 1f, 1f, hoverPct);
    }
}
