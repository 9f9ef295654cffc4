// Classes cut at a piece's edge: one wire message (or caller) in two half-classes under two names.
// Each half gets what its twin has. Where the field types allow, the half without storage is a view
// over a twin instance and forwards to it; where they do not, it keeps its own fields and maps them
// onto the twin that holds the code. Fields the pieces use but declare nowhere are declared here.
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class identifier115
	{
		private string dh;

		public partial class identifier171 { private bool fe; }

		public partial class identifier710
		{
			private List<string> st;
			private uint su;
			private string sv, sy, sz;
		}

		// Seam 1: props here, the code in Multiplayer.ListRoomsMessage.
		public partial class identifier203
		{
			internal Multiplayer.ListRoomsMessage Twin()
			{
				return new Multiplayer.ListRoomsMessage { RoomType = identifier204, SearchCriteria = ProtoSerializer.RecastAll<Multiplayer.DictionaryEntry>(identifier205), ResultLimit = identifier206, ResultOffset = identifier207, OnlyDevRooms = identifier208 };
			}

			public void Serialize(identifier1080 writer, object sizeCacheId) { ((IProtoMessage)Twin()).WriteTo(writer, sizeCacheId); }
			public int CalculateSize(object sizeCacheId) { return Twin().CalculateSize(sizeCacheId); }

			public void Deserialize(identifier1078 reader)
			{
				var twin = ProtoSerializer.ReadInto(Twin(), reader);
				identifier204 = twin.RoomType;
				identifier205 = twin.SearchCriteria?.ConvertAll<identifier127>(e => e);
				identifier206 = twin.ResultLimit;
				identifier207 = twin.ResultOffset;
				identifier208 = twin.OnlyDevRooms;
			}
		}

		// Seam 2: the code here lacks Serialize; Multiplayer.RoomListResultSetMessage has it.
		public partial class identifier237
		{
			public List<identifier240> identifier238 { get; set; }
			public bool identifier239 { get; set; }

			internal Multiplayer.RoomListResultSetMessage Twin()
			{
				return new Multiplayer.RoomListResultSetMessage { TreeEntries = ProtoSerializer.RecastAll<Multiplayer.TreeEntry>(identifier238), ExpectMoreUpdates = identifier239 };
			}

			public void Serialize(identifier1080 writer, object sizeCacheId) { ((IProtoMessage)Twin()).WriteTo(writer, sizeCacheId); }
		}

		// Seam 3: the code is here but for CalculateSize.
		public partial class identifier272
		{
			public int CalculateSize(object sizeCacheId) { return ProtoSize.Measure(this, sizeCacheId); }
		}

		// Seam 4: the properties and code are here, the fields in ApiClientBase.IndexRangeArgs.
		public partial class identifier306
		{
			private string im, io;
			private List<identifier247> ip, iq;
			private int ir;
		}

		// Seam 7: a view over ClientDataEnum.PushNotificationsReceived_List.
		public partial class identifier468
		{
			internal ClientDataEnum.PushNotificationsReceived_List twin = new ClientDataEnum.PushNotificationsReceived_List();
			public List<ClientDataEnum.PushNotification> identifier469 { get { return twin.Requests; } set { twin.Requests = value; } }
			public bool identifier470 { get { return twin.MoreRequestsWaiting; } set { twin.MoreRequestsWaiting = value; } }
			public List<string> identifier471 { get { return twin.NewPlayCodes; } set { twin.NewPlayCodes = value; } }
			public void Serialize(identifier1080 writer, object sizeCacheId) { ((IProtoMessage)twin).WriteTo(writer, sizeCacheId); }
			public void Deserialize(identifier1078 reader) { ((IProtoMessage)twin).ReadFrom(reader); }
		}

		// Seam 8: the props and code are here but for CalculateSize, which PlayerIOClientChannel.UserAchievements has.
		public partial class identifier503
		{
			public int CalculateSize(object sizeCacheId) { return new PlayerIOClientChannel.UserAchievements { twin = this }.CalculateSize(sizeCacheId); }
		}

		// Seam 10: a view over EventCalls.ScoreInserted.
		public partial class identifier578
		{
			internal EventCalls.ScoreInserted twin = new EventCalls.ScoreInserted();
			public EventCalls.OneScoreValue identifier579 { get { return twin.OneScore; } set { twin.OneScore = value; } }
			public void Serialize(identifier1080 writer, object sizeCacheId) { ((IProtoMessage)twin).WriteTo(writer, sizeCacheId); }
		}

		// Seam 11: props here, the code in PlayerIOChannel.GetUserGameFSSessionOutput.
		public partial class identifier644
		{
			private PlayerIOChannel.GetUserGameFSSessionOutput View() { return new PlayerIOChannel.GetUserGameFSSessionOutput { twin = this }; }
			public void Serialize(identifier1080 writer, object sizeCacheId) { ((IProtoMessage)View()).WriteTo(writer, sizeCacheId); }
			public void Deserialize(identifier1078 reader) { ((IProtoMessage)View()).ReadFrom(reader); }
			public int CalculateSize(object sizeCacheId) { return View().CalculateSize(sizeCacheId); }
		}

		// Seam 12: the code here lacks Serialize; PlayerIOChannel.AccessTokenConnectInput has it.
		public partial class identifier675
		{
			public string identifier676 { get; set; }
			public string identifier677 { get; set; }
			public string identifier678 { get; set; }
			public List<string> identifier679 { get; set; }
			public string identifier680 { get; set; }
			public List<identifier127> identifier681 { get; set; }

			internal PlayerIOChannel.AccessTokenConnectInput Twin()
			{
				return new PlayerIOChannel.AccessTokenConnectInput { GameId = identifier676, AccessToken = identifier677, PartnerId = identifier678, PlayerInsightSegments = identifier679, ClientAPI = identifier680, ClientInfo = ProtoSerializer.RecastAll<PlayerIOChannel.KeyValuePair>(identifier681) };
			}

			public void Serialize(identifier1080 writer, object sizeCacheId) { ((IProtoMessage)Twin()).WriteTo(writer, sizeCacheId); }
		}

		// Seam 13: props and Serialize here, the rest in Channel.ClusterLoginArgs.
		public partial class identifier781
		{
			private Channel.ClusterLoginArgs View() { return new Channel.ClusterLoginArgs { twin = this }; }
			public void Deserialize(identifier1078 reader) { ((IProtoMessage)View()).ReadFrom(reader); }
			public int CalculateSize(object sizeCacheId) { return View().CalculateSize(sizeCacheId); }
		}
	}

	public abstract partial class Multiplayer
	{
		// Seam 1: the code here, the props in identifier115.identifier203.
		public partial class ListRoomsMessage
		{
			public string RoomType { get; set; }
			public List<DictionaryEntry> SearchCriteria { get; set; }
			public int ResultLimit { get; set; }
			public int ResultOffset { get; set; }
			public bool OnlyDevRooms { get; set; }
		}

		// Seam 2: props and Serialize here, the rest in identifier115.identifier237.
		public partial class RoomListResultSetMessage
		{
			public int CalculateSize(object sizeCacheId) { return ProtoSize.Measure(this, sizeCacheId); }

			public void Deserialize(ProtocolBuffersReader reader)
			{
				var twin = ProtoSerializer.ReadInto(new identifier115.identifier237(), reader);
				TreeEntries = ProtoSerializer.RecastAll<TreeEntry>(twin.identifier238);
				ExpectMoreUpdates = twin.identifier239;
			}
		}
	}

	public abstract partial class ApiClientBase
	{
		// Seam 3: CalculateSize here, the rest in identifier115.identifier272.
		public partial class LoadObjectsArgs
		{
			public List<BigDBObjectId> ObjectIds { get; set; }
			private identifier115.identifier272 Twin() { return new identifier115.identifier272 { identifier273 = ProtoSerializer.RecastAll<identifier115.identifier274>(ObjectIds) }; }
			public void Serialize(MessageWriter writer, object sizeCacheId) { ((IProtoMessage)Twin()).WriteTo(writer, sizeCacheId); }
			public void Deserialize(MessageReader reader) { ObjectIds = ProtoSerializer.ReadInto(Twin(), reader).identifier273?.ConvertAll<BigDBObjectId>(e => e); }
		}

		// Seam 4: the fields here, the properties and code in identifier115.identifier306.
		public partial class IndexRangeArgs
		{
			private identifier115.identifier306 Twin()
			{
				return new identifier115.identifier306 { identifier307 = table, identifier308 = index, identifier309 = startIndexValue, identifier310 = stopIndexValue, identifier311 = limit };
			}

			public void Serialize(MessageWriter writer, object sizeCacheId) { ((IProtoMessage)Twin()).WriteTo(writer, sizeCacheId); }
			public int CalculateSize(object sizeCacheId) { return Twin().CalculateSize(sizeCacheId); }

			public void Deserialize(MessageReader reader)
			{
				var twin = ProtoSerializer.ReadInto(Twin(), reader);
				table = twin.identifier307;
				index = twin.identifier308;
				startIndexValue = twin.identifier309;
				stopIndexValue = twin.identifier310;
				limit = twin.identifier311;
			}
		}
	}

	public abstract partial class ServiceChannel
	{
		// Seam 5: CallAsync here, the fields and blocking Call in AdminCalls.VerifyVaultPurchaseReward<T>.
		public abstract partial class ProviderCaller<T>
		{
			public ServiceChannel Channel;
			private Callback<T> onSuccess;
			public string Provider;
			public Dictionary<string, string> ProviderArguments;
			public abstract T Convert(ProviderOutput output);
		}

		// Seam 6: props and code here but for CalculateSize, which ClientDataEnum.Notification has.
		public partial class Notification
		{
			public int CalculateSize(object sizeCacheId) { return new ClientDataEnum.Notification { twin = this }.CalculateSize(sizeCacheId); }
		}
	}

	public abstract partial class ClientDataEnum
	{
		// Seam 6: a view over ServiceChannel.Notification (its Data is this Images, its OldKeyValueData this Data).
		public partial class Notification
		{
			internal ServiceChannel.Notification twin = new ServiceChannel.Notification();
			public string Recipient { get { return twin.Recipient; } set { twin.Recipient = value; } }
			public string EndpointType { get { return twin.EndpointType; } set { twin.EndpointType = value; } }
			public List<ServiceChannel.KeyValueEntry> Data { get { return twin.OldKeyValueData; } set { twin.OldKeyValueData = value; } }
			public List<ServiceChannel.DataItem> Images { get { return twin.Data; } set { twin.Data = value; } }
			public void Serialize(MessageWriter writer, object sizeCacheId) { ((IProtoMessage)twin).WriteTo(writer, sizeCacheId); }
			public void Deserialize(MessageReader reader) { ((IProtoMessage)twin).ReadFrom(reader); }
		}

		// Seam 7: props and code here but for CalculateSize, which identifier115.identifier468 has.
		public partial class PushNotificationsReceived_List
		{
			public int CalculateSize(object sizeCacheId) { return new identifier115.identifier468 { twin = this }.CalculateSize(sizeCacheId); }
		}
	}

	public abstract partial class PlayerIOClientChannel
	{
		// Seam 8: a view over identifier115.identifier503.
		public partial class UserAchievements
		{
			internal identifier115.identifier503 twin = new identifier115.identifier503();
			public string UserId { get { return twin.identifier504; } set { twin.identifier504 = value; } }
			public List<identifier115.identifier490> Achievements { get { return twin.identifier505; } set { twin.identifier505 = value; } }
			public void Serialize(ProtocolBuffer.Writer writer, object sizeCacheId) { ((IProtoMessage)twin).WriteTo(writer, sizeCacheId); }
			public void Deserialize(ProtocolBuffer.Reader reader) { ((IProtoMessage)twin).ReadFrom(reader); }
		}

		// Seam 9: props and code here but for CalculateSize, which EventCalls.InsightSegmentsSetRes has.
		public partial class SegmentsOutput
		{
			public int CalculateSize(object sizeCacheId) { return new EventCalls.InsightSegmentsSetRes { twin = this }.CalculateSize(sizeCacheId); }
		}
	}

	public abstract partial class EventCalls
	{
		// Seam 9: a view over PlayerIOClientChannel.SegmentsOutput.
		public partial class InsightSegmentsSetRes
		{
			internal PlayerIOClientChannel.SegmentsOutput twin = new PlayerIOClientChannel.SegmentsOutput();
			public identifier115.identifier137 State { get { return twin.State; } set { twin.State = value; } }
			public void Serialize(MessageWriter writer, object sizeCacheId) { ((IProtoMessage)twin).WriteTo(writer, sizeCacheId); }
			public void Deserialize(MessageReader reader) { ((IProtoMessage)twin).ReadFrom(reader); }
		}

		// Seam 10: prop and Serialize here, the rest in identifier115.identifier578.
		public partial class ScoreInserted
		{
			private identifier115.identifier578 View() { return new identifier115.identifier578 { twin = this }; }
			public void Deserialize(MessageReader reader) { ((IProtoMessage)View()).ReadFrom(reader); }
			public int CalculateSize(object sizeCacheId) { return View().CalculateSize(sizeCacheId); }
		}
	}

	public abstract partial class PlayerIOChannel
	{
		// Seam 11: a view over identifier115.identifier644.
		public partial class GetUserGameFSSessionOutput
		{
			internal identifier115.identifier644 twin = new identifier115.identifier644();
			public string Token { get { return twin.identifier645; } set { twin.identifier645 = value; } }
			public string UserId { get { return twin.identifier646; } set { twin.identifier646 = value; } }
			public bool ShowBranding { get { return twin.identifier647; } set { twin.identifier647 = value; } }
			public string GameFSRedirectMap { get { return twin.identifier648; } set { twin.identifier648 = value; } }
			public identifier115.identifier137 PlayerInsightState { get { return twin.identifier649; } set { twin.identifier649 = value; } }
		}

		// Seam 12: props and Serialize here, the rest in identifier115.identifier675.
		public partial class AccessTokenConnectInput
		{
			public int CalculateSize(object sizeCacheId) { return ProtoSize.Measure(this, sizeCacheId); }

			public void Deserialize(MessageReader reader)
			{
				var twin = ProtoSerializer.ReadInto(new identifier115.identifier675(), reader).Twin();
				GameId = twin.GameId;
				AccessToken = twin.AccessToken;
				PartnerId = twin.PartnerId;
				PlayerInsightSegments = twin.PlayerInsightSegments;
				ClientAPI = twin.ClientAPI;
				ClientInfo = twin.ClientInfo;
			}
		}
	}

	public abstract partial class Channel
	{
		// Seam 13: a view over identifier115.identifier781.
		public partial class ClusterLoginArgs
		{
			internal identifier115.identifier781 twin = new identifier115.identifier781();
			public string identifier782 { get { return twin.identifier782; } set { twin.identifier782 = value; } }
			public string identifier783 { get { return twin.identifier783; } set { twin.identifier783 = value; } }
			public void Serialize(MessageWriter writer, object sizeCacheId) { ((IProtoMessage)twin).WriteTo(writer, sizeCacheId); }
		}
	}
}
