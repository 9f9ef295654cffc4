// The library's example: logs in against the running stand-in backend (PLAYERIO_API_URL), calls
// each service and prints what comes back.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PlayerIOClient;

/// <summary>
/// Main runs every service in a fixed order. Each call blocks in Call or Done until its callback
/// arrives, so each line prints after its call finishes and before the next call starts. An
/// unhandled PlayerIOError ends the run.
/// </summary>
public static class Example
{
	public static void Main()
	{
		// If the connect error says the user does not exist, the same user is registered with the
		// same ok callback. Either path therefore completes the one Call with a Client. Any other
		// connect error, or a failed registration, goes to fail.
		var client = Call<Client>((ok, fail) => PlayerIO.QuickConnect.SimpleConnect("example", "example", "secret", null, ok, error => {
			if (error.Message.Contains("does not exist"))
				PlayerIO.QuickConnect.SimpleRegister("example", "example", "secret", null, null, null, null, null, null, ok, e => fail(e));
			else
				fail(error);
		}));
		Console.WriteLine("Logged in as " + client.ConnectUserId);

		// The two Calls run left to right, so Set has finished before Add starts. The second
		// printed score is the one the Add call returns.
		Console.WriteLine("OneScore after Set 40, Add 5: " + Call<OneScoreValue>((ok, fail) => client.OneScore.Set(40, ok, fail)).Score + " -> " + Call<OneScoreValue>((ok, fail) => client.OneScore.Add(5, ok, fail)).Score);
		// Only one user id is passed, so the first entry of the returned array is the one read.
		Console.WriteLine("OneScore Load: " + Call<OneScoreValue[]>((ok, fail) => client.OneScore.Load(new[] { client.ConnectUserId }, ok, fail))[0].TopRank + " is the top rank");

		Done((ok, fail) => client.PlayerInsight.SetSegments(new[] { "level:beginner" }, ok, fail));
		Done((ok, fail) => client.PlayerInsight.TrackEvent("example.run", 1, ok, fail));
		Done((ok, fail) => client.PlayerInsight.TrackExternalPayment("USD", 5, ok, fail));
		Done((ok, fail) => client.PlayerInsight.TrackInvitedBy("nobody", "example", ok, fail));
		// The Refresh completes before the next line reads PlayersOnline and the segment, which
		// come after all the tracking calls.
		Done((ok, fail) => client.PlayerInsight.Refresh(ok, fail));
		Console.WriteLine("PlayerInsight: " + client.PlayerInsight.PlayersOnline + " online, level " + client.PlayerInsight.GetSegment("level"));

		Done((ok, fail) => client.Notifications.RegisterEndpoint("email", "example@example.com", new Dictionary<string, string> { { "lang", "en" } }, true, ok, fail));
		Done((ok, fail) => client.Notifications.Send(new[] { new Notification(client.ConnectUserId, "email") }, ok, fail));
		Done((ok, fail) => client.Notifications.ToggleEndpoints(client.Notifications.MyEndpoints, false, ok, fail));
		Console.WriteLine("Notifications: " + client.Notifications.MyEndpoints[0].Identifier + " enabled " + client.Notifications.MyEndpoints[0].Enabled);
		// Every held endpoint is passed for deletion, and the next line prints the count left
		// afterwards.
		Done((ok, fail) => client.Notifications.DeleteEndpoints(client.Notifications.MyEndpoints, ok, fail));
		Console.WriteLine("Notifications after delete: " + client.Notifications.MyEndpoints.Length);

		Done((ok, fail) => client.Yahoo.Refresh(ok, fail));
		Console.WriteLine("Yahoo: " + client.Yahoo.Profiles.MyProfile.DisplayName + ", " + client.Yahoo.Relations.Friends.Length + " friends");
		// Print catches a PlayerIOError, so a refused dialog prints its error code and goes on
		// instead of ending Main.
		Print("YahooPayments coins dialog", () => Call<Dictionary<string, string>>((ok, fail) => client.Yahoo.Payments.ShowBuyCoinsDialog(100, null, ok, fail)).Count + " results");

		// The room is created or joined with a "topic" room datum. The ListRooms call below
		// filters on that same datum.
		var chat = Call<Connection>((ok, fail) => client.Multiplayer.CreateJoinRoom(null, "SSLU Chat v94", true, new Dictionary<string, string> { { "topic", "example" } }, null, ok, fail));
		var echo = new TaskCompletionSource<Message>();
		// The handler is attached before Send, so the first reply can't be missed. TrySetResult
		// ignores later messages instead of throwing.
		chat.OnMessage += (sender, message) => echo.TrySetResult(message);
		chat.Send("ChatMessage", "hello");
		Console.WriteLine("Chat room answered " + echo.Task.Result);
		foreach (var room in Call<RoomInfo[]>((ok, fail) => client.Multiplayer.ListRooms("SSLU Chat v94", new Dictionary<string, string> { { "topic", "example" } }, 10, 0, ok, fail)))
			Console.WriteLine("Listed room " + room.Id + " with " + room.OnlineUsers + " online");
		chat.Disconnect();

		// Both indexPath and start are null, so in BigDB's bound the lower bound is an empty list
		// and the upper bound is [150]. This gives items up to price 150, at most 10 of them.
		foreach (var item in Call<DatabaseObject[]>((ok, fail) => client.BigDB.LoadRange("PayVaultItems", "ByPrice", null, null, 150, 10, ok, fail)))
			Console.WriteLine("Shop item " + item.Key + " costs " + item.GetInt("PriceCoins", 0));

		// Coins and Has throw VaultNotLoaded until a Refresh or Buy has stored the vault contents,
		// so this Refresh must come first.
		Done((ok, fail) => client.PayVault.Refresh(ok, fail));
		Console.WriteLine("PayVault: " + client.PayVault.Coins + " coins, has song_8bit: " + client.PayVault.Has("song_8bit"));
		// The lambda reaches "bought" only when Done returns. A refused purchase throws a
		// PlayerIOError, and Print reports it.
		Print("PayVault Buy song_8bit", () => { Done((ok, fail) => client.PayVault.Buy(true, new[] { new BuyItemInfo("song_8bit") }, ok, fail)); return "bought"; });

		// WriteError passes no callbacks and does not wait, so the next line prints without any
		// reply.
		client.ErrorLog.WriteError("The example ran");
		Console.WriteLine("ErrorLog written");
	}

	/// <summary>Makes one call and waits for its answer; an error is thrown.</summary>
	private static T Call<T>(Action<Callback<T>, Callback<PlayerIOError>> call)
	{
		// A console Main has no SynchronizationContext, so Dispatch raises the callback on the
		// worker thread. Blocking on the result here does not keep the callback from arriving.
		var answer = new TaskCompletionSource<T>();
		call(value => answer.SetResult(value), error => answer.SetException(error));
		try
		{
			return answer.Task.Result;
		}
		catch (AggregateException e)
		{
			// Task.Result wraps the failure in an AggregateException. Rethrowing the inner
			// exception lets callers such as Print catch the PlayerIOError itself.
			throw e.InnerException;
		}
	}

	/// <summary>
	/// Done adapts a callback without a value to Call&lt;bool&gt;, and the true it stores is
	/// discarded.
	/// </summary>
	private static void Done(Action<Callback, Callback<PlayerIOError>> call) { Call<bool>((ok, fail) => call(() => ok(true), fail)); }

	private static void Print(string what, Func<string> call)
	{
		try
		{
			// call() runs inside the try, so an error from the blocked call is caught here.
			Console.WriteLine(what + ": " + call());
		}
		catch (PlayerIOError e)
		{
			Console.WriteLine(what + " refused (" + e.ErrorCode + "): " + e.Message);
		}
	}
}
