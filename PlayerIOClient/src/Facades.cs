// The type names of the two readable facades, ServerEndpoint (lower-case members) and ServiceEndpoint.
// Each is the message of the same method id that a piece holds: an alias where the names already
// fit, otherwise a subclass that gives the facade's member names to the message's own.
global using ConnectOutput = PlayerIOClient.Internal.identifier115.identifier130;
global using AuthenticateOutput = PlayerIOClient.Internal.identifier115.identifier152;
global using JoinRoomOutput = PlayerIOClient.Internal.identifier115.identifier184;
global using CreateJoinRoomOutput = PlayerIOClient.Internal.identifier115.identifier198;
global using UserLeftRoomOutput = PlayerIOClient.Internal.Multiplayer.ListRoomsResultAddReplyMessage;
global using WriteErrorOutput = PlayerIOClient.Internal.Multiplayer.RemoteErrorReplyMessage;
global using UpdateRoomOutput = PlayerIOClient.Internal.Multiplayer.UpdateRoomReplyMessage;
global using Create = PlayerIOClient.Internal.identifier115.identifier240;
global using Objectn = PlayerIOClient.Internal.identifier115.identifier265;
global using ObjectKey = PlayerIOClient.Internal.ApiClientBase.BigDBObjectId;
global using Changeset = PlayerIOClient.Internal.ApiClientBase.BigDBChangeset;
global using PropertyValue = PlayerIOClient.Internal.identifier115.identifier247;
global using DeleteObjectsOutput = PlayerIOClient.Internal.ApiClientBase.DeleteObjectsOutput;
global using DeleteIndexRangeOutput = PlayerIOClient.Internal.identifier115.identifier320;
global using LoadMyPlayerObjectArgs = PlayerIOClient.Internal.identifier115.identifier322;
global using Transaction = PlayerIOClient.Internal.identifier115.identifier332;
global using PayVaultOutput = PlayerIOClient.Internal.identifier115.identifier346;
global using Item = PlayerIOClient.Internal.AdminCalls.CreateVaultItemData;
global using PayVaultUsePaymentInfoOutput = PlayerIOClient.Internal.AdminCalls.VerifyVaultPurchaseRewardOutput;
global using PartnerPayTriggerOutput = PlayerIOClient.Internal.ServiceChannel.KeyCountOutput;
global using PartnerPaySetTagOutput = PlayerIOClient.Internal.ServiceChannel.PartnerOutput;
global using NotificationsRefreshInput = PlayerIOClient.Internal.ServiceChannel.EndpointsRefreshArgs;
global using NotificationsRefreshOutput = PlayerIOClient.Internal.ServiceChannel.EndpointsRefreshOutput;
global using NotificationsRegisterEndpointsOutput = PlayerIOClient.Internal.ServiceChannel.EndpointsUpdateOutput;
global using NotificationsSendOutput = PlayerIOClient.Internal.ClientDataEnum.NotificationsAdd_Out;
global using NotificationEndpointTypeAndToken = PlayerIOClient.Internal.ClientDataEnum.NotificationsEndpointId;
global using NotificationsToggleEndpointsInput = PlayerIOClient.Internal.ClientDataEnum.NotificationsGet;
global using NotificationsToggleEndpointsOutput = PlayerIOClient.Internal.ClientDataEnum.NotificationsGet_Out;
global using NotificationsDeleteEndpointsInput = PlayerIOClient.Internal.ClientDataEnum.NotificationsRemove;
global using NotificationsDeleteEndpointsOutput = PlayerIOClient.Internal.ClientDataEnum.NotificationsRemove_Out;
global using GameRequestsSendInput = PlayerIOClient.Internal.ClientDataEnum.NotificationsSend;
global using GameRequestsSendOutput = PlayerIOClient.Internal.ClientDataEnum.NotificationsSend_Out;
global using GameRequestsRefreshInput = PlayerIOClient.Internal.ClientDataEnum.PushNotificationsReceived;
global using GameRequestsRefreshOutput = PlayerIOClient.Internal.identifier115.identifier468;
global using GameRequestsDeleteOutput = PlayerIOClient.Internal.identifier115.identifier481;
global using AchievementsRefreshOutput = PlayerIOClient.Internal.identifier115.identifier487;
global using AchievementLoadInput = PlayerIOClient.Internal.PlayerIOClientChannel.GetProgressForUsersRequest;
global using AchievementProgress = PlayerIOClient.Internal.identifier115.identifier503;
global using AchievementsProgressSetInput = PlayerIOClient.Internal.PlayerIOClientChannel.SetOneAchievementProgressRequest;
global using AchievementsProgressSetOutput = PlayerIOClient.Internal.PlayerIOClientChannel.SetOneAchievementProgressOutput;
global using AchievementsProgressAddInput = PlayerIOClient.Internal.PlayerIOClientChannel.IncrementOneAchievementProgressRequest;
global using AchievementsProgressAddOutput = PlayerIOClient.Internal.PlayerIOClientChannel.IncrementOneAchievementProgressOutput;
global using AchievementsProgressMaxInput = PlayerIOClient.Internal.PlayerIOClientChannel.CompleteOneAchievementRequest;
global using AchievementsProgressMaxOutput = PlayerIOClient.Internal.PlayerIOClientChannel.CompleteOneAchievementOutput;
global using AchievementsProgressCompleteInput = PlayerIOClient.Internal.PlayerIOClientChannel.UnlockOneAchievementRequest;
global using AchievementsProgressCompleteOutput = PlayerIOClient.Internal.PlayerIOClientChannel.UnlockOneAchievementOutput;
global using PlayerInsightState = PlayerIOClient.Internal.identifier115.identifier137;
global using PlayerInsightRefreshInput = PlayerIOClient.Internal.PlayerIOClientChannel.GetAchievementProgressRequest;
global using PlayerInsightSetSegmentsInput = PlayerIOClient.Internal.EventCalls.InsightSegmentsSet;
global using PlayerInsightTrackInvitedByInput = PlayerIOClient.Internal.EventCalls.InsightInvitedByTrack;
global using PlayerInsightTrackInvitedByOutput = PlayerIOClient.Internal.EventCalls.InsightInvitedByTrackRes;
global using MetricsEvent = PlayerIOClient.Internal.EventCalls.InsightEvent;
global using PlayerInsightTrackEventsInput = PlayerIOClient.Internal.EventCalls.InsightEventsTrack;
global using PlayerInsightTrackEventsOutput = PlayerIOClient.Internal.EventCalls.InsightEventsTrackRes;
global using PlayerInsightTrackExternalPaymentInput = PlayerIOClient.Internal.EventCalls.InsightPaymentTrack;
global using PlayerInsightTrackExternalPaymentOutput = PlayerIOClient.Internal.EventCalls.InsightPaymentTrackRes;
global using PlayerInsightSessionKeepAliveInput = PlayerIOClient.Internal.EventCalls.InsightRefresh;
global using PlayerInsightSessionKeepAliveOutput = PlayerIOClient.Internal.EventCalls.InsightRefreshRes;
global using PlayerInsightSessionStopInput = PlayerIOClient.Internal.EventCalls.InsightClose;
global using PlayerInsightSessionStopOutput = PlayerIOClient.Internal.EventCalls.InsightCloseRes;
global using OneScoreLoadInput = PlayerIOClient.Internal.EventCalls.OneScoreLoad;
global using OneScoreInput = PlayerIOClient.Internal.EventCalls.ScoreInsert;
global using OneScoreRefreshInput = PlayerIOClient.Internal.identifier115.identifier586;
global using SimpleConnectOutput = PlayerIOClient.Internal.identifier115.identifier597;
global using SimpleRegisterOutput = PlayerIOClient.Internal.identifier115.identifier617;
global using SimpleRecoverPasswordOutput = PlayerIOClient.Internal.identifier115.identifier635;
global using KongregateConnectInput = PlayerIOClient.Internal.PlayerIOChannel.GetUserGameFSSessionInput;
global using KongregateConnectOutput = PlayerIOClient.Internal.PlayerIOChannel.GetUserGameFSSessionOutput;
global using SimpleGetCaptchaInput = PlayerIOClient.Internal.PlayerIOChannel.CreateCaptchaInput;
global using SimpleGetCaptchaOutput = PlayerIOClient.Internal.PlayerIOChannel.CreateCaptchaOutput;
global using FacebookOAuthConnectInput = PlayerIOClient.Internal.PlayerIOChannel.FacebookOAuthConnectInput;
global using FacebookOAuthConnectOutput = PlayerIOClient.Internal.PlayerIOChannel.FacebookOAuthConnectOutput;
global using SteamConnectOutput = PlayerIOClient.Internal.identifier115.identifier682;
global using Unity3DSecureLoginInput = PlayerIOClient.Internal.identifier115.identifier690;
global using Unity3DSecureLogin = PlayerIOClient.Internal.identifier115.identifier691;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// No property in these subclasses stores anything of its own: get and set pass straight to the
	/// inherited member, so a value set as gameId is the very value held in identifier119, and the
	/// reverse. The list properties hand over the list object itself, so adding to
	/// playerInsightSegments after assigning it also changes identifier124.
	/// </summary>
	public class ConnectArgs : identifier115.identifier118
	{
		public string gameId { get { return identifier119; } set { identifier119 = value; } }
		public string connectionId { get { return identifier120; } set { identifier120 = value; } }
		public string userId { get { return identifier121; } set { identifier121 = value; } }
		public string auth { get { return identifier122; } set { identifier122 = value; } }
		public string partnerId { get { return identifier123; } set { identifier123 = value; } }
		public List<string> playerInsightSegments { get { return identifier124; } set { identifier124 = value; } }
		public string clientAPI { get { return identifier125; } set { identifier125 = value; } }
		/// <summary>
		/// identifier115.identifier127 is also the element type of authenticationArguments,
		/// roomData, joinData, ClientInfo and ExtraData below, while the Multiplayer-based args use
		/// Multiplayer.DictionaryEntry for their lists instead.
		/// </summary>
		public List<identifier115.identifier127> clientInfo { get { return identifier126; } set { identifier126 = value; } }
	}

	/// <summary>
	/// Same pass-through shape as ConnectArgs, over identifier145 to identifier151; playCodes has
	/// no counterpart in ConnectArgs, and it carries authenticationArguments where ConnectArgs has
	/// separate userId and auth strings.
	/// </summary>
	public class AuthenticateArgs : identifier115.identifier144
	{
		public string gameId { get { return identifier145; } set { identifier145 = value; } }
		public string connectionId { get { return identifier146; } set { identifier146 = value; } }
		public List<identifier115.identifier127> authenticationArguments { get { return identifier147; } set { identifier147 = value; } }
		public List<string> playerInsightSegments { get { return identifier148; } set { identifier148 = value; } }
		public string clientAPI { get { return identifier149; } set { identifier149 = value; } }
		public List<identifier115.identifier127> clientInfo { get { return identifier150; } set { identifier150 = value; } }
		public List<string> playCodes { get { return identifier151; } set { identifier151 = value; } }
	}

	public class CreateRoomArgs : identifier115.identifier171
	{
		public string roomId { get { return identifier172; } set { identifier172 = value; } }
		public string roomType { get { return identifier173; } set { identifier173 = value; } }
		public bool visible { get { return identifier174; } set { identifier174 = value; } }
		public List<identifier115.identifier127> roomData { get { return identifier175; } set { identifier175 = value; } }
		public bool isDevRoom { get { return identifier176; } set { identifier176 = value; } }
	}

	/// <summary>
	/// Exposes one member, reading and writing identifier178 under the name extendedRoomId.
	/// </summary>
	public class CreateRoomOutput : identifier115.identifier177
	{
		public string extendedRoomId { get { return identifier178; } set { identifier178 = value; } }
	}

	public class JoinRoomArgs : identifier115.identifier180
	{
		public string roomId { get { return identifier181; } set { identifier181 = value; } }
		public List<identifier115.identifier127> joinData { get { return identifier182; } set { identifier182 = value; } }
		public bool isDevRoom { get { return identifier183; } set { identifier183 = value; } }
	}

	/// <summary>
	/// Holds the CreateRoomArgs members plus the joinData of JoinRoomArgs, six members from
	/// identifier192 to identifier197, in the same order the properties list them.
	/// </summary>
	public class CreateJoinRoomArgs : identifier115.identifier191
	{
		public string roomId { get { return identifier192; } set { identifier192 = value; } }
		public string roomType { get { return identifier193; } set { identifier193 = value; } }
		public bool visible { get { return identifier194; } set { identifier194 = value; } }
		public List<identifier115.identifier127> roomData { get { return identifier195; } set { identifier195 = value; } }
		public List<identifier115.identifier127> joinData { get { return identifier196; } set { identifier196 = value; } }
		public bool isDevRoom { get { return identifier197; } set { identifier197 = value; } }
	}

	/// <summary>
	/// Unlike the identifier115-based classes above, this base already has readable PascalCase
	/// members; the subclass only adds camelCase names for them. resultLimit and resultOffset are
	/// plain ints, so nothing here keeps them from being negative.
	/// </summary>
	public class ListRoomsArgs : Multiplayer.ListRoomsMessage
	{
		public string roomType { get { return RoomType; } set { RoomType = value; } }
		public List<Multiplayer.DictionaryEntry> searchCriteria { get { return SearchCriteria; } set { SearchCriteria = value; } }
		public int resultLimit { get { return ResultLimit; } set { ResultLimit = value; } }
		public int resultOffset { get { return ResultOffset; } set { ResultOffset = value; } }
		public bool onlyDevRooms { get { return OnlyDevRooms; } set { OnlyDevRooms = value; } }
	}

	/// <summary>
	/// rooms returns the Rooms list object itself, not a copy, so changes to it are changes to the
	/// base member.
	/// </summary>
	public class ListRoomsOutput : Multiplayer.ListRoomsReplyMessage
	{
		public List<Multiplayer.RoomInfo> rooms { get { return Rooms; } set { Rooms = value; } }
	}

	/// <summary>
	/// The base's type name differs from this facade's; the mapping is member by member,
	/// extendedRoomId to ExtendedRoomId, newPlayerCount to NewPlayerCount and closed to Closed.
	/// </summary>
	public class UserLeftRoomArgs : Multiplayer.ListRoomsResultAddResultMessage
	{
		public string extendedRoomId { get { return ExtendedRoomId; } set { ExtendedRoomId = value; } }
		public int newPlayerCount { get { return NewPlayerCount; } set { NewPlayerCount = value; } }
		public bool closed { get { return Closed; } set { Closed = value; } }
	}

	public class WriteErrorArgs : Multiplayer.RemoteErrorMessage
	{
		public string source { get { return Source; } set { Source = value; } }
		public string error { get { return Error; } set { Error = value; } }
		public string details { get { return Details; } set { Details = value; } }
		public string stacktrace { get { return Stacktrace; } set { Stacktrace = value; } }
		public List<Multiplayer.DictionaryEntry> extraData { get { return ExtraData; } set { ExtraData = value; } }
	}

	/// <summary>
	/// visible is an int here, not the bool of CreateRoomArgs and CreateJoinRoomArgs, so a caller
	/// sets it with a number rather than true or false.
	/// </summary>
	public class UpdateRoomArgs : Multiplayer.UpdateRoomMessage
	{
		public string extendedRoomId { get { return ExtendedRoomId; } set { ExtendedRoomId = value; } }
		public int visible { get { return Visible; } set { Visible = value; } }
		public List<Multiplayer.DictionaryEntry> roomData { get { return RoomData; } set { RoomData = value; } }
	}

	/// <summary>
	/// objects is a list of identifier115.identifier240, the type the global alias Create also
	/// names; loadExisting maps to identifier239.
	/// </summary>
	public class CreateObjectsArgs : identifier115.identifier237
	{
		public List<identifier115.identifier240> objects { get { return identifier238; } set { identifier238 = value; } }
		public bool loadExisting { get { return identifier239; } set { identifier239 = value; } }
	}

	/// <summary>
	/// The element type identifier115.identifier265, aliased as Objectn, is also the one
	/// LoadIndexRangeOutput, LoadMyPlayerObjectOutput and the converted lists of LoadObjectsOutput
	/// and LoadMatchingObjectsOutput hand back.
	/// </summary>
	public class CreateObjectsOutput : identifier115.identifier263
	{
		public List<identifier115.identifier265> objects { get { return identifier264; } set { identifier264 = value; } }
	}

	/// <summary>
	/// Shares its simple name with its base; inside PlayerIOClient.Internal an unqualified
	/// LoadObjectsArgs means this subclass, so the base must be written as
	/// ApiClientBase.LoadObjectsArgs. DeleteObjectsArgs and LoadObjectsOutput below follow the same
	/// rule.
	/// </summary>
	public class LoadObjectsArgs : ApiClientBase.LoadObjectsArgs
	{
		public List<ApiClientBase.BigDBObjectId> objectIds { get { return ObjectIds; } set { ObjectIds = value; } }
	}

	/// <summary>
	/// changesets holds ApiClientBase.BigDBChangeset items, the type the global alias Changeset
	/// names; lockType and createIfMissing pass through to LockType and CreateIfMissing.
	/// </summary>
	public class SaveObjectChangesArgs : ApiClientBase.CheckedLoadArgs
	{
		public BigDBLockType lockType { get { return LockType; } set { LockType = value; } }
		public List<ApiClientBase.BigDBChangeset> changesets { get { return Changesets; } set { Changesets = value; } }
		public bool createIfMissing { get { return CreateIfMissing; } set { CreateIfMissing = value; } }
	}

	public class SaveObjectChangesOutput : ApiClientBase.CheckedLoadOutput
	{
		/// <summary>
		/// The only reply member here that is a list of strings; the name writtenObjectVersion
		/// reads and writes the base's Versions.
		/// </summary>
		public List<string> writtenObjectVersion { get { return Versions; } set { Versions = value; } }
	}

	public class DeleteObjectsArgs : ApiClientBase.DeleteObjectsArgs
	{
		public List<ApiClientBase.BigDBObjectId> objectIds { get { return ObjectIds; } set { ObjectIds = value; } }
	}

	/// <summary>
	/// indexValue is a list of ValueObject, whereas LoadIndexRangeArgs below takes
	/// identifier115.identifier247 lists, so values built for one cannot be assigned to the other
	/// directly.
	/// </summary>
	public class LoadMatchingObjectsArgs : ApiClientBase.SelectObjectsArgs
	{
		public string table { get { return Table; } set { Table = value; } }
		public string index { get { return Index; } set { Index = value; } }
		public List<ValueObject> indexValue { get { return IndexValue; } set { IndexValue = value; } }
		public int limit { get { return Limit; } set { Limit = value; } }
	}

	public class LoadIndexRangeArgs : identifier115.identifier306
	{
		public string table { get { return identifier307; } set { identifier307 = value; } }
		public string index { get { return identifier308; } set { identifier308 = value; } }
		public List<identifier115.identifier247> startIndexValue { get { return identifier309; } set { identifier309 = value; } }
		public List<identifier115.identifier247> stopIndexValue { get { return identifier310; } set { identifier310 = value; } }
		public int limit { get { return identifier311; } set { identifier311 = value; } }
	}

	public class LoadIndexRangeOutput : identifier115.identifier312
	{
		public List<identifier115.identifier265> objects { get { return identifier313; } set { identifier313 = value; } }
	}

	/// <summary>
	/// Same table, index, start and stop members as LoadIndexRangeArgs, over identifier316 to
	/// identifier319, but with no limit.
	/// </summary>
	public class DeleteIndexRangeArgs : identifier115.identifier315
	{
		public string table { get { return identifier316; } set { identifier316 = value; } }
		public string index { get { return identifier317; } set { identifier317 = value; } }
		public List<identifier115.identifier247> startIndexValue { get { return identifier318; } set { identifier318 = value; } }
		public List<identifier115.identifier247> stopIndexValue { get { return identifier319; } set { identifier319 = value; } }
	}

	public class LoadMyPlayerObjectOutput : identifier115.identifier323
	{
		/// <summary>
		/// The @ prefix lets the keyword object serve as the property name; callers write
		/// result.@object.
		/// </summary>
		public identifier115.identifier265 @object { get { return identifier324; } set { identifier324 = value; } }
	}

	/// <summary>
	/// page and pageSize are uint, so a negative number must be cast in: an unchecked (uint)-1
	/// becomes 4294967295 rather than an error.
	/// </summary>
	public class PayVaultReadHistoryArgs : identifier115.identifier326
	{
		public uint page { get { return identifier327; } set { identifier327 = value; } }
		public uint pageSize { get { return identifier328; } set { identifier328 = value; } }
		public string targetUserId { get { return identifier329; } set { identifier329 = value; } }
	}

	public class PayVaultReadHistoryOutput : identifier115.identifier330
	{
		/// <summary>
		/// transactions is a list of identifier115.identifier332, the type the global alias
		/// Transaction names.
		/// </summary>
		public List<identifier115.identifier332> transactions { get { return identifier331; } set { identifier331 = value; } }
	}

	public class PayVaultRefreshArgs : identifier115.identifier341
	{
		public string lastVersion { get { return identifier342; } set { identifier342 = value; } }
		public string targetUserId { get { return identifier343; } set { identifier343 = value; } }
	}

	public class PayVaultRefreshOutput : identifier115.identifier344
	{
		/// <summary>
		/// identifier115.identifier346, aliased as PayVaultOutput, is also what the Consume, Credit
		/// and Debit outputs expose as output and what the Buy and Give outputs read from
		/// VaultContents.
		/// </summary>
		public identifier115.identifier346 output { get { return identifier345; } set { identifier345 = value; } }
	}

	public class PayVaultConsumeArgs : identifier115.identifier356
	{
		public List<string> ids { get { return identifier357; } set { identifier357 = value; } }
		public string targetUserId { get { return identifier358; } set { identifier358 = value; } }
	}

	public class PayVaultConsumeOutput : identifier115.identifier359
	{
		public identifier115.identifier346 output { get { return identifier360; } set { identifier360 = value; } }
	}

	/// <summary>
	/// amount is a uint, so the sign is fixed by which class is used, this one or PayVaultDebitArgs
	/// with its identical shape, not by the number.
	/// </summary>
	public class PayVaultCreditArgs : identifier115.identifier362
	{
		public uint amount { get { return identifier363; } set { identifier363 = value; } }
		public string reason { get { return identifier364; } set { identifier364 = value; } }
		public string targetUserId { get { return identifier365; } set { identifier365 = value; } }
	}

	public class PayVaultCreditOutput : identifier115.identifier366
	{
		public identifier115.identifier346 output { get { return identifier367; } set { identifier367 = value; } }
	}

	public class PayVaultDebitArgs : identifier115.identifier369
	{
		public uint amount { get { return identifier370; } set { identifier370 = value; } }
		public string reason { get { return identifier371; } set { identifier371 = value; } }
		public string targetUserId { get { return identifier372; } set { identifier372 = value; } }
	}

	public class PayVaultDebitOutput : identifier115.identifier373
	{
		public identifier115.identifier346 output { get { return identifier374; } set { identifier374 = value; } }
	}

	/// <summary>
	/// items holds AdminCalls.CreateVaultItemData, aliased as Item, the same element type as
	/// PayVaultGiveArgs and PayVaultPaymentInfoArgs; storeItems has no counterpart in
	/// PayVaultGiveArgs.
	/// </summary>
	public class PayVaultBuyArgs : AdminCalls.AddUserVaultItemsInput
	{
		public List<AdminCalls.CreateVaultItemData> items { get { return Items; } set { Items = value; } }
		public bool storeItems { get { return StoreItems; } set { StoreItems = value; } }
		public string targetUserId { get { return TargetUserId; } set { TargetUserId = value; } }
	}

	public class PayVaultGiveArgs : AdminCalls.CreateVaultItemsInput
	{
		public List<AdminCalls.CreateVaultItemData> items { get { return Items; } set { Items = value; } }
		public string targetUserId { get { return TargetUserId; } set { TargetUserId = value; } }
	}

	public class PayVaultPaymentInfoArgs : AdminCalls.StoreVaultPurchaseRewardInput
	{
		public string provider { get { return Provider; } set { Provider = value; } }
		/// <summary>
		/// AdminCalls.KeyValuePair is that class's own nested type, not
		/// System.Collections.Generic.KeyValuePair, even though this file imports that namespace.
		/// </summary>
		public List<AdminCalls.KeyValuePair> purchaseArguments { get { return PurchaseArguments; } set { PurchaseArguments = value; } }
		public List<AdminCalls.CreateVaultItemData> items { get { return Items; } set { Items = value; } }
	}

	public class PayVaultPaymentInfoOutput : AdminCalls.StoreVaultPurchaseRewardOutput
	{
		/// <summary>
		/// userPaymentState reads and writes the base member ProviderArguments; the facade name and
		/// the base name differ but the value is the same list.
		/// </summary>
		public List<AdminCalls.KeyValuePair> userPaymentState { get { return ProviderArguments; } set { ProviderArguments = value; } }
	}

	public class PayVaultUsePaymentInfoArgs : AdminCalls.VerifyVaultPurchaseRewardInput
	{
		public string provider { get { return Provider; } set { Provider = value; } }
		public List<AdminCalls.KeyValuePair> providerArguments { get { return ProviderArguments; } set { ProviderArguments = value; } }
	}

	/// <summary>
	/// count is a uint, so only zero or positive counts can be set without a cast.
	/// </summary>
	public class PartnerPayTriggerArgs : ServiceChannel.KeyCountArgs
	{
		public string key { get { return Key; } set { Key = value; } }
		public uint count { get { return Count; } set { Count = value; } }
	}

	public class PartnerPaySetTagArgs : ServiceChannel.PartnerArgs
	{
		public string partnerId { get { return PartnerId; } set { PartnerId = value; } }
	}

	/// <summary>
	/// The global alias NotificationsRefreshInput names the base
	/// ServiceChannel.EndpointsRefreshArgs itself, so an instance made through that alias has
	/// LastVersion but not this subclass's lastVersion.
	/// </summary>
	public class NotificationsRefreshArgs : ServiceChannel.EndpointsRefreshArgs
	{
		public string lastVersion { get { return LastVersion; } set { LastVersion = value; } }
	}

	/// <summary>
	/// From here the facade names are PascalCase; this one passes RequestIds through to
	/// identifier480.
	/// </summary>
	public class GameRequestsDeleteInput : identifier115.identifier479
	{
		public List<string> RequestIds { get { return identifier480; } set { identifier480 = value; } }
	}

	public class AchievementsRefreshInput : identifier115.identifier485
	{
		public string LastVersion { get { return identifier486; } set { identifier486 = value; } }
	}

	public class AchievementLoadOutput : identifier115.identifier501
	{
		public List<identifier115.identifier503> AchievementProgresses { get { return identifier502; } set { identifier502 = value; } }
	}

	public class OneScoreAddInput : identifier115.identifier581
	{
		/// <summary>
		/// Score is a signed int, unlike the uint amounts of the PayVault args.
		/// </summary>
		public int Score { get { return identifier582; } set { identifier582 = value; } }
	}

	public class SimpleConnectInput : identifier115.identifier590
	{
		public string GameId { get { return identifier591; } set { identifier591 = value; } }
		public string UsernameOrEmail { get { return identifier592; } set { identifier592 = value; } }
		public string Password { get { return identifier593; } set { identifier593 = value; } }
		public List<string> PlayerInsightSegments { get { return identifier594; } set { identifier594 = value; } }
		public string ClientAPI { get { return identifier595; } set { identifier595 = value; } }
		public List<identifier115.identifier127> ClientInfo { get { return identifier596; } set { identifier596 = value; } }
	}

	/// <summary>
	/// ExtraData reads identifier612 while CaptchaKey and CaptchaValue read identifier610 and
	/// identifier611, so the property order here does not follow the order of the underlying
	/// members.
	/// </summary>
	public class SimpleRegisterInput : identifier115.identifier605
	{
		public string GameId { get { return identifier606; } set { identifier606 = value; } }
		public string Username { get { return identifier607; } set { identifier607 = value; } }
		public string Password { get { return identifier608; } set { identifier608 = value; } }
		public string Email { get { return identifier609; } set { identifier609 = value; } }
		public List<identifier115.identifier127> ExtraData { get { return identifier612; } set { identifier612 = value; } }
		public string CaptchaKey { get { return identifier610; } set { identifier610 = value; } }
		public string CaptchaValue { get { return identifier611; } set { identifier611 = value; } }
		public string PartnerId { get { return identifier613; } set { identifier613 = value; } }
		public List<string> PlayerInsightSegments { get { return identifier614; } set { identifier614 = value; } }
		public string ClientAPI { get { return identifier615; } set { identifier615 = value; } }
		public List<identifier115.identifier127> ClientInfo { get { return identifier616; } set { identifier616 = value; } }
	}

	public class SimpleRecoverPasswordInput : identifier115.identifier632
	{
		public string GameId { get { return identifier633; } set { identifier633 = value; } }
		public string UsernameOrEmail { get { return identifier634; } set { identifier634 = value; } }
	}

	/// <summary>
	/// Same GameId, PlayerInsightSegments, ClientAPI and ClientInfo members as SimpleConnectInput,
	/// with SteamAppId and SteamSessionTicket in place of a username and password.
	/// </summary>
	public class SteamConnectInput : identifier115.identifier675
	{
		public string GameId { get { return identifier676; } set { identifier676 = value; } }
		public string SteamAppId { get { return identifier677; } set { identifier677 = value; } }
		public string SteamSessionTicket { get { return identifier678; } set { identifier678 = value; } }
		public List<string> PlayerInsightSegments { get { return identifier679; } set { identifier679 = value; } }
		public string ClientAPI { get { return identifier680; } set { identifier680 = value; } }
		public List<identifier115.identifier127> ClientInfo { get { return identifier681; } set { identifier681 = value; } }
	}

	public class LoadObjectsOutput : ApiClientBase.LoadObjectsOutput
	{
		/// <summary>
		/// Read-only: each get builds a new list with ConvertAll, turning every element into
		/// identifier115.identifier265 through the lambda's implicit conversion. Edits to the
		/// returned list never reach Objects, and a null Objects gives null.
		/// </summary>
		public List<identifier115.identifier265> objects { get { return Objects?.ConvertAll<identifier115.identifier265>(o => o); } }
	}

	public class LoadMatchingObjectsOutput : ApiClientBase.SelectObjectsOutput
	{
		/// <summary>
		/// Same conversion as LoadObjectsOutput.objects: a fresh list on every read, or null when
		/// Objects is null.
		/// </summary>
		public List<identifier115.identifier265> results { get { return Objects?.ConvertAll<identifier115.identifier265>(o => o); } }
	}

	public class PayVaultBuyOutput : AdminCalls.AddUserVaultItemsOutput
	{
		/// <summary>
		/// Get-only, so this name cannot replace VaultContents; it returns the base value itself.
		/// </summary>
		public identifier115.identifier346 output { get { return VaultContents; } }
	}

	public class PayVaultGiveOutput : AdminCalls.CreateVaultItemsOutput
	{
		public identifier115.identifier346 output { get { return VaultContents; } }
	}

	public class NotificationsRegisterEndpointsInput : ServiceChannel.EndpointsUpdateArgs
	{
		/// <summary>
		/// Set-only and hiding base.Endpoints with new, so reads of the list go through the base
		/// type. The setter builds a new ServiceChannel.Endpoint for each NotificationEndpoint in
		/// order, copying Type, Identifier and Enabled and passing Configuration through
		/// Converter.Convert; two endpoints in give two in the same order. Later changes to the
		/// caller's list do not reach the base, and null sets null.
		/// </summary>
		public new List<NotificationEndpoint> Endpoints
		{
			set { base.Endpoints = value?.ConvertAll(e => new ServiceChannel.Endpoint { Type = e.Type, Identifier = e.Identifier, Configuration = Converter.Convert(e.Configuration), Enabled = e.Enabled }); }
		}
	}

	public class NotificationsSendInput : ServiceChannel.NotificationsArgs
	{
		/// <summary>
		/// Set-only like the endpoints setter above: each Notification becomes a
		/// ServiceChannel.Notification whose Recipient comes from RecipientUserId and whose
		/// OldKeyValueData is Converter.Convert of Data; a null list sets null.
		/// </summary>
		public new List<Notification> Notifications
		{
			set { base.Notifications = value?.ConvertAll(n => new ServiceChannel.Notification { Recipient = n.RecipientUserId, EndpointType = n.EndpointType, OldKeyValueData = Converter.Convert(n.Data) }); }
		}
	}

	public class PlayerInsightRefreshOutput : PlayerIOClientChannel.GetAchievementProgressOutput
	{
		/// <summary>
		/// Read-only view of State, an identifier115.identifier137, the type the alias
		/// PlayerInsightState names; PlayerInsightSetSegmentsOutput exposes it the same way.
		/// </summary>
		public identifier115.identifier137 NewPlayerInsightState { get { return State; } }
	}

	public class PlayerInsightSetSegmentsOutput : PlayerIOClientChannel.SegmentsOutput
	{
		public identifier115.identifier137 NewPlayerInsightState { get { return State; } }
	}

	public class OneScoreLoadOutput : EventCalls.OneScoreLoadRes
	{
		/// <summary>
		/// Each element goes through OneScoreReading.Of, so a null entry in OneScores stays a null
		/// entry: a list of three with the middle one null gives three items with the middle one
		/// null. A null OneScores gives null, and each read builds a new list.
		/// </summary>
		public List<OneScore> Scores { get { return OneScores?.ConvertAll(OneScoreReading.Of); } }
	}

	public class OneScoreOutput : identifier115.identifier578
	{
		/// <summary>
		/// Wraps identifier579 fresh on each read; null stays null, and the wrapper cannot call
		/// back to change the score.
		/// </summary>
		public OneScore RevisedOneScore { get { return OneScoreReading.Of(identifier579); } }
	}

	public class OneScoreAddOutput : identifier115.identifier583
	{
		public OneScore RevisedOneScore { get { return OneScoreReading.Of(identifier584); } }
	}

	public class OneScoreRefreshOutput : identifier115.identifier587
	{
		/// <summary>
		/// Wraps identifier588 the same way as RevisedOneScore above, null giving null.
		/// </summary>
		public OneScore CurrentOneScore { get { return OneScoreReading.Of(identifier588); } }
	}

	/// <summary>A OneScore as ServiceEndpoint returns it: the figures of one reply. It holds no
	/// channel, so it cannot refresh or change them.</summary>
	internal sealed class OneScoreReading : OneScore
	{
		/// <summary>
		/// Never null: the constructor is private and Of, its only caller, returns null instead of
		/// building a reading from null, so the getters below can read it without a check.
		/// </summary>
		private readonly EventCalls.OneScoreValue value;

		private OneScoreReading(EventCalls.OneScoreValue value) { this.value = value; }

		/// <summary>
		/// Lets every output above turn a possibly missing value into a possibly missing OneScore
		/// in one expression.
		/// </summary>
		internal static OneScore Of(EventCalls.OneScoreValue value) { return value == null ? null : new OneScoreReading(value); }

		/// <summary>
		/// Score, Percentile and TopRank read the wrapped value on every call, so they show
		/// whatever it holds at that moment.
		/// </summary>
		public override int Score { get { return value.Score; } }
		public override float Percentile { get { return value.Percentile; } }
		public override int TopRank { get { return value.TopRank; } }
		/// <summary>
		/// Refresh, Set, Add and Load never call their success callback. They report a GeneralError
		/// to the error callback, or do nothing at all when that callback is null.
		/// </summary>
		public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback) { unsupported(errorCallback); }
		public override void Set(int score, Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback) { unsupported(errorCallback); }
		public override void Add(int score, Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback) { unsupported(errorCallback); }
		public override void Load(string[] userIds, Callback<OneScoreValue[]> successCallback, Callback<PlayerIOError> errorCallback) { unsupported(errorCallback); }

		/// <summary>
		/// The null check means a caller that passes no error callback gets no sign that the call
		/// did nothing.
		/// </summary>
		private static void unsupported(Callback<PlayerIOError> errorCallback)
		{
			if (errorCallback != null)
				errorCallback(new PlayerIOError(ErrorCode.GeneralError, "A OneScore read through ServiceEndpoint has no channel to call."));
		}
	}
}
