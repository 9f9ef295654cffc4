using UnityEngine;

/// <summary>
/// The in-game chat box's header: says whether the message goes to everyone or to the team.
/// </summary>
public class GameChatBoxTop : MonoBehaviour {
	public void Refresh() {
		transform.Find("Text").TMP().text = GameChatBox.TEAM ? "TEAM CHAT" : "ALL CHAT";
		transform.Find("Text").TMP().color = GameChatBox.TEAM ? new Color(0.6f, 1, 0.6f) : Color.white;
	}
}
