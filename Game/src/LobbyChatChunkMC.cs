/// <summary>
/// One entry of the lobby chat: a chat entry whose sender is named from the lobby's user list.
/// </summary>
public class LobbyChatChunkMC : ChatChunk {
	public void SetMessage(ChatMessage m) {
		Init(m);
		transform.Find("User").TM().text = new TextSize(transform.Find("User").TM(), textDict).AddEllipses(LobbyChat.GetUsername(m.cuid), .75f);
	}
}
