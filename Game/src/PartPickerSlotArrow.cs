/*
 * Forwards a mouse click or gamepad activation to its row as a left or right step. Init must run
 * before a click, since slot is used without a check.
 */
using UnityEngine;

public class PartPickerSlotArrow : MonoBehaviour {

    private PartPickerSlot slot;
    private bool left;

	// Use this for initialization
	void Start () {
        GamePadPOI.Add(gameObject, new System.Action(OnMouseDown));
	}

    public void Init(PartPickerSlot slot, bool left) {
        this.slot = slot;
        this.left = left;
    }

    void OnMouseDown() {
        Audio.Play(Game.audio.menu, Vector3.zero);
        slot.ArrowClicked(left);
    }
}
