// Stands in for the game's "SSLU Chat v94" room, the lobby chat: each ChatMessage goes to everyone
// in the room as (sender's user id, text).
using PlayerIOClient;

namespace Server
{
	public class ChatRoom : RoomHandler
	{
		public override void OnMessage(Player player, Message message)
		{
			if (message.Type == "ChatMessage")
				Broadcast("ChatMessage", player.ConnectUserId, message.GetString(0));
		}
	}
}
