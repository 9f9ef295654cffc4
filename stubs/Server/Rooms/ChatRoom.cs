// Stands in for the game's "SSLU Chat v94" room, the lobby chat: on each join and leave everyone gets the
// UserList (per user: user id, name, mod, xp, clan tag); a ChatMessage goes to everyone else in the room as
// (sender's user id, text), the sender having shown it already. (A member's new clan tag comes from the clan's
// code in InitRoom.Hub.cs as PlayerClanTagUpdate.)
using System.Linq;
using PlayerIOClient;

namespace Server
{
	public class ChatRoom : RoomHandler
	{
		public override void OnJoin(Player player) { userList(); }

		public override void OnLeave(Player player) { userList(); }

		public override void OnMessage(Player player, Message message)
		{
			if (message.Type == "ChatMessage")
				foreach (var other in Players.Where(p => p != player))
					other.Send("ChatMessage", player.ConnectUserId, message.GetString(0));
		}

		private void userList()
		{
			var m = Message.Create("UserList");
			foreach (var p in Players)
			{
				var u = Server.Users[p.ConnectUserId];
				m.Add(p.ConnectUserId, p.JoinData.TryGetValue("username", out var name) ? name : u.Name, u.Mod, u.Xp, u.ClanTag);
			}
			Broadcast(m);
		}
	}
}
