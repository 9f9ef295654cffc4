/*
 * The accept button starts mission "T" at index 0 and uses the same 0.8–1 hover fade as the
 * decline button.
 */
using UnityEngine;

public class LobbyTutDialogYes : MonoBehaviour {

	bool hover;
	float hoverPct = 0.8f;
	void OnMouseDown() {
		Scene_Lobby.instance.StartMission("T", 0);
	}
	void OnMouseEnter() {
		hover = true;
	}
	void OnMouseExit() {
		hover = false;
	}
	void FixedUpdate() {
		// Fades in over 2 ticks at 0.1 each and out over 4 ticks at 0.05 each.
		hoverPct = Mathf.Max(0.8f, Mathf.Min(1f, hover ? hoverPct + 0.1f : hoverPct - 0.05f));
		transform.SR().color = new Color(1, 1, 1, hoverPct);
	}
}
