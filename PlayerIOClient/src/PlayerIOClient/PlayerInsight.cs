namespace PlayerIOClient {
	
	/** Insight service for building sticky games.
		<p>PlayerInsight provides the following services:
			* Track session length
			* Track user segments
			* Track events (like money spent, facebook/hi5 invites, game progress)
		</p>

	 */
	public abstract class PlayerInsight {
		/** Online players
			
			<p>How many players currently online playing this game (PlayerInsight need to be activated for this GameFS)`

			@return Online player count</p> */
		public abstract int PlayersOnline { get;  }
		/** Set segments
			
			<p>Sets the developer overriden segments of the current connected user</p>

			<p>Error codes:<br/><ul><li>GeneralError (0) - General server error</li></ul>Please find the complete list of error codes and their description {@link ErrorCode}.</p>

			@param segments The new segments
			@param successCallback Success callback
			@param errorCallback Error callback, optional</p> */
		public void SetSegments(string[] segments, Callback successCallback) {
			// This overload passes null for the error callback, so implementations must accept a
			// null errorCallback.
			SetSegments(segments, successCallback, null);
		}
		
		/// <summary>
		/// segments replaces the developer-set segments of the connected user.
		/// </summary>
		public abstract void SetSegments(string[] segments, Callback successCallback, Callback<PlayerIOError> errorCallback);
		/** Get segment
			
			<p>Gets segment info for the current connected user. A segment can for example be if the user is a paying user or not.
			Remember to call PlayerInsight.Refresh(Callback, Callback) to ensure the newest segment information is loaded.</p>

			<p>Be sure to use the constants on DefaultInsightSegments or CustomInsightSegements to specify which segment you want info on:
			Fx. PlayerInsight.GetSegment(DefaultInsightSegements.PayingUser) If a user ever payed up the user is always seen in as a paying user and is not counted in any other groups.</p>

			<p>Get segment must be used after playerInsight.Refresh</p>

			@param segmentGroup the segment group to get info about
			@return String for the group the user belongs to or empty string if not refreshed yet, null if no such group exists</p> */
		public abstract string GetSegment(string segmentGroup);
		/** Refresh player insight
			
			<p>Loads the insight data for the current user from the server</p>

			<p>@param successCallback Success callback
			@param errorCallback Error callback, optional</p> */
		public void Refresh(Callback successCallback) {
			// GetSegment relies on this call finishing first. Until then it returns an empty
			// string.
			Refresh(successCallback, null);
		}
		
		/// <summary>
		/// All Refresh calls end up here, and errorCallback may be null.
		/// </summary>
		public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);
		/** Track invited by
			
			<p>The user opened the game through an invite. The invite channel is the type of invite. It can for example be "facebook", "twitter", "email", "sms", "game", etc..</p>

			<p>PlayerInsight records who referred who. Inviting user id can be the user id of facebook, twitter and hi5 users or the user id of another player on your game. Inviting user id can be anything on games which does not support access to user ids.</p>

			<p>Error codes:<br/><ul><li>GeneralError (0) - General server error</li></ul>Please find the complete list of error codes and their description {@link ErrorCode}.</p>

			@param invitingUserId The userid of the person that invited the user
			@param invitationChannel The type of invite
			@param successCallback Success callback
			@param errorCallback Error callback, optional</p> */
		public void TrackInvitedBy(string invitingUserId, string invitationChannel, Callback successCallback) {
			// This overload passes null for the error callback, so a failed track is not reported.
			TrackInvitedBy(invitingUserId, invitationChannel, successCallback, null);
		}
		
		/// <summary>
		/// invitingUserId does not have to be a player of this game. It may be an external network
		/// id or any string.
		/// </summary>
		public abstract void TrackInvitedBy(string invitingUserId, string invitationChannel, Callback successCallback, Callback<PlayerIOError> errorCallback);
		/** Track generic event
			
			<p>Tell PlayerInsight about reaching some kind of performance goal, like passing a level, killing a boss or joining your first game. Later the developer can then break down users into groups by how many gameplay events they have produced</p>

			<p>Error codes:<br/><ul><li>GeneralError (0) - General server error</li></ul>Please find the complete list of error codes and their description {@link ErrorCode}.</p>

			@param eventType The type of event being fired. Remember to use willEarnCurrency for any internal purchases
			@param value Custom value for the event - it could be the amount of some score earned, etc.
			@param successCallback Success callback
			@param errorCallback Error callback, optional</p> */
		public void TrackEvent(string eventType, int value, Callback successCallback) {
			// This overload passes null for the error callback, so a failed event is not reported.
			TrackEvent(eventType, value, successCallback, null);
		}
		
		/// <summary>
		/// The meaning of value is set by the caller. For in-game purchases, use the currency event
		/// rather than a generic one.
		/// </summary>
		public abstract void TrackEvent(string eventType, int value, Callback successCallback, Callback<PlayerIOError> errorCallback);
		/** Track payment
			
			<p>Tell PlayerInsight that an external purchase has happend and the game should award a number of virtual coins to the user
			The value is converted using the currency conversion rates you configure on the dashboard into the default virtual currency
			used by the player in the game. If the paying user is a Facebook user PlayerInsight will also publish a new story
			on the users Facebook wall.</p>

			<p>Error codes:<br/><ul><li>UnknownCurrency (202) - Invalid currency sent to TrackExternalPayment</li></ul>Please find the complete list of error codes and their description {@link ErrorCode}.</p>

			@param currency The currency used in the payment (USD, EUR, etc..)
			@param amount The number of coins
			@param successCallback Success callback
			@param errorCallback Error callback, optional</p> */
		public void TrackExternalPayment(string currency, int amount, Callback successCallback) {
			// This overload passes null for the error callback, so an unknown currency fails
			// silently here.
			TrackExternalPayment(currency, amount, successCallback, null);
		}
		
		/// <summary>
		/// amount is converted on the server into the default virtual currency, using rates set on
		/// the dashboard. An unrecognised currency code fails with UnknownCurrency (202).
		/// </summary>
		public abstract void TrackExternalPayment(string currency, int amount, Callback successCallback, Callback<PlayerIOError> errorCallback);
	}
}
