// Sub-messages and enums that one piece names and another holds under another name. Each missing
// name is its counterpart: an alias where the piece writes the name bare, otherwise a subclass of
// the counterpart (with the piece's property names where they differ).
global using ValueObject = PlayerIOClient.Internal.identifier115.identifier247;
global using Achievement = PlayerIOClient.Internal.identifier115.identifier490;
global using StateInfo = PlayerIOClient.Internal.identifier115.identifier137;
global using BigDBLockType = PlayerIOClient.Internal.RemoteServices.LockType;
global using LockType = PlayerIOClient.Internal.RemoteServices.LockType;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class identifier115
	{
		/// <summary>RemoteServices.HttpProtocolSetting under this piece's name.</summary>
		public enum identifier169 { RespectClientSetting, UseHttp, UseHttps }

		/// <summary>RemoteServices.ObjectValueType under this piece's name.</summary>
		public enum identifier270 { String, Int, UInt, Long, Bool, Float, Double, ByteArray, DateTime, Array, Obj }

		/// <summary>
		/// An empty subclass adds no fields, so identifier274 reads and writes exactly as
		/// ApiClientBase.BigDBObjectId does; only the name differs.
		/// </summary>
		public class identifier274 : ApiClientBase.BigDBObjectId { }
		public class identifier570 : EventCalls.OneScoreValue { }
		/// <summary>
		/// identifier467 stores nothing of its own: getting or setting it goes straight to
		/// PlayCodes, so both names always show the same list.
		/// </summary>
		public class identifier466 : ClientDataEnum.PushNotificationsReceived { public List<string> identifier467 { get { return PlayCodes; } set { PlayCodes = value; } } }
		public class identifier576 : EventCalls.ScoreInsert { public int identifier577 { get { return Score; } set { Score = value; } } }
		public class identifier784 : Channel.ClusterLoginOutput { }
		public class identifier788 : Channel.GetMessageArgs { }
		public class identifier789 : Channel.GetMessageOutput { public string identifier790 { get { return Message; } set { Message = value; } } }
		public class identifier792 : Channel.GetListenPortsArgs { public string identifier793 { get { return MachineId; } set { MachineId = value; } } }
		public class identifier794 : Channel.GetListenPortsOutput { public List<int> identifier795 { get { return ListenPorts; } set { ListenPorts = value; } } }
		public class identifier797 : Channel.LoadSocialArgs { }
		public class identifier798 : Channel.LoadSocialOutput { }
		public class identifier802 : Channel.SocialProfile { }
		public class identifier810 : Channel.LoadProfilesArgs { public List<string> identifier811 { get { return UserIds; } set { UserIds = value; } } }
		/// <summary>
		/// Each get builds new copies: RecastAll encodes every profile and decodes it into an
		/// identifier802, so two profiles give two new objects. Edits to them never reach Profiles,
		/// a null Profiles gives null, and a null entry stays null.
		/// </summary>
		public class identifier812 : Channel.LoadProfilesOutput { public List<identifier802> identifier813 { get { return ProtoSerializer.RecastAll<identifier802>(Profiles); } } }

		// The callbacks the facade methods of identifier115.cs hand to Call: each passes the reply,
		// or the one field of it the facade returns, to the caller's onSuccess.
		public class identifier880 { public Callback<identifier691> onSuccess; public void xx(identifier691 output) { onSuccess(output); } }
		/// <summary>
		/// The same pattern as identifier880, here for an identifier710 reply.
		/// </summary>
		public class identifier881 { public Callback<identifier710> onSuccess; public void xy(identifier710 output) { onSuccess(output); } }
		public class identifier882 { public Callback<identifier770> onSuccess; public void xz(identifier770 output) { onSuccess(output); } }
		/// <summary>
		/// Only the identifier779 list reaches onSuccess; the rest of the reply is dropped.
		/// </summary>
		public class identifier883 { public Callback<List<string>> onSuccess; public void ya(identifier778 output) { onSuccess(output.identifier779); } }
		public class identifier884 { public Callback<identifier784> onSuccess; public void yb(identifier784 output) { onSuccess(output); } }
		/// <summary>
		/// identifier790 is the reply's Message, so the caller gets just that string.
		/// </summary>
		public class identifier885 { public Callback<string> onSuccess; public void yc(identifier789 output) { onSuccess(output.identifier790); } }
		/// <summary>
		/// identifier795 is ListenPorts, so the caller gets the port list alone.
		/// </summary>
		public class identifier886 { public Callback<List<int>> onSuccess; public void yd(identifier794 output) { onSuccess(output.identifier795); } }
		public class identifier887 { public Callback<identifier798> onSuccess; public void ye(identifier798 output) { onSuccess(output); } }
		/// <summary>
		/// identifier813 recasts on every read, so the caller gets fresh identifier802 copies
		/// rather than the reply's own profile objects.
		/// </summary>
		public class identifier888 { public Callback<List<identifier802>> onSuccess; public void yf(identifier812 output) { onSuccess(output.identifier813); } }
	}

	public abstract partial class AdminCalls
	{
		/// <summary>
		/// The public names are views over identifier370 to identifier372, so the wire layout stays
		/// the base's.
		/// </summary>
		public class AddUserCoinsInput : identifier115.identifier369
		{
			/// <summary>
			/// Amount is a uint, so a negative amount can't be expressed here.
			/// </summary>
			public uint Amount { get { return identifier370; } set { identifier370 = value; } }
			public string Reason { get { return identifier371; } set { identifier371 = value; } }
			public string TargetUserId { get { return identifier372; } set { identifier372 = value; } }
		}

		public class AddUserCoinsOutput : identifier115.identifier373 { }
		public class VaultContents : identifier115.identifier346 { }
		public class DatabaseProperty : identifier115.identifier244 { }
		/// <summary>
		/// identifier115.identifier127 is the base of every key/value name in this file. Each name
		/// is its own subclass, so a List of one can't be assigned where a List of another or of
		/// the base is expected.
		/// </summary>
		public class KeyValuePair : identifier115.identifier127 { }
	}

	public abstract partial class ApiClientBase
	{
		public class BigDBObject : identifier115.identifier265 { }
		/// <summary>
		/// This has the same base as AdminCalls.DatabaseProperty (identifier244), but the two types
		/// are still distinct and only meet as the base.
		/// </summary>
		public class ObjectProperty : identifier115.identifier244 { }
	}

	public abstract partial class ClientDataEnum
	{
		public class KeyValueEntry : identifier115.identifier127 { }
		public class NotificationsEndpoint : ServiceChannel.Endpoint { }
		public class PushNotification : identifier115.identifier472 { }

		/// <summary>Request 219 (ServiceChannel.NotificationsArgs) over this piece's Notification.</summary>
		public class NotificationsAdd : NoPoolMessage
		{
			public List<Notification> Notifications { get; set; }
			/// <summary>
			/// Twin builds a new NotificationsArgs on each call from each Notification's twin
			/// field; a null Notifications gives a null list.
			/// </summary>
			private ServiceChannel.NotificationsArgs Twin() { return new ServiceChannel.NotificationsArgs { Notifications = Notifications?.ConvertAll(n => n.twin) }; }
			/// <summary>
			/// The cast is needed because WriteTo is an explicit default interface member,
			/// reachable only through IProtoMessage; it then calls the twin's own Serialize.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId) { ((IProtoMessage)Twin()).WriteTo(writer, sizeCacheId); }
			/// <summary>
			/// The size and the write each build their own twin from Notifications, so changing the
			/// list between CalculateSize and Serialize makes the length prefix wrong.
			/// </summary>
			public int CalculateSize(object sizeCacheId) { return Twin().CalculateSize(sizeCacheId); }
			/// <summary>
			/// Each decoded entry is wrapped in a new Notification whose twin is that entry, and
			/// the result replaces the Notifications list.
			/// </summary>
			public void Deserialize(MessageReader reader) { Notifications = ProtoSerializer.ReadInto(Twin(), reader).Notifications?.ConvertAll(n => new Notification { twin = n }); }
		}
	}

	public abstract partial class EventCalls
	{
		public class InsightSegmentsSet : PlayerIOClientChannel.SegmentsRequest { }
	}

	public abstract partial class Multiplayer
	{
		public class DictionaryEntry : identifier115.identifier127 { }
		public class TreeEntry : identifier115.identifier240 { }
	}

	public abstract partial class PlayerIOChannel
	{
		public class KeyValuePair : identifier115.identifier127 { }
		/// <summary>
		/// This shares its base with the StateInfo alias, but it is a separate type.
		/// </summary>
		public class PlayerInsightState : identifier115.identifier137 { }

		public class GetUserGameFSSessionInput : identifier115.identifier637
		{
			public string GameId { get { return identifier638; } set { identifier638 = value; } }
			public string UserId { get { return identifier639; } set { identifier639 = value; } }
			public string GameAuthToken { get { return identifier640; } set { identifier640 = value; } }
			public List<string> PlayerInsightSegments { get { return identifier641; } set { identifier641 = value; } }
			public string ClientAPI { get { return identifier642; } set { identifier642 = value; } }
			/// <summary>
			/// The element type is the base identifier127, not PlayerIOChannel.KeyValuePair, so a
			/// list of that subclass has to be converted before it is assigned here.
			/// </summary>
			public List<identifier115.identifier127> ClientInfo { get { return identifier643; } set { identifier643 = value; } }
		}
	}

	public abstract partial class PlayerIOClientChannel
	{
		/// <summary>
		/// UserIds is a view over identifier500, so setting it replaces that list itself.
		/// </summary>
		public class GetProgressForUsersRequest : identifier115.identifier499 { public List<string> UserIds { get { return identifier500; } set { identifier500 = value; } } }
		public class GetProgressForUsersOutput : identifier115.identifier501 { }
	}

	public abstract partial class ServiceChannel
	{
		public class KeyValueEntry : identifier115.identifier127 { }

		/// <summary>The data items of a notification (field 4); nothing in the pieces gives their
		/// layout, so they are key/value pairs like the rest of its data.</summary>
		public class DataItem : identifier115.identifier127 { }

		/// <summary>
		/// The provider request reuses the vault purchase reward input unchanged, so both encode
		/// alike.
		/// </summary>
		public class ProviderArgs : AdminCalls.VerifyVaultPurchaseRewardInput { }
		public class ProviderOutput : AdminCalls.VerifyVaultPurchaseRewardOutput { }
	}
}
