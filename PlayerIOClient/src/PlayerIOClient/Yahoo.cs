namespace PlayerIOClient
{	
	/** Services for Yahoo games
		
		<p>This class provides integration points to access Yahoo services for games on Yahoo networks.</p>

	 */
	public abstract class Yahoo {
		
		/**<p>Yahoo profile service</p>

		 */
		public abstract YahooProfiles Profiles { get;  }
		
		/**<p>Yahoo payment service</p>

		 */
		public abstract YahooPayments Payments { get;  }
		
		/**<p>Yahoo relations service</p>

		 */
		public abstract YahooRelations Relations { get;  }
		/** The user's Yahoo user token
			
			<p>This user token is used for other Yahoo API service</p> */
		public abstract string UserToken { get;  }
		/** Refreshes Yahoo information for the user
			
			<p>The purpose of this call is to refresh cached information about the logged in user. PlayerIO automatically refreshes this information while a user is online. However changes made by the user in his profile is not covered. If you experience problems with loading the correct information with the Yahoo.Profiles and Yahoo.Relations services you can manually call this method to guarantee the information to be as accurate as possible.</p>

			<p>@param successCallback Success callback, may be NULL
			@param errorCallback Error callback, optional</p> */
		public void Refresh(Callback successCallback) {
			// This overload passes null for the error callback. successCallback may also be null,
			// because the internal implementation checks it before calling.
			Refresh(successCallback, null);
		}
		
		/// <see cref="Refresh(Callback,Callback&lt;PlayerIOError&gt;)"/>
		public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);
	}
}
