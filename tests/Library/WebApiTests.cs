/*
 * Covers the web API side of the library against the shared StandInFixture backend: WebTransport
 * called directly with numbered requests and its token handling, logins by register, connect and
 * Steam ticket, login and registration errors, then OneScore, PlayerInsight, Notifications and the
 * Yahoo profile, relations and payment dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PlayerIOClient;
using PlayerIOClient.Internal;
using PlayerIOClient.Internal.Http;
using Xunit;
using static Tests.Library.StandInFixture;

namespace Tests.Library
{
	[Collection("StandIn")]
	public class WebApiTests : StandInTests
	{
		public WebApiTests(StandInFixture standIn) : base(standIn) { }

		[Fact]
		public async Task ChannelCallsBothWaysAndTakesTheTokenOfAReply()
		{
			// A registered user's ConnectUserId is "simple" followed by the name, so cutting that
			// prefix gives back the name needed to log in.
			var name = NewClient().ConnectUserId.Substring("simple".Length);
			// Starting with a token the backend does not know makes the first call fail with
			// NotLoggedIn.
			var web = new WebTransport(standIn.ApiUrl) { Token = "stale" };

			// This overload takes no callbacks and throws the error type given as the third type
			// argument.
			var refused = Assert.Throws<PlayerIOError>(() => web.Call<identifier115.identifier586, identifier115.identifier587, PlayerIOError>(360, new identifier115.identifier586()));
			Assert.Equal(ErrorCode.NotLoggedIn, refused.ErrorCode);

			var login = web.Call<identifier115.identifier590, identifier115.identifier597, PlayerIOError>(400, new identifier115.identifier590 { identifier592 = name, identifier593 = "pw" });
			Assert.NotEqual("stale", web.Token);
			// After the login reply the transport holds that reply's identifier598 as its token,
			// replacing the stale one.
			Assert.Equal(login.identifier598, web.Token);

			var score = new TaskCompletionSource<identifier115.identifier587>();
			web.Call<identifier115.identifier586, identifier115.identifier587, PlayerIOError>(360, new identifier115.identifier586(), o => score.SetResult(o), e => score.SetException(e));
			// The call number refused before now answers with this user's id, so the new token is
			// what gets sent.
			Assert.Equal("simple" + name, (await score.Task.WaitAsync(TimeSpan.FromSeconds(10))).identifier588.UserId);
		}

		[Fact]
		public void LoginByRegisterConnectAndSteamTicket()
		{
			var name = "u" + Guid.NewGuid().ToString("N");
			Assert.Equal("simple" + name, NewClient(name).ConnectUserId);
			// A segment is written as key:value and read back by its key.
			var simple = Wait<Client>((ok, fail) => PlayerIO.QuickConnect.SimpleConnect("game", name, "pw", new[] { "level:pro" }, ok, fail));
			Assert.Equal("simple" + name, simple.ConnectUserId);
			Assert.Equal("pro", simple.PlayerInsight.GetSegment("level"));

			// The ticket is the hex of the bytes BitConverter gives for the Steam id, two
			// uppercase digits per byte.
			var ticket = string.Concat(BitConverter.GetBytes(76561198000000042UL).Select(b => b.ToString("X2")));
			var steam = Wait<Client>((ok, fail) => PlayerIO.Authenticate("game", "public", new Dictionary<string, string> { { "steamAppId", "1" }, { "steamSessionTicket", ticket } }, new[] { "from:steam" }, ok, fail));
			Assert.Equal("steam76561198000000042", steam.ConnectUserId);
			Assert.Equal("steam", steam.PlayerInsight.GetSegment("from"));
		}

		[Fact]
		public void WrongPasswordAndUnknownUserGiveTheirCodes()
		{
			var name = NewClient().ConnectUserId.Substring("simple".Length);

			Assert.Equal(ErrorCode.InvalidPassword, Fails<PlayerIOError>(() => Wait<Client>((ok, fail) => PlayerIO.QuickConnect.SimpleConnect("game", name, "wrong", null, ok, fail))).ErrorCode);
			var unknown = Fails<PlayerIOError>(() => Wait<Client>((ok, fail) => PlayerIO.QuickConnect.SimpleConnect("game", name + "x", "pw", null, ok, fail)));
			Assert.Equal(ErrorCode.UnknownUser, unknown.ErrorCode);
			Assert.Contains("does not exist", unknown.Message);
		}

		[Fact]
		public void RegisteringATakenNameGivesTheUsernameError()
		{
			var name = NewClient().ConnectUserId.Substring("simple".Length);

			// NewClient passes the error on unchanged, so Fails can require the exact
			// PlayerIORegistrationError type and read its field errors.
			var error = Fails<PlayerIORegistrationError>(() => NewClient(name));
			Assert.Contains("taken", error.UsernameError);
			Assert.Null(error.PasswordError);
		}

		[Fact]
		public void OneScoreSetAddLoadRefresh()
		{
			var client = NewClient();

			Assert.Equal(40, Wait<OneScoreValue>((ok, fail) => client.OneScore.Set(40, ok, fail)).Score);
			// Add builds on the stored 40: 40 + 5 = 45, which Load and Refresh must then both
			// report.
			Assert.Equal(45, Wait<OneScoreValue>((ok, fail) => client.OneScore.Add(5, ok, fail)).Score);
			Assert.Equal(45, Wait<OneScoreValue[]>((ok, fail) => client.OneScore.Load(new[] { client.ConnectUserId }, ok, fail))[0].Score);
			Wait((ok, fail) => client.OneScore.Refresh(ok, fail));
			Assert.Equal(45, client.OneScore.Score);
		}

		[Fact]
		public void PlayerInsightSegmentsAndTracking()
		{
			var client = NewClient();
			// A fresh event name means each counter starts at zero, so the counts asserted below
			// come only from these calls.
			var eventName = "e" + Guid.NewGuid().ToString("N");

			Wait((ok, fail) => client.PlayerInsight.SetSegments(new[] { "level:pro" }, ok, fail));
			Wait((ok, fail) => client.PlayerInsight.TrackEvent(eventName, 3, ok, fail));
			Wait((ok, fail) => client.PlayerInsight.TrackInvitedBy("friend", eventName, ok, fail));
			Wait((ok, fail) => client.PlayerInsight.TrackExternalPayment(eventName, 7, ok, fail));
			Wait((ok, fail) => client.PlayerInsight.Refresh(ok, fail));

			Assert.Equal("pro", client.PlayerInsight.GetSegment("level"));
			Assert.True(client.PlayerInsight.PlayersOnline >= 1);
			Assert.Equal(3, standIn.Server.InsightCounters[eventName]);
			// TrackInvitedBy and TrackExternalPayment count under their own prefixes, "invitedby:"
			// and "payment:", the invitation counting 1 and the payment its amount of 7.
			Assert.Equal(1, standIn.Server.InsightCounters["invitedby:" + eventName]);
			Assert.Equal(7, standIn.Server.InsightCounters["payment:" + eventName]);
			Assert.Equal("friend", standIn.Server.Users[client.ConnectUserId].InvitedBy);
		}

		[Fact]
		public void NotificationEndpointsAndSending()
		{
			var client = NewClient();

			Wait((ok, fail) => client.Notifications.RegisterEndpoint("email", "a@b.c", new Dictionary<string, string> { { "lang", "en" } }, true, ok, fail));
			Wait((ok, fail) => client.Notifications.Refresh(ok, fail));
			Assert.Equal("en", client.Notifications.MyEndpoints.Single().Configuration["lang"]);
			Wait((ok, fail) => client.Notifications.ToggleEndpoints(client.Notifications.MyEndpoints, false, ok, fail));
			// Toggle and delete update MyEndpoints without another Refresh.
			Assert.False(client.Notifications.MyEndpoints.Single().Enabled);
			Wait((ok, fail) => client.Notifications.Send(new[] { new Notification(client.ConnectUserId, "email") }, ok, fail));
			lock (standIn.Server)
				Assert.Contains(standIn.Server.SentNotifications, n => n.Recipient == client.ConnectUserId && n.EndpointType == "email");
			Wait((ok, fail) => client.Notifications.DeleteEndpoints(client.Notifications.MyEndpoints, ok, fail));
			Assert.Empty(client.Notifications.MyEndpoints);
		}

		/// <summary>The profile, and the relations the stand-in's setting gives the social network: a friend and a blocked user.</summary>
		[Fact]
		public void YahooRefreshGivesTheProfileAndTheRelations()
		{
			var client = NewClient();

			// The backend reads this process-wide variable during Refresh: entries are split by
			// ';', an entry written id:Name gives a friend with that display name and a bare id
			// gives a blocked user. It is reset in finally so no later test sees it.
			Environment.SetEnvironmentVariable("STANDIN_RELATIONS", "simplefriend:Friend;simpleblocked");
			try { Wait((ok, fail) => client.Yahoo.Refresh(ok, fail)); }
			finally { Environment.SetEnvironmentVariable("STANDIN_RELATIONS", null); }

			Assert.Equal(client.ConnectUserId, client.Yahoo.Profiles.MyProfile.UserId);
			Assert.NotNull(client.Yahoo.UserToken);
			Assert.Equal("Friend", client.Yahoo.Relations.Friends.Single().DisplayName);
			Assert.True(client.Yahoo.Relations.IsFriend("simplefriend") && !client.Yahoo.Relations.IsFriend("simpleblocked"));
			Assert.True(client.Yahoo.Relations.IsBlocked("simpleblocked") && !client.Yahoo.Relations.IsBlocked("simplefriend"));
		}

		[Fact]
		public void PaymentDialogsCloseUnpaid()
		{
			var client = NewClient();

			// No payment is made, so the dialog ends through the fail callback with a message
			// saying so.
			var error = Fails<PlayerIOError>(() => Wait<Dictionary<string, string>>((ok, fail) => client.Yahoo.Payments.ShowBuyItemsDialog(new[] { new BuyItemInfo("song_8bit") }, null, ok, fail)));
			Assert.Contains("Nothing was paid", error.Message);
		}
	}
}
