/*
 * Slides one of four lobby panels into view while the previous one slides back to x = 20. SetState
 * records the outgoing and incoming panels and resets trans, and FixedUpdate eases both panels by
 * trans.
 */
using System.Collections.Generic;
using UnityEngine;

public class LobbySliders : MonoBehaviour {

	public enum SliderState { NEWS, MP, SP, LB }
	/// <summary>
	/// Static, but Start resets it, so each new lobby begins on NEWS.
	/// </summary>
	public static SliderState state = SliderState.NEWS;

	public GameObject sel, old;
	/// <summary>
	/// Starts at 1, so the first ticks place the News panel at its end position with no animation.
	/// </summary>
	public float trans = 1;

	void Start() {
		state = SliderState.NEWS;
		sel = transform.Find("Slider_" + "News").gameObject;
		old = transform.Find("Slider_" + "Multiplayer").gameObject;

		transform.Find("Slider_News").SetX(20);
		transform.Find("Slider_Multiplayer").SetX(20);
		transform.Find("Slider_Singleplayer").SetX(20);
		transform.Find("Slider_Leaderboards").SetX(20);
	}

	public Dictionary<GameObject, float> endXDic = new Dictionary<GameObject,float>();
	public void SetState(SliderState s) {
		// Choosing the state that is already current does nothing, so no animation restarts.
		if (state != s) {
			state = s;
			old = sel;
			sel = GetGameObject(state);
			trans = 0;
		}
	}
	GameObject GetGameObject(SliderState s) {
		switch (s) {
			case SliderState.NEWS: return transform.Find("Slider_News").gameObject;
			case SliderState.MP: return transform.Find("Slider_Multiplayer").gameObject;
			case SliderState.SP: return transform.Find("Slider_Singleplayer").gameObject;
			case SliderState.LB: return transform.Find("Slider_Leaderboards").gameObject;
		}
		return null;
	}

	public void FixedUpdate() {
		// Halves the remaining distance to 1 each tick: 0 → 0.5 → 0.75 → 0.875, so the slide eases
		// out and never quite reaches 1.
		trans = (trans + 1) / 2;
		// orthographicSize × aspect is half the view width, so News stops one unit inside the
		// right edge while the other panels stop at x = 0.
		endXDic[transform.Find("Slider_News").gameObject] = Camera.main.orthographicSize * Camera.main.aspect - 1f;
		endXDic[transform.Find("Slider_Multiplayer").gameObject] = 0f;
		endXDic[transform.Find("Slider_Singleplayer").gameObject] = 0f;
		endXDic[transform.Find("Slider_Leaderboards").gameObject] = 0f;

        old.transform.SetX(KMath.Linear(endXDic[old], 20f, trans));
        sel.transform.SetX(KMath.Linear(20f, endXDic[sel], trans));
	}
}
