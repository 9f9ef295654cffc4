// The Channel methods the public services (*Out, Yahoo) call, and the plain records they exchange.
// The OneScore, PlayerInsight and Notifications calls go over wire messages outside Channel's
// Message family, so they go to the transport itself.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PlayerIOClient.Internal
{
	public abstract partial class Channel
	{
		/// <summary>
		/// A user's score record as the score calls return it; ToScore fills all four fields from
		/// the wire value.
		/// </summary>
		public class OneScoreValue
		{
			public string userId;
			public int score;
			public float usersPercentile;
			public int usersTopRank;
		}

		/// <summary>
		/// What SocialRefresh hands its callback: profile is never null and neither list is null,
		/// since missing parts of the reply are replaced by empty ones.
		/// </summary>
		public class SocialRefreshOutput
		{
			public Output.Profile profile;
			public List<Output.Profile> friends;
			/// <summary>
			/// The strings as the reply lists them; an absent list becomes an empty one.
			/// </summary>
			public List<string> blocked;
		}

		/// <summary>
		/// Plain records that the methods below convert to and from the wire types, so callers work
		/// only with lower-case public fields.
		/// </summary>
		public static class Output
		{
			/// <summary>
			/// Same four fields as OneScoreValue; this subtype is what OneScoreLoad's list carries,
			/// built by the same ToScore converter.
			/// </summary>
			public class ScoreItem : OneScoreValue { }
			/// <summary>
			/// Built by ToState: playersonline is 0 and the segment list is null when the reply
			/// holds no state.
			/// </summary>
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
			// Each friend also passes through ToProfile, so a null entry in the reply becomes an
			// empty Profile in the list rather than a null.
			Call<LoadSocialArgs, LoadSocialOutput, PlayerIOError>(601, new LoadSocialArgs(), output => successCallback(new SocialRefreshOutput {
				profile = ToProfile(output.MyProfile),
				friends = (output.Friends ?? new List<SocialProfile>()).ConvertAll(ToProfile),
				blocked = output.Blocked ?? new List<string>()
			}), errorCallback);
		}

		private static Output.Profile ToProfile(SocialProfile p)
		{
			// A null profile yields a Profile whose three fields are null, which keeps profile
			// itself non-null for callers.
			return p == null ? new Output.Profile() : new Output.Profile { userid = p.UserId, displayname = p.DisplayName, token = p.UserToken };
		}

		/// <summary>
		/// items may be null; the null-conditional ConvertAll then leaves Items null rather than
		/// empty. Each item's properties go through unchanged as its payload.
		/// </summary>
		public void PayVaultPaymentInfo(string provider, Dictionary<string, string> purchaseArguments, List<Output.ItemDescription> items, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback)
		{
			var args = new AdminCalls.StoreVaultPurchaseRewardInput {
				Provider = provider,
				PurchaseArguments = Converter.Convert(purchaseArguments),
				Items = items?.ConvertAll(i => new AdminCalls.CreateVaultItemData { ItemKey = i.itemkey, Payload = i.ItemProperties })
			};
			// If the converted provider arguments come back null, the callback gets an empty
			// dictionary instead, so it can always read from it.
			Call<AdminCalls.StoreVaultPurchaseRewardInput, AdminCalls.StoreVaultPurchaseRewardOutput, PlayerIOError>(181, args, output => successCallback(Converter.Convert(output.ProviderArguments) ?? new Dictionary<string, string>()), errorCallback);
		}

		/// <summary>
		/// Refresh, set and add each send one request and report the user's resulting score through
		/// ToScore.
		/// </summary>
		public void OneScoreRefresh(Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback)
		{
			Transport.Call<identifier115.identifier586, identifier115.identifier587, PlayerIOError>(360, new identifier115.identifier586(), output => successCallback(ToScore<OneScoreValue>(output.identifier588)), errorCallback);
		}

		public void OneScoreSet(int score, Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback)
		{
			// The score goes into the request as given; the reply is converted the same way as in
			// OneScoreRefresh.
			Transport.Call<identifier115.identifier576, identifier115.identifier578, PlayerIOError>(354, new identifier115.identifier576 { identifier577 = score }, output => successCallback(ToScore<OneScoreValue>(output.identifier579)), errorCallback);
		}

		public void OneScoreAdd(int score, Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback)
		{
			Transport.Call<identifier115.identifier581, identifier115.identifier583, PlayerIOError>(357, new identifier115.identifier581 { identifier582 = score }, output => successCallback(ToScore<OneScoreValue>(output.identifier584)), errorCallback);
		}

		public void OneScoreLoad(List<string> userIds, Callback<List<Output.ScoreItem>> successCallback, Callback<PlayerIOError> errorCallback)
		{
			// A missing list in the reply gives the callback an empty list; each entry becomes a
			// ScoreItem, in reply order.
			Transport.Call<EventCalls.OneScoreLoad, EventCalls.OneScoreLoadRes, PlayerIOError>(351, new EventCalls.OneScoreLoad { UserIds = userIds }, output => successCallback((output.OneScores ?? new List<EventCalls.OneScoreValue>()).ConvertAll(ToScore<Output.ScoreItem>)), errorCallback);
		}

		/// <summary>
		/// The new() constraint lets one converter build either OneScoreValue or its ScoreItem
		/// subtype; Percentile and TopRank map to usersPercentile and usersTopRank.
		/// </summary>
		private static T ToScore<T>(EventCalls.OneScoreValue value) where T : OneScoreValue, new()
		{
			return new T { userId = value.UserId, score = value.Score, usersPercentile = value.Percentile, usersTopRank = value.TopRank };
		}

		/// <summary>
		/// Both insight calls answer with the same state record, converted by ToState.
		/// </summary>
		public void PlayerInsightRefresh(Callback<Output.StateItem> successCallback, Callback<PlayerIOError> errorCallback)
		{
			Transport.Call<PlayerIOClientChannel.GetAchievementProgressRequest, PlayerIOClientChannel.GetAchievementProgressOutput, PlayerIOError>(301, new PlayerIOClientChannel.GetAchievementProgressRequest(), output => successCallback(ToState(output.State)), errorCallback);
		}

		public void PlayerInsightSetSegments(List<string> segments, Callback<Output.StateItem> successCallback, Callback<PlayerIOError> errorCallback)
		{
			Transport.Call<PlayerIOClientChannel.SegmentsRequest, PlayerIOClientChannel.SegmentsOutput, PlayerIOError>(304, new PlayerIOClientChannel.SegmentsRequest { Segments = segments }, output => successCallback(ToState(output.State)), errorCallback);
		}

		/// <summary>A user's insight state as the services hold it; empty when there is none.</summary>
		internal static Output.StateItem ToState(identifier115.identifier137 state)
		{
			// A present state with no segments gets an empty list, unlike the null-state case, so
			// callers should check the list for null as well as for empty.
			return state == null ? new Output.StateItem() : new Output.StateItem {
				playersonline = state.identifier138,
				playerinsightsegments = (state.identifier139 ?? new List<identifier115.identifier127>()).ConvertAll(s => new Output.SegmentItem { segmentgroup = s.identifier128, segment = s.identifier129 })
			};
		}

		/// <summary>
		/// The success callback here and in the other track calls may be null; the reply carries
		/// nothing that is read.
		/// </summary>
		public void PlayerInsightTrackInvitedBy(string invitingUserId, string invitationChannel, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			Transport.Call<EventCalls.InsightInvitedByTrack, EventCalls.InsightInvitedByTrackRes, PlayerIOError>(307, new EventCalls.InsightInvitedByTrack { InvitingUserId = invitingUserId, InvitationChannel = invitationChannel }, output => successCallback?.Invoke(), errorCallback);
		}

		public void PlayerInsightTrackEvents(List<Output.EventItem> events, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			// Each event maps eventname to EventType and count to Value, keeping the list's order.
			var args = new EventCalls.InsightEventsTrack { Events = events.ConvertAll(e => new EventCalls.InsightEvent { EventType = e.eventname, Value = e.count }) };
			Transport.Call<EventCalls.InsightEventsTrack, EventCalls.InsightEventsTrackRes, PlayerIOError>(311, args, output => successCallback?.Invoke(), errorCallback);
		}

		public void PlayerInsightTrackExternalPayment(string currency, int amount, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			Transport.Call<EventCalls.InsightPaymentTrack, EventCalls.InsightPaymentTrackRes, PlayerIOError>(314, new EventCalls.InsightPaymentTrack { Currency = currency, Amount = amount }, output => successCallback?.Invoke(), errorCallback);
		}

		/// <summary>
		/// lastVersion goes to the server as given; the reply's version and endpoints come back
		/// through ToEndpoints, as in the other endpoint calls.
		/// </summary>
		public void NotificationsRefresh(string lastVersion, Callback<Output.EndpointsOutput> successCallback, Callback<PlayerIOError> errorCallback)
		{
			Transport.Call<ServiceChannel.EndpointsRefreshArgs, ServiceChannel.EndpointsRefreshOutput, PlayerIOError>(213, new ServiceChannel.EndpointsRefreshArgs { LastVersion = lastVersion }, output => successCallback(ToEndpoints(output.Version, output.Endpoints)), errorCallback);
		}

		public void NotificationsRegisterEndpoints(string lastVersion, List<Output.Endpoint> endpoints, Callback<Output.EndpointsOutput> successCallback, Callback<PlayerIOError> errorCallback)
		{
			// Each endpoint is copied field by field into the wire type, its enabled flag
			// included.
			var args = new ServiceChannel.EndpointsUpdateArgs {
				LastVersion = lastVersion,
				Endpoints = endpoints.ConvertAll(e => new ServiceChannel.Endpoint { Type = e.type, Identifier = e.identifier, Configuration = e.configuration, Enabled = e.enabled })
			};
			Transport.Call<ServiceChannel.EndpointsUpdateArgs, ServiceChannel.EndpointsUpdateOutput, PlayerIOError>(216, args, output => successCallback(ToEndpoints(output.Version, output.Endpoints)), errorCallback);
		}

		public void NotificationsSend(List<Output.Notification> notifications, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			// userid becomes Recipient, type becomes EndpointType and data becomes
			// OldKeyValueData; the reply is not read.
			var args = new ServiceChannel.NotificationsArgs { Notifications = notifications.ConvertAll(n => new ServiceChannel.Notification { Recipient = n.userid, EndpointType = n.type, OldKeyValueData = n.data }) };
			Transport.Call<ServiceChannel.NotificationsArgs, ClientDataEnum.NotificationsAdd_Out, PlayerIOError>(219, args, output => successCallback?.Invoke(), errorCallback);
		}

		/// <summary>
		/// Endpoints are named by type and identifier only, through ToIds, and a single enabled
		/// value is sent for the whole list.
		/// </summary>
		public void NotificationsToggleEndpoints(string lastVersion, List<Output.LocalEndpoint> endpoints, bool enabled, Callback<Output.EndpointsOutput> successCallback, Callback<PlayerIOError> errorCallback)
		{
			var args = new ClientDataEnum.NotificationsGet { LastVersion = lastVersion, Endpoints = ToIds(endpoints), Enabled = enabled };
			Transport.Call<ClientDataEnum.NotificationsGet, ClientDataEnum.NotificationsGet_Out, PlayerIOError>(222, args, output => successCallback(ToEndpoints(output.Version, output.Endpoints)), errorCallback);
		}

		public void NotificationsDeleteEndpoints(string lastVersion, List<Output.LocalEndpoint> endpoints, Callback<Output.EndpointsOutput> successCallback, Callback<PlayerIOError> errorCallback)
		{
			var args = new ClientDataEnum.NotificationsRemove { LastVersion = lastVersion, Endpoints = ToIds(endpoints) };
			Transport.Call<ClientDataEnum.NotificationsRemove, ClientDataEnum.NotificationsRemove_Out, PlayerIOError>(225, args, output => successCallback(ToEndpoints(output.Version, output.Endpoints)), errorCallback);
		}

		/// <summary>
		/// Keeps just type and identifier, the two fields the toggle and delete requests take; the
		/// list order is preserved.
		/// </summary>
		private static List<ClientDataEnum.NotificationsEndpointId> ToIds(List<Output.LocalEndpoint> endpoints)
		{
			return endpoints.ConvertAll(e => new ClientDataEnum.NotificationsEndpointId { Type = e.type, Identifier = e.identifier });
		}

		/// <summary>
		/// Shared by the four endpoint calls: a null endpoint list yields an empty one, and the
		/// version is passed through either way.
		/// </summary>
		private static Output.EndpointsOutput ToEndpoints(string version, IEnumerable<ServiceChannel.Endpoint> endpoints)
		{
			return new Output.EndpointsOutput {
				version = version,
				endpoints = (endpoints ?? new List<ServiceChannel.Endpoint>()).Select(e => new Output.Endpoint { type = e.Type, identifier = e.Identifier, configuration = e.Configuration, enabled = e.Enabled }).ToList()
			};
		}
	}
}
