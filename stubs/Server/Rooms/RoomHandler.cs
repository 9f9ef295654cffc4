// Stands in for the game's room code: the base of the handler that each room type has, holding the
// room's players and data.
using System;
using System.Collections.Generic;
using PlayerIOClient;

namespace Server
{
	public abstract class RoomHandler
	{
		/// <summary>The handler of each room type the game asks for.</summary>
		public static readonly Dictionary<string, Func<RoomHandler>> Types = new Dictionary<string, Func<RoomHandler>> {
			{ "SSLU Init v94", () => new InitRoom() },
			{ "SSLU Game v94", () => new GameRoom() },
			{ "SSLU Chat v94", () => new ChatRoom() },
			{ "SSLU Tournament v94", () => new TournamentRoom() }
		};

		public StandInServer Server { get; private set; }
		public string Id { get; private set; }
		public string Type { get; private set; }
		public bool Visible { get; private set; }

		/// <summary>What ListRooms shows and searches; a handler may change it.</summary>
		public Dictionary<string, string> RoomData { get; private set; }
		public List<Player> Players { get; } = new List<Player>();

		/// <summary>The game's content (the XP levels) is ready before any room is made.</summary>
		static RoomHandler() { Content.Init(); }

		internal static RoomHandler Create(StandInServer server, Reservation reserved)
		{
			var room = Types[reserved.RoomType]();
			room.Server = server;
			room.Id = reserved.RoomId;
			room.Type = reserved.RoomType;
			room.Visible = reserved.Visible;
			room.RoomData = reserved.RoomData ?? new Dictionary<string, string>();
			return room;
		}

		internal void Join(Player player)
		{
			Players.Add(player);
			OnJoin(player);
		}

		/// <summary>The room closes when its last player has left.</summary>
		internal void Leave(Player player)
		{
			if (!Players.Remove(player))
				return;
			OnLeave(player);
			if (Players.Count == 0)
				Server.Rooms.Remove(Id);
		}

		public virtual void OnJoin(Player player) { }
		public virtual void OnLeave(Player player) { }
		public virtual void OnMessage(Player player, Message message) { }

		public void Broadcast(string type, params object[] values)
		{
			Broadcast(Message.Create(type, values));
		}

		public void Broadcast(Message message)
		{
			foreach (var player in Players)
				player.Send(message);
		}

		/// <summary>Tells the player why, then closes its connection.</summary>
		protected static void kick(Player player, string reason)
		{
			player.Send("DisconnectReason", reason);
			player.Disconnect(reason);
		}
	}
}
