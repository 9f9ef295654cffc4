using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using PlayerIOClient;
using Server;
using Xunit;

namespace Tests.Library
{
	/// <summary>One stand-in backend on free ports for the library's tests; the library finds it
	/// through PLAYERIO_API_URL.</summary>
	public sealed class StandInFixture : IDisposable
	{
		public readonly StandInServer Server = new StandInServer();

		public StandInFixture()
		{
			var ports = Server.Start(0, 0);
			ApiUrl = "http://127.0.0.1:" + ports.Item1 + "/api";
			Environment.SetEnvironmentVariable("PLAYERIO_API_URL", ApiUrl);
		}

		public string ApiUrl { get; private set; }

		public void Dispose() { Server.Stop(); }

		/// <summary>A newly registered user's client.</summary>
		public static Client NewClient(string name = null)
		{
			name = name ?? "u" + Guid.NewGuid().ToString("N");
			return Wait<Client>((ok, fail) => PlayerIO.QuickConnect.SimpleRegister("game", name, "pw", null, null, null, null, null, null, ok, e => fail(e)));
		}

		/// <summary>Makes one callback call and waits for its answer; an error is thrown.</summary>
		public static T Wait<T>(Action<Callback<T>, Callback<PlayerIOError>> call)
		{
			var answer = new TaskCompletionSource<T>();
			call(value => answer.TrySetResult(value), error => answer.TrySetException(error));
			if (!answer.Task.Wait(TimeSpan.FromSeconds(10)))
				throw new TimeoutException();
			return answer.Task.Result;
		}

		public static void Wait(Action<Callback, Callback<PlayerIOError>> call) { Wait<bool>((ok, fail) => call(() => ok(true), fail)); }

		public static E Fails<E>(Action action) where E : Exception
		{
			return Assert.IsType<E>(Assert.Throws<AggregateException>(action).InnerException);
		}

		/// <summary>The server's round (its tanks) of the game room the user is in.</summary>
		public static GameRoom.Battle RoundOf(StandInServer server, string cuid)
		{
			lock (server)
			{
				var room = server.Rooms.Values.OfType<GameRoom>().Single(r => r.Players.Any(p => p.ConnectUserId == cuid));
				return (GameRoom.Battle)typeof(GameRoom).GetField("round", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(room);
			}
		}
	}

	/// <summary>A test class that shares the one stand-in backend.</summary>
	public abstract class StandInTests
	{
		protected readonly StandInFixture standIn;

		protected StandInTests(StandInFixture standIn) { this.standIn = standIn; }
	}

	[CollectionDefinition("StandIn")]
	public class StandInCollection : ICollectionFixture<StandInFixture> { }
}
