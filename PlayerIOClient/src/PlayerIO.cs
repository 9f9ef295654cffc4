// The entry to the library: logging in (QuickConnect, Authenticate) and the Client it gives, which
// creates the services on the logged-in user's channel.
using System.Collections.Generic;
using PlayerIOClient.Internal;
using PlayerIOClient.Internal.Http;

namespace PlayerIOClient
{
	public static class PlayerIO
	{
		public static QuickConnect QuickConnect { get; } = new QuickConnect();

		/// <summary>Logs in with the arguments of a connection's authentication scheme, e.g. a
		/// Steam app id and session ticket.</summary>
		public static void Authenticate(string gameId, string connectionId, Dictionary<string, string> authenticationArguments, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new AuthenticateCaller { Channel = NewChannel(), GameId = gameId, ConnectionId = connectionId, AuthenticationArguments = authenticationArguments, PlayerInsightSegments = PlayerInsightOut.GetSegments(playerInsightSegments) }.CallAsync(successCallback, errorCallback);
		}

		/// <summary>A channel on a new transport, with no token yet.</summary>
		internal static identifier115 NewChannel() { return new WebIdentifier115 { Transport = new WebTransport() }; }
	}

	/// <summary>Logging in with a username and password.</summary>
	public class QuickConnect
	{
		internal QuickConnect() { }

		public void SimpleConnect(string gameId, string usernameOrEmail, string password, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new SimpleConnectCaller { Channel = PlayerIO.NewChannel(), GameId = gameId, UsernameOrEmail = usernameOrEmail, Password = password, PlayerInsightSegments = PlayerInsightOut.GetSegments(playerInsightSegments) }.CallAsync(successCallback, errorCallback);
		}

		public void SimpleRegister(string gameId, string username, string password, string email, string captchaKey, string captchaValue, Dictionary<string, string> extraData, string partnerId, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIORegistrationError> errorCallback)
		{
			new SimpleRegisterCaller { Channel = PlayerIO.NewChannel(), GameId = gameId, Username = username, Password = password, Email = email, CaptchaKey = captchaKey, CaptchaValue = captchaValue, ExtraData = extraData, PartnerId = partnerId, PlayerInsightSegments = PlayerInsightOut.GetSegments(playerInsightSegments) }.CallAsync(successCallback, errorCallback);
		}
	}

	/// <summary>A logged-in user, and the services that act as that user.</summary>
	public class Client
	{
		internal Client(WebTransport transport, string connectUserId, identifier115.identifier137 playerInsightState)
		{
			ConnectUserId = connectUserId;
			var channel = new WebChannel { Transport = transport };
			var endpoint = new WebServerEndpoint(transport);
			Multiplayer = new Multiplayer(endpoint);
			BigDB = new BigDB(endpoint);
			PayVault = new PayVault(endpoint);
			ErrorLog = new ErrorLog(endpoint);
			OneScore = new OneScoreOut(channel);
			PlayerInsight = new PlayerInsightOut(channel, Channel.ToState(playerInsightState));
			Notifications = new NotificationsOut(channel);
			Yahoo = new Internal.Yahoo(channel);
		}

		public string ConnectUserId { get; private set; }
		public Multiplayer Multiplayer { get; private set; }
		public BigDB BigDB { get; private set; }
		public PayVault PayVault { get; private set; }
		public ErrorLog ErrorLog { get; private set; }
		public OneScore OneScore { get; private set; }
		public PlayerInsight PlayerInsight { get; private set; }
		public Notifications Notifications { get; private set; }
		public Yahoo Yahoo { get; private set; }
	}
}

namespace PlayerIOClient.Internal
{
	// The login callers give a Client on the transport that carried the call (and now holds its token).
	internal sealed class SimpleConnectCaller : identifier115.identifier604<Client>
	{
		public override Client Convert(identifier115.identifier597 output) { return new Client(Channel.Transport, output.identifier599, output.identifier603); }
	}

	internal sealed class SimpleRegisterCaller : identifier115.identifier631<Client>
	{
		public override Client Convert(identifier115.identifier617 output) { return new Client(Channel.Transport, output.identifier619, output.identifier623); }
	}

	internal sealed class AuthenticateCaller : identifier115.identifier170<Client>
	{
		public override Client Convert(identifier115.identifier152 output) { return new Client(Channel.Transport, output.identifier154, output.identifier157); }
	}
}
