// Multiplayer: listing, creating and joining rooms over the web API, and the Connection to a room
// on the room server, whose events are raised on the caller's thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using PlayerIOClient.Internal;
using PlayerIOClient.Internal.Http;

namespace PlayerIOClient
{
	public delegate void MessageReceivedEventHandler(object sender, Message e);
	public delegate void DisconnectEventHandler(object sender, string message);

	/// <summary>The address of a room server.</summary>
	public class ServerEndpoint
	{
		public ServerEndpoint(string address, int port)
		{
			Address = address;
			Port = port;
		}

		public string Address { get; set; }
		public int Port { get; set; }
	}

	public class Multiplayer
	{
		private readonly Internal.ServerEndpoint web;

		internal Multiplayer(Internal.ServerEndpoint web) { this.web = web; }

		/// <summary>When set, rooms are joined on this server instead of those the web API names.</summary>
		public ServerEndpoint DevelopmentServer { get; set; }

		/// <summary>When set, picks which of the room servers to try, in order.</summary>
		public Func<List<ServerEndpoint>, List<ServerEndpoint>> GameServerEndpointFilter { get; set; }

		public void ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset, Callback<RoomInfo[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			web.ListRooms(roomType, searchCriteria, resultLimit, resultOffset, DevelopmentServer != null, successCallback, errorCallback);
		}

		public void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback = null)
		{
			join(() => {
				var output = web.CreateJoinRoom(roomId, roomType, visible, roomData, joinData, DevelopmentServer != null);
				return Tuple.Create(output.identifier200, output.identifier201);
			}, successCallback, errorCallback);
		}

		public void JoinRoom(string roomId, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback)
		{
			join(() => {
				var output = web.JoinRoom(roomId, joinData, DevelopmentServer != null);
				return Tuple.Create(output.identifier185, output.identifier186);
			}, successCallback, errorCallback);
		}

		/// <summary>Gets a join key and the room servers, connects, and hands over the connection
		/// before it starts reading, so handlers added in the callback miss nothing.</summary>
		private void join(Func<Tuple<string, List<identifier115.identifier187>>> reserve, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback)
		{
			var context = SynchronizationContext.Current;
			Dispatch.Run(() => {
				var reserved = reserve();
				return Connection.Join(endpoints(reserved.Item2), reserved.Item1, context);
			}, connection => {
				successCallback?.Invoke(connection);
				connection.StartReading();
			}, errorCallback);
		}

		private List<ServerEndpoint> endpoints(List<identifier115.identifier187> listed)
		{
			var endpoints = DevelopmentServer != null ? new List<ServerEndpoint> { DevelopmentServer } : (listed ?? new List<identifier115.identifier187>()).ConvertAll(e => new ServerEndpoint(e.identifier188, e.identifier189));
			return GameServerEndpointFilter != null ? GameServerEndpointFilter(endpoints) : endpoints;
		}
	}

	/// <summary>A player's connection to a room.</summary>
	public class Connection
	{
		private readonly TcpClient socket;
		private readonly Stream stream;
		private readonly SynchronizationContext context;
		private volatile bool connected = true;

		private Connection(TcpClient socket, SynchronizationContext context)
		{
			this.socket = socket;
			stream = socket.GetStream();
			this.context = context;
		}

		public event MessageReceivedEventHandler OnMessage;
		public event DisconnectEventHandler OnDisconnect;

		public bool Connected { get { return connected; } }

		public void Send(string type, params object[] parameters) { Send(Message.Create(type, parameters)); }

		/// <summary>Does nothing once the connection is closed.</summary>
		public void Send(Message message)
		{
			try
			{
				lock (stream)
					if (connected)
						MessageCodec.Write(stream, message);
			}
			catch (Exception e) when (e is IOException || e is ObjectDisposedException)
			{
				Disconnect();
			}
		}

		public void Disconnect()
		{
			connected = false;
			socket.Close();
		}

		/// <summary>Connects to the first room server that answers and joins with the key; a room
		/// server that refuses the key gives its reason as the error.</summary>
		internal static Connection Join(List<ServerEndpoint> endpoints, string joinKey, SynchronizationContext context)
		{
			foreach (var endpoint in endpoints)
			{
				var socket = new TcpClient();
				try
				{
					socket.Connect(endpoint.Address, endpoint.Port);
				}
				catch (SocketException)
				{
					socket.Dispose();
					continue;
				}
				var connection = new Connection(socket, context);
				connection.Send(MessageCodec.Join, joinKey);
				var result = MessageCodec.Read(connection.stream);
				if (result != null && result.Type == MessageCodec.JoinResult && result.GetBoolean(0))
					return connection;
				socket.Close();
				throw new PlayerIOError(ErrorCode.GeneralError, result != null ? result.GetString(1) : "The room server closed the connection");
			}
			throw new PlayerIOError(ErrorCode.NetworkIssue, "Unable to connect to any room server");
		}

		internal void StartReading() { new Thread(read) { IsBackground = true }.Start(); }

		/// <summary>Raises each message, then once the disconnect with the server's reason.</summary>
		private void read()
		{
			var reason = "Disconnected";
			try
			{
				Message message;
				while ((message = MessageCodec.Read(stream)) != null)
				{
					if (message.Type == MessageCodec.Disconnected)
					{
						reason = message.GetString(0);
						break;
					}
					var received = message;
					Dispatch.Post(context, () => OnMessage?.Invoke(this, received));
				}
			}
			catch (Exception e) when (e is IOException || e is ObjectDisposedException)
			{
			}
			Disconnect();
			Dispatch.Post(context, () => OnDisconnect?.Invoke(this, reason));
		}
	}
}
