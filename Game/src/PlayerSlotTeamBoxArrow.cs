/*
 * Team-change arrow on a player slot. Each arrow hides itself when its direction has no further
 * team, and gamepad selection follows that visibility. Hover raises its alpha from 0.5 to 1.
 */
using UnityEngine;

public class PlayerSlotTeamBoxArrow : kMonoBehaviour {

    private PlayerSlot slot;
    private bool right;

	// Use this for initialization
	void Start () {
        // The predicate lets the gamepad select the arrow only while its sprite is shown.
        GamePadPOI.Add(gameObject, new System.Action(OnMouseDown), delegate() {
            return transform.GetComponent<SpriteRenderer>().enabled;
        });
	}

    public void Init(PlayerSlot slot, bool right) {
        this.slot = slot;
        this.right = right;
        SetVis();
    }

    void OnMouseDown() {
        if (slot != null) {
            Audio.Play(Game.audio.menu, Vector3.zero);
            slot.ArrowPressed(right);
            // Visibility is refreshed after the press, because the press can change the team.
            SetVis();
        }
    }

    void SetVis() {
        if (slot != null) {
            if (right) {
                // The right arrow shows for team values below 2 and the left arrow for values
                // above 0, so at team 0 only the right arrow shows.
                transform.GetComponent<SpriteRenderer>().enabled = slot.p.team < 2;
            }
            else {
                transform.GetComponent<SpriteRenderer>().enabled = slot.p.team > 0;
            }
        }
    }

    void OnMouseEnter() {
        transform.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
    }

    void OnMouseExit() {
        transform.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
    }
}
