/*
 * Runs multiplayer calls against the shared StandInFixture backend: rooms listed, created and
 * joined with a chat exchange, a takeover disconnect with its reason, callbacks posted to the
 * caller's SynchronizationContext, the development-server override with the endpoint filter, and
 * MessageCodec round trips.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Xunit;
using static Tests.Library.StandInFixture;
using Message = PlayerIOClient.Message;
using ServerEndpoint = PlayerIOClient.ServerEndpoint;

namespace Tests.Library
{
	[Collection("StandIn")]
	public class RoomTests : StandInTests
	{
		public RoomTests(StandInFixture standIn) : base(standIn) { }

		[Fact]
		public async Task RoomsListedCreatedJoinedAndMessagesBothWays()
		{
			// A fresh topic makes the ListRooms filter match only this test's room, so the first
			// listing must be empty.
			var topic = Guid.NewGuid().ToString("N");
			var host = NewClient();
			var guest = NewClient();
			Assert.Empty(Wait<RoomInfo[]>((ok, fail) => guest.Multiplayer.ListRooms("SSLU Chat v94", new Dictionary<string, string> { { "topic", topic } }, 10, 0, ok, fail)));
			var hostConnection = Wait<Connection>((ok, fail) => host.Multiplayer.CreateJoinRoom(null, "SSLU Chat v94", true, new Dictionary<string, string> { { "topic", topic } }, null, ok, fail));
			var heard = new TaskCompletionSource<Message>();
			// The first message that is not a UserList completes the task; TrySetResult ignores
			// any later ones instead of throwing.
			hostConnection.OnMessage += (sender, message) => {
				if (message.Type != "UserList")
					heard.TrySetResult(message);
			};

			var room = Wait<RoomInfo[]>((ok, fail) => guest.Multiplayer.ListRooms("SSLU Chat v94", new Dictionary<string, string> { { "topic", topic } }, 10, 0, ok, fail)).Single();
			Assert.Equal(1, room.OnlineUsers);
			var guestConnection = Wait<Connection>((ok, fail) => guest.Multiplayer.JoinRoom(room.Id, null, ok, fail));
			guestConnection.Send("ChatMessage", "hello");

			var message = await heard.Task.WaitAsync(TimeSpan.FromSeconds(10));
			Assert.Equal("ChatMessage", message.Type);
			// The relayed ChatMessage puts the sender's ConnectUserId at index 0, ahead of the
			// sent text.
			Assert.Equal(guest.ConnectUserId, message.GetString(0));
			Assert.Equal("hello", message.GetString(1));
			Assert.Equal(2, Wait<RoomInfo[]>((ok, fail) => guest.Multiplayer.ListRooms("SSLU Chat v94", new Dictionary<string, string> { { "topic", topic } }, 10, 0, ok, fail)).Single().OnlineUsers);
		}

		[Fact]
		public async Task TheServersReasonArrivesWithTheDisconnect()
		{
			var client = NewClient();
			var first = Wait<Connection>((ok, fail) => client.Multiplayer.CreateJoinRoom(client.ConnectUserId, "SSLU Init v94", false, null, null, ok, fail));
			var reason = new TaskCompletionSource<string>();
			first.OnDisconnect += (sender, message) => reason.TrySetResult(message);
			// A login a minute after the last takes over.
			lock (standIn.Server)
				standIn.Server.Users[client.ConnectUserId].LastLogin = DateTime.MinValue;

			// Same user and same room id as the first join; with LastLogin at DateTime.MinValue
			// this login takes over, so the first connection is dropped.
			Wait<Connection>((ok, fail) => client.Multiplayer.CreateJoinRoom(client.ConnectUserId, "SSLU Init v94", false, null, null, ok, fail));

			Assert.Equal("logged_on_elsewhere", await reason.Task.WaitAsync(TimeSpan.FromSeconds(10)));
			Assert.False(first.Connected);
		}

		[Fact]
		public void EventsAreRaisedThroughTheCallersContext()
		{
			var client = NewClient();
			var context = new QueueContext();
			var joined = false;
			SynchronizationContext.SetSynchronizationContext(context);
			try
			{
				client.Multiplayer.CreateJoinRoom(null, "SSLU Chat v94", false, null, null, c => joined = true, e => { });
			}
			finally
			{
				// The context is cleared right after the call, so the callback can only reach the
				// queue if CreateJoinRoom captured the context when called.
				SynchronizationContext.SetSynchronizationContext(null);
			}

			Assert.True(context.Queue.TryTake(out var callback, TimeSpan.FromSeconds(10)));
			Assert.False(joined);
			callback();
			Assert.True(joined);
		}

		[Fact]
		public void DevelopmentServerReplacesTheListedRoomServers()
		{
			var client = NewClient();
			client.Multiplayer.DevelopmentServer = new ServerEndpoint("127.0.0.1", standIn.Server.RoomPort);
			// The filter drops every endpoint on the room port, the development server's included,
			// so nothing is left to connect to and the join fails with NetworkIssue.
			client.Multiplayer.GameServerEndpointFilter = endpoints => endpoints.Where(e => e.Port != standIn.Server.RoomPort).ToList();

			// Fails unwraps the AggregateException that Task.Result in Wait throws around the
			// PlayerIOError.
			Assert.Equal(ErrorCode.NetworkIssue, Fails<PlayerIOError>(() => Wait<Connection>((ok, fail) => client.Multiplayer.CreateJoinRoom(null, "SSLU Chat v94", false, null, null, ok, fail))).ErrorCode);
			client.Multiplayer.GameServerEndpointFilter = null;
			Assert.True(Wait<Connection>((ok, fail) => client.Multiplayer.CreateJoinRoom(null, "SSLU Chat v94", false, null, null, ok, fail)).Connected);
		}

		[Fact]
		public void MessagesKeepEachKindAndGettersTakeOnlyIt()
		{
			var sent = Message.Create("all", "s", -1, 2u, 3L, 4UL, 5.5f, 6.25, true, new byte[] { 7 });
			var stream = new System.IO.MemoryStream();
			MessageCodec.Write(stream, sent);
			stream.Position = 0;

			var read = MessageCodec.Read(stream);
			Assert.Equal(sent.ToString(), read.ToString());
			// Compares the runtime type of each of the nine values, so no kind may come back as
			// another.
			Assert.Equal(Enumerable.Range(0, 9).Select(i => sent[(uint)i].GetType()), Enumerable.Range(0, 9).Select(i => read[(uint)i].GetType()));
			Assert.Equal(-1, read.GetInt(1));
			// Getters do not widen: the int at index 1 refuses GetLong, and the float at index 5
			// refuses GetDouble.
			Assert.Throws<InvalidCastException>(() => read.GetLong(1));
			Assert.Throws<InvalidCastException>(() => read.GetDouble(5));
			Assert.Null(MessageCodec.Read(stream));
		}

		private sealed class QueueContext : SynchronizationContext
		{
			/// <summary>
			/// BlockingCollection lets the test thread wait with a timeout for the one posted
			/// callback.
			/// </summary>
			public readonly System.Collections.Concurrent.BlockingCollection<Action> Queue = new System.Collections.Concurrent.BlockingCollection<Action>();

			public override void Post(SendOrPostCallback callback, object state) { Queue.Add(() => callback(state)); }
		}
	}
}
