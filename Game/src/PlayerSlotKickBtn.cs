using UnityEngine;

/// <summary>
/// The host's kick button on another player's room row. After a confirm it sends "KickPlayer"
/// (cuid:string) on the game connection; the server disconnects that player with reason "kicked".
/// </summary>
public class PlayerSlotKickBtn : MonoBehaviour {
	Player p;
	bool hover;

	public void Init(bool show, Player p) {
		this.p = p;
		gameObject.SetActive(show);
	}

	void OnMouseDown() {
		Audio.Play(Game.audio.menu, Vector3.zero);
		PopupDialog.Show("Kick " + p.username + "?", "No", null, "Kick", () => PIO.gameConn.Send("KickPlayer", p.cuid));
	}

	void OnMouseEnter() {
		hover = true;
	}

	void OnMouseExit() {
		hover = false;
	}

	void FixedUpdate() {
		transform.SR().SetAlpha(hover ? 1 : 0.6f);
	}
}
