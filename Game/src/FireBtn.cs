/*
 * Fire button that sends a shot on click and picks its sprite each physics tick from the firing
 * state. It shows the ready sprite when Firing.canFire holds, the locked sprite once this turn's
 * shot is fired, and the not-turn sprite otherwise. The hover glow fades in only while ready;
 * every other state snaps it to zero.
 */
using UnityEngine;

public class FireBtn : kMonoBehaviour {
	
	public Sprite readyState;
	public Sprite lockedState;
	public Sprite notturnState;
	
	bool over;
	float Alpha;
	
	void OnMouseDown() {
		Audio.Play (Game.audio.menu, Vector3.zero, 1, 1, false);

		Firing.Fire ();
	}
	
	void OnMouseEnter() {
		over = true;
	}
	
	void OnMouseExit() {
		over = false;
	}
	
	void FixedUpdate() {
		if (Game.initted) if (Game.round != null) if (Game.round.me != null) {
			if (Firing.canFire()) {
				GetComponent<SpriteRenderer>().sprite = readyState;

				Alpha = Mathf.Max(0, Mathf.Min(1, over ? Alpha + 0.2f : Alpha - 0.2f));
			}
			else if (!Game.round.me.myTurn()) {
				GetComponent<SpriteRenderer>().sprite = notturnState;
				Alpha = 0;
			}
			else if (Firing.firedYet) {
				GetComponent<SpriteRenderer>().sprite = lockedState;
				Alpha = 0;
			}
			else if (!Game.round.canShoot) {
				GetComponent<SpriteRenderer>().sprite = notturnState;
				Alpha = 0;
			}
			else {
				GetComponent<SpriteRenderer>().sprite = notturnState;
				Alpha = 0;
			}
			
			
			transform.Find("FireGlow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, Alpha);
		}
	}
	
}
