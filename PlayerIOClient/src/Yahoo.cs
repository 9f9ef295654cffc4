using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	internal class Yahoo : PlayerIOClient.Yahoo {
		internal Channel Channel;
		
		private YahooProfiles profiles;
		
		public override PlayerIOClient.YahooProfiles Profiles {
			get {
				return profiles;
			}
		}
		
		private YahooRelations relations;
		
		public override PlayerIOClient.YahooRelations Relations {
			get {
				return relations;
			}
		}
		
		/// <summary>
		/// This stays null until the first successful Refresh, because only refreshed assigns it.
		/// </summary>
		private string userToken;
		
		public override string UserToken {
			get {
				return userToken;
			}
		}
		
		private YahooPayments payments;
		
		public override PlayerIOClient.YahooPayments Payments {
			get {
				return payments;
			}
		}
		
		/**
			Instantiate a instance of this type through this constructor
		*/
		public Yahoo(Channel channel) {
			// The three services are created once, here. They share this channel and parent, so
			// the properties return the same instances for the object's lifetime.
			this.Channel = channel;
			this.profiles = new YahooProfiles(Channel, this);
			this.relations = new YahooRelations(Channel, this);
			this.payments = new YahooPayments(Channel, this);
		}
		
		/**
			Refreshes Yahoo information for the user
			
			<p>The purpose of this call is to refresh cached information about the logged in
			user. PlayerIO automatically refreshes this information while a user is online.
			However changes made by the user in his profile is not covered. If you experience
			problems with loading the correct information with the Yahoo.Profiles and
			Yahoo.Relations services you can manually call this method to guarantee the
			information to be as accurate as possible.</p>
			@param successCallback Success callback, may be NULL
			@param errorCallback Error callback, optional
		*/
		public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback) {
			// refreshed runs before successCallback, so the callback already sees the new
			// profiles, relations and token.
			Channel.SocialRefresh(delegate(Channel.SocialRefreshOutput content) {
				this.refreshed(content);
				if(successCallback != null) successCallback();
			}, errorCallback);
		}
		
		private void refreshed(Channel.SocialRefreshOutput content) {
			profiles.Refreshed(new YahooProfile(content.profile));
			relations.Refreshed(content);
			this.userToken = content.profile.token;
		}
		
		internal static void ShowDialog(string dialog, Dictionary<string,string> arguments, Channel channel, Callback<Dictionary<string,string>> callback) {
			// The dialog is opened with the channel's token. Wrapping the callback lets callers
			// pass null.
			YUI.ShowDialog(dialog, arguments, channel.Token, delegate(Dictionary<string,string> result) {
				if(callback != null) callback(result);
			});
		}
	}
	
}
