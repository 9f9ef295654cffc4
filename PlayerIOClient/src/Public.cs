// Public types the library's services use that the pieces do not hold, and the internal Yahoo
// services Internal.Yahoo creates.
global using DialogVaultOut = PlayerIOClient.Internal.Yahoo;
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient
{
	/// <summary>A room as listed by Multiplayer.ListRooms.</summary>
	public class RoomInfo
	{
		public string Id { get; internal set; }
		public string RoomType { get; internal set; }
		public int OnlineUsers { get; internal set; }
		/// <summary>
		/// Each listed room's data, as a key-to-value map.
		/// </summary>
		public Dictionary<string, string> RoomData { get; internal set; }
	}

	/// <summary>An item to buy, by its key in the PayVaultItems table.</summary>
	public class BuyItemInfo
	{
		/// <summary>
		/// The key is set once, here, and the private setter keeps it fixed afterwards.
		/// </summary>
		public BuyItemInfo(string itemKey) { ItemKey = itemKey; }

		public string ItemKey { get; private set; }
	}

	/// <summary>A push notification to send to a user's endpoints of one type.</summary>
	public class Notification
	{
		public Notification(string recipientUserId, string endpointType)
		{
			RecipientUserId = recipientUserId;
			EndpointType = endpointType;
		}

		public string RecipientUserId { get; private set; }
		public string EndpointType { get; private set; }
		/// <summary>
		/// Never null and has no setter, so callers add entries to this dictionary in place after
		/// constructing the notification.
		/// </summary>
		public Dictionary<string, string> Data { get; } = new Dictionary<string, string>();
	}

	/// <summary>The push notification endpoints of the current user, and sending notifications.</summary>
	public abstract class Notifications
	{
		public abstract NotificationEndpoint[] MyEndpoints { get; }
		public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);
		public abstract void RegisterEndpoint(string endpointType, string identifier, Dictionary<string, string> configuration, bool enabled, Callback successCallback, Callback<PlayerIOError> errorCallback);
		public abstract void Send(Notification[] notifications, Callback successCallback, Callback<PlayerIOError> errorCallback);
		public abstract void ToggleEndpoints(NotificationEndpoint[] endpoints, bool enable, Callback successCallback, Callback<PlayerIOError> errorCallback);
		public abstract void DeleteEndpoints(NotificationEndpoint[] endpoints, Callback successCallback, Callback<PlayerIOError> errorCallback);
	}

	public class YahooProfile
	{
		/// <summary>
		/// Copies just the user id and display name out of the channel's profile record.
		/// </summary>
		internal YahooProfile(Channel.Output.Profile profile)
		{
			UserId = profile.userid;
			DisplayName = profile.displayname;
		}

		public string UserId { get; private set; }
		public string DisplayName { get; private set; }
	}

	public abstract class YahooProfiles
	{
		public abstract YahooProfile MyProfile { get; }
	}
}

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// The constructor ignores its channel and yahoo arguments, so MyProfile stays null until
	/// Refreshed supplies a profile.
	/// </summary>
	internal class YahooProfiles : PlayerIOClient.YahooProfiles
	{
		private YahooProfile myProfile;

		public YahooProfiles(Channel channel, Yahoo yahoo) { }

		public override YahooProfile MyProfile { get { return myProfile; } }

		/// <summary>
		/// Replaces the stored profile outright; the previous one is not kept.
		/// </summary>
		internal void Refreshed(YahooProfile profile) { myProfile = profile; }
	}

	/// <summary>Friends and blocked users from the last social refresh; the dialogs go through Yahoo's.</summary>
	internal class YahooRelations : PlayerIOClient.YahooRelations
	{
		private readonly Channel channel;
		/// <summary>
		/// Starts empty, so Friends, IsFriend and IsBlocked give empty or false answers before the
		/// first Refreshed call instead of failing.
		/// </summary>
		private YahooProfile[] friends = new YahooProfile[0];
		private HashSet<string> blocked = new HashSet<string>();

		public YahooRelations(Channel channel, Yahoo yahoo) { this.channel = channel; }

		internal void Refreshed(Channel.SocialRefreshOutput content)
		{
			// Builds a new profile array on each refresh rather than merging, so friends missing
			// from the newest content disappear.
			friends = content.friends.ConvertAll(p => new YahooProfile(p)).ToArray();
			// The set drops duplicate blocked ids and gives IsBlocked a direct lookup instead of a
			// scan.
			blocked = new HashSet<string>(content.blocked);
		}

		public override YahooProfile[] Friends { get { return friends; } }
		/// <summary>
		/// A linear scan that compares each friend's UserId with the given id.
		/// </summary>
		public override bool IsFriend(string userId) { return System.Array.Exists(friends, f => f.UserId == userId); }
		public override bool IsBlocked(string userId) { return blocked.Contains(userId); }
		public override void ShowRequestFriendshipDialog(string userId, Callback closedCallback) { show("requestfriendship", userId, closedCallback); }
		public override void ShowRequestBlockUserDialog(string userId, Callback closedCallback) { show("requestblockuser", userId, closedCallback); }
		public override void ShowFriendsManager(Callback closedCallback) { show("friendsmanager", null, closedCallback); }
		public override void ShowBlockedUsersManager(Callback closedCallback) { show("blockedusersmanager", null, closedCallback); }

		/// <summary>
		/// Each public dialog method funnels through here, differing only in the dialog name and
		/// whether a user id is sent.
		/// </summary>
		private void show(string dialog, string userId, Callback closedCallback)
		{
			var arguments = new Dictionary<string, string>();
			// The manager dialogs pass null, so they send an empty argument map with no userid
			// key.
			if (userId != null)
				arguments["userid"] = userId;
			// The dialog's result is discarded; the caller only learns that it closed, and a null
			// closedCallback is allowed.
			Yahoo.ShowDialog(dialog, arguments, channel, result => {
				if (closedCallback != null)
					closedCallback();
			});
		}
	}

	/// <summary>What Internal.Yahoo creates; the dialogs are YahooPaymentsOut's.</summary>
	internal class YahooPayments : PlayerIOClient.YahooPayments
	{
		/// <summary>
		/// Every show call on this instance forwards to this one object.
		/// </summary>
		private readonly PlayerIOClient.YahooPayments payments;

		/// <summary>
		/// Protected, so only a subclass can construct without a channel, and payments then stays
		/// null.
		/// </summary>
		protected YahooPayments() { }

		/// <summary>
		/// Each instance creates its own YahooPaymentsOut from the channel and yahoo it is given.
		/// </summary>
		public YahooPayments(Channel channel, Yahoo yahoo) { payments = new YahooPaymentsOut(channel, yahoo); }

		public override void ShowBuyCoinsDialog(int coinamount, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback)
		{
			// Passes the arguments and both callbacks through unchanged, so success and errors
			// come from the wrapped object.
			payments.ShowBuyCoinsDialog(coinamount, purchaseArguments, successCallback, errorCallback);
		}

		public override void ShowBuyItemsDialog(BuyItemInfo[] items, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback)
		{
			payments.ShowBuyItemsDialog(items, purchaseArguments, successCallback, errorCallback);
		}
	}
}
