// Stands in for the backend's room server: players connect over TCP with a join key from the web
// API, and each room's handler gets their joins, messages and leaves.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Message = PlayerIOClient.Message;

namespace Server
{
	/// <summary>A player's connection to a room.</summary>
	public class Player
	{
		private readonly TcpClient socket;
		private readonly Stream stream;

		internal Player(TcpClient socket, string connectUserId, Dictionary<string, string> joinData)
		{
			this.socket = socket;
			stream = socket.GetStream();
			ConnectUserId = connectUserId;
			JoinData = joinData ?? new Dictionary<string, string>();
		}

		public string ConnectUserId { get; private set; }
		public Dictionary<string, string> JoinData { get; private set; }

		public void Send(string type, params object[] values) { Send(Message.Create(type, values)); }

		public void Send(Message message)
		{
			try
			{
				lock (stream)
					MessageCodec.Write(stream, message);
			}
			catch (Exception e) when (e is IOException || e is ObjectDisposedException)
			{
			}
		}

		/// <summary>Closes the connection; the player's client gets the reason.</summary>
		public void Disconnect(string reason)
		{
			Send(MessageCodec.Disconnected, reason);
			socket.Close();
		}

		internal Message Read() { return MessageCodec.Read(stream); }
	}

	internal class RoomServer
	{
		private readonly StandInServer server;
		private readonly TcpListener listener;

		public RoomServer(StandInServer server, int port)
		{
			this.server = server;
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			new Thread(listen) { IsBackground = true }.Start();
		}

		public int Port { get; private set; }

		public void Stop() { listener.Stop(); }

		private void listen()
		{
			try
			{
				while (true)
				{
					var socket = listener.AcceptTcpClient();
					new Thread(() => serve(socket)) { IsBackground = true }.Start();
				}
			}
			catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
			{
			}
		}

		/// <summary>Checks the join key, puts the player in the room (made on its first join), then
		/// hands the room each message until the player leaves.</summary>
		private void serve(TcpClient socket)
		{
			Player player = null;
			RoomHandler room = null;
			try
			{
				var stream = socket.GetStream();
				var join = MessageCodec.Read(stream);
				Reservation reserved = null;
				lock (server)
				{
					if (join != null && join.Type == MessageCodec.Join && server.JoinKeys.Remove(join.GetString(0), out reserved))
					{
						if (!server.Rooms.TryGetValue(reserved.RoomId, out room))
							server.Rooms[reserved.RoomId] = room = RoomHandler.Create(server, reserved);
						player = new Player(socket, reserved.UserId, reserved.JoinData);
						player.Send(MessageCodec.JoinResult, true);
						room.Join(player);
					}
				}
				if (player == null)
				{
					MessageCodec.Write(stream, Message.Create(MessageCodec.JoinResult, false, "Invalid join key"));
					socket.Close();
					return;
				}
				Message message;
				while ((message = player.Read()) != null)
					lock (server)
						room.OnMessage(player, message);
			}
			catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidDataException)
			{
			}
			finally
			{
				socket.Close();
				if (player != null)
					lock (server)
						room.Leave(player);
			}
		}
	}
}
