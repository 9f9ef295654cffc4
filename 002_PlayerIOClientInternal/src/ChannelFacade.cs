// The Channel methods the public services (*Out, Yahoo) call, and the plain records they exchange.
// The OneScore, PlayerInsight and Notifications calls go over wire messages outside Channel's
// Message family, so they wait for the concrete transport.
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class Channel
	{
		public class OneScoreValue
		{
			public string userId;
			public int score;
			public float usersPercentile;
			public int usersTopRank;
		}

		public class SocialRefreshOutput
		{
			public Output.Profile profile;
			public List<Output.Profile> friends;
			public List<string> blocked;
		}

		public static class Output
		{
			public class ScoreItem : OneScoreValue { }
			public class StateItem { public int playersonline; public List<SegmentItem> playerinsightsegments; }
			public class SegmentItem { public string segmentgroup; public string segment; }
			public class EventItem { public string eventname; public int count; }
			public class Endpoint { public string type; public string identifier; public List<ServiceChannel.KeyValueEntry> configuration; public bool enabled; }
			public class LocalEndpoint { public string type; public string identifier; }
			public class EndpointsOutput { public string version; public List<Endpoint> endpoints; }
			public class Notification { public string userid; public string type; public List<ServiceChannel.KeyValueEntry> data; }
			public class ItemDescription { public string itemkey; public List<AdminCalls.DatabaseProperty> ItemProperties; }
			public class Profile { public string userid; public string displayname; public string token; }
		}

		public void SocialRefresh(Callback<SocialRefreshOutput> successCallback, Callback<PlayerIOError> errorCallback)
		{
			Call<LoadSocialArgs, LoadSocialOutput, PlayerIOError>(601, new LoadSocialArgs(), output => successCallback(new SocialRefreshOutput {
				profile = ToProfile(output.MyProfile),
				friends = (output.Friends ?? new List<SocialProfile>()).ConvertAll(ToProfile),
				blocked = output.Blocked ?? new List<string>()
			}), errorCallback);
		}

		private static Output.Profile ToProfile(SocialProfile p)
		{
			return p == null ? new Output.Profile() : new Output.Profile { userid = p.UserId, displayname = p.DisplayName, token = p.UserToken };
		}

		public void PayVaultPaymentInfo(string provider, Dictionary<string, string> purchaseArguments, List<Output.ItemDescription> items, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback)
		{
			var args = new AdminCalls.StoreVaultPurchaseRewardInput {
				Provider = provider,
				PurchaseArguments = Converter.Convert(purchaseArguments),
				Items = items?.ConvertAll(i => new AdminCalls.CreateVaultItemData { ItemKey = i.itemkey, Payload = i.ItemProperties })
			};
			Call<AdminCalls.StoreVaultPurchaseRewardInput, AdminCalls.StoreVaultPurchaseRewardOutput, PlayerIOError>(181, args, output => successCallback(Converter.Convert(output.ProviderArguments) ?? new Dictionary<string, string>()), errorCallback);
		}

		public void OneScoreRefresh(Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback) { throw new NotImplementedException(); }
		public void OneScoreSet(int score, Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback) { throw new NotImplementedException(); }
		public void OneScoreAdd(int score, Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback) { throw new NotImplementedException(); }
		public void OneScoreLoad(List<string> userIds, Callback<List<Output.ScoreItem>> successCallback, Callback<PlayerIOError> errorCallback) { throw new NotImplementedException(); }
		public void PlayerInsightRefresh(Callback<Output.StateItem> successCallback, Callback<PlayerIOError> errorCallback) { throw new NotImplementedException(); }
		public void PlayerInsightSetSegments(List<string> segments, Callback<Output.StateItem> successCallback, Callback<PlayerIOError> errorCallback) { throw new NotImplementedException(); }
		public void PlayerInsightTrackInvitedBy(string invitingUserId, string invitationChannel, Callback successCallback, Callback<PlayerIOError> errorCallback) { throw new NotImplementedException(); }
		public void PlayerInsightTrackEvents(List<Output.EventItem> events, Callback successCallback, Callback<PlayerIOError> errorCallback) { throw new NotImplementedException(); }
		public void PlayerInsightTrackExternalPayment(string currency, int amount, Callback successCallback, Callback<PlayerIOError> errorCallback) { throw new NotImplementedException(); }
		public void NotificationsRefresh(string lastVersion, Callback<Output.EndpointsOutput> successCallback, Callback<PlayerIOError> errorCallback) { throw new NotImplementedException(); }
		public void NotificationsRegisterEndpoints(string lastVersion, List<Output.Endpoint> endpoints, Callback<Output.EndpointsOutput> successCallback, Callback<PlayerIOError> errorCallback) { throw new NotImplementedException(); }
		public void NotificationsSend(List<Output.Notification> notifications, Callback successCallback, Callback<PlayerIOError> errorCallback) { throw new NotImplementedException(); }
		public void NotificationsToggleEndpoints(string lastVersion, List<Output.LocalEndpoint> endpoints, bool enabled, Callback<Output.EndpointsOutput> successCallback, Callback<PlayerIOError> errorCallback) { throw new NotImplementedException(); }
		public void NotificationsDeleteEndpoints(string lastVersion, List<Output.LocalEndpoint> endpoints, Callback<Output.EndpointsOutput> successCallback, Callback<PlayerIOError> errorCallback) { throw new NotImplementedException(); }
	}
}
