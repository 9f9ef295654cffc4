/// <summary>
/// One entry of the room's chat box: the room shows the same entries as the in-game chat.
/// </summary>
public class RoomChatChunk : ChatChunk {
}
