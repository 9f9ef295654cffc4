/*
 * Sidebar button that toggles the hub on click, on gamepad selection or on the Start button, and
 * fades its Hover sprite in and out.
 */
using UnityEngine;

public class SidebarHubBtn : kMonoBehaviour {

	bool hover;
	float hoverPct;

	void Start () {
		GamePadPOI.Add (gameObject, OnMouseDown);
	}

	void OnMouseDown () {
		Audio.Play (Game.audio.menu, Vector3.zero);
		Hub.Toggle ();
	}

	void OnMouseEnter () {
		hover = true;
	}

	void OnMouseExit () {
		hover = false;
	}

	void FixedUpdate () {
		// Fades in over 3 steps at +0.4 and out over 5 steps at -0.2, clamped to 0..1.
		hoverPct = Mathf.Max (0, Mathf.Min (1, hover || GamePadPOI.isSel(gameObject) ? (hoverPct + 0.4f) : (hoverPct - 0.2f)));
		transform.Find ("Hover").SR ().color = new Color (1, 1, 1, hoverPct);
	}

	void Update () {
		// Start opens the hub only in scenes where the sidebar is shown.
		if (Sidebar.ShouldShow () && GamePad.GetButtonDown (GamePad.Button.Start)) {
			OnMouseDown ();
		}
	}

}
