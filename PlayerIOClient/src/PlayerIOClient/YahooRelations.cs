namespace PlayerIOClient
{
	/** Access Yahoo relations services
		
		<p>Yahoo provides services for working with friends/relations. The PlayerIO Yahoo API service provides access to both friends and blacklisted users. The PlayerIO API provides information on how the relation works in Yahoo and a series of methods for showing dialogs to queue requests to Yahoo.</p>

	 */
	public abstract class YahooRelations {
		
		/**<p>Array of friends known to Yahoo</p>

		 */
		public abstract YahooProfile[] Friends { get;  }
		/** Check if given user is friend
			
			<p>Checks if a user is on the friends list - the second user must be in the friends array on the YahooProfiles object</p>

			<p>@param userId The user id of the friend to check</p> */
		public abstract bool IsFriend(string userId);
		/** Check if given user is blocked
			
			<p>Checks if a user is on the ignore list - the second user must be in the ignored array on the YahooProfiles object</p>

			<p>@param userId The user id of the user to check</p> */
		public abstract bool IsBlocked(string userId);
		/** Shows the request friendship dialog
			
			<p>Shows the yahoo dialog for requesting friendship. If the closed callback is specified it will be invoked when the dialog is closed.</p>

			<p>@param userId Userid of the friend to request
			@param closedCallback Will be called when the dialog is closed</p> */
		public abstract void ShowRequestFriendshipDialog(string userId, Callback closedCallback);
		/** Shows the request block user dialog
			
			<p>Shows the yahoo dialog for requesting that another user is blocked. If the closed callback is specified it will be invoked when the dialog is closed.</p>

			<p>@param userId Userid of the user to block
			@param closedCallback Will be called when the dialog is closed</p> */
		public abstract void ShowRequestBlockUserDialog(string userId, Callback closedCallback);
		/** Shows Yahoo's friend manager
			
			<p>Shows the yahoo dialog for the friends manager. If the closed callback is specified it will be invoked when the dialog is closed.</p>

			<p>@param closedCallback Will be called when the dialog is closed</p> */
		public abstract void ShowFriendsManager(Callback closedCallback);
		/** Shows Yahoo's block list manager
			
			<p>Shows the yahoo dialog for the block list manager. If the closed callback is specified it will be invoked when the dialog is closed.</p>

			<p>@param closedCallback Will be called when the dialog is closed</p> */
		public abstract void ShowBlockedUsersManager(Callback closedCallback);
	}
}
