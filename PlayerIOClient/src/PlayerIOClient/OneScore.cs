namespace PlayerIOClient
{
	/** Access the OneScore service
		
		<p>The OneScore service provides easy to use global high scores. You can have multiple
		OneScore highscore tables in each game and each user can have a single score in each
		table.</p>

		<p>Use the load operation to load scores for users. The method load loads the scores for
		the specific user ids specifed in the ids array. The user ids do not have to be on your
		local friends list.</p>

		<p>Use the set method to set the score for the current user On OneScore. If the current user
		has anot been logged in to OneScore then this will do the log in automatically.
		The change of score will be shown in both the score view of the current user and in
		the rank of the current user</p> */
	public abstract class OneScore {
		/** Your score
			
			<p>Returns the last known score of the local player or 0 if no score is available</p>

		 */
		public abstract int Score { get;  }
		/** Your percentile
			
			<p>Returns the last known percentile of the local player or 0 if no percentile is available</p>

		 */
		public abstract float Percentile { get;  }
		/** Your top rank
			
			<p>Returns the last known top rank of the local player</p>

		 */
		public abstract int TopRank { get;  }
		/** Refresh scores
			
			<p>Refreshes the score and percentile of the current user, this will force an update of the score and percentile shown in the scores cache</p>

			<p>Error codes:<br/><ul><li>NotLoggedIn (98) - User needs to log in to OneScore first</li></ul>

			@param successCallback Success callback
			@param errorCallback Error callback, optional</p> */
		public void Refresh(Callback successCallback) {
			// This overload passes null for the error callback, so every implementation must
			// accept a null errorCallback.
			Refresh(successCallback, null);
		}
		
		/// <summary>
		/// All Refresh calls end up here, and errorCallback may be null.
		/// </summary>
		public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);
		/** Set your score
			
			<p>Sets the connected users score in the high score table managed by this oscore object, registering if they havent already been registered</p>

			<p>This call ensures that we have a valid OneScore login. If not we will log in the user.</p>

			<p>Error codes:<br/><ul><li>UserDenied (99) Exception - OneScore login failed, user denied access to OneScore</li><li>LoginFailed (100) Exception - OneScore login failed</li></ul>Other errors generate networking errors/timeout{@link PlayerIOError}</p>

			@param score The score the user should have on the highscore table
			@param successCallback Success callback
			@param errorCallback Error callback, optional</p> */
		public void Set(int score, Callback<OneScoreValue> successCallback) {
			// This overload passes null for the error callback, so a failed login or network error
			// has no listener in this form.
			Set(score, successCallback, null);
		}
		
		/// <summary>
		/// score replaces the stored value rather than adding to it. For a delta, use Add.
		/// </summary>
		public abstract void Set(int score, Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback);
		/** Add to your score
			
			<p>Adds to the connected users score in the high score table managed by this oscore object, registering if they havent already been registered</p>

			<p>This call ensures that we have a valid OneScore login. If not we will log in the user.</p>

			<p>Error codes:<br/><ul><li>UserDenied (99) Exception - OneScore login failed, user denied access to OneScore</li><li>LoginFailed (100) Exception - OneScore login failed</li></ul>Other errors generate networking errors/timeout{@link PlayerIOError}</p>

			@param score The delta the user should have on the highscore table
			@param successCallback Success callback
			@param errorCallback Error callback, optional</p> */
		public void Add(int score, Callback<OneScoreValue> successCallback) {
			// This overload passes null for the error callback, so any failure goes unreported in
			// this form.
			Add(score, successCallback, null);
		}
		
		/// <summary>
		/// score is a delta. If the stored score is 40, Add(5, ...) should leave it at 45.
		/// </summary>
		public abstract void Add(int score, Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback);

		/** Load scores by user ids
			
			<p>Loads High Scores for a given set of user ids</p>

			<p>Error codes:<br/><ul><li>UserDenied (99) Exception - OneScore login failed, user denied access to OneScore</li><li>LoginFailed (100) Exception - OneScore login failed</li></ul>Other errors generate networking errors/timeout{@link PlayerIOError}</p>

			@param userIds The array with userids that the scores should be loaded for
			@param successCallback Success callback
			@param errorCallback Error callback, optional</p> */
		public void Load(string[] userIds, Callback<OneScoreValue[]> successCallback) {
			// This overload passes null for the error callback, so a failed load gives no callback
			// at all.
			Load(userIds, successCallback, null);
		}
		
		/// <summary>
		/// userIds need not be on the local friends list. The result arrives as an array of
		/// OneScoreValue.
		/// </summary>
		public abstract void Load(string[] userIds, Callback<OneScoreValue[]> successCallback, Callback<PlayerIOError> errorCallback);
	}
}
