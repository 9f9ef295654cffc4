namespace PlayerIOClient {
	using System.Collections.Generic;

	/** An endpoint for push messages.
		
		<p>Push messages is a simple way to communicate messages to devices or services outside the game on PlayerIO backend. These messages could be APNS, email, tweet, chat messages. This feature works together with PlayerIO's added events functionality.</p>

		<p>How to set push messages up in your project can be configured through the PlayerIO dashboard in the Notifications section. When you have enabled and configured a NotificationEndpoint this will act as a subscriber for any messages on that events service.</p>

		<p>This class represents configuration to send push notifications.</p> */
	public abstract class NotificationEndpoint {
		/** The type of the endpoint.
			
			<p>Possible types include: \"email\", \"hipchat\", \"apns\", \"gcm\" and \"blackberry10_push\".</p> */
		public abstract string Type { get;  }
		/** The unique identifier of the endpoint.
			
			<p>Service and game dependent. For email type this would be the email address to send to. For hipchat this would be the api token for a room. For apns this would be a url-encoded version of device token.</p> */
		public abstract string Identifier { get;  }
		/** All settings needed by the endpoint.
			
			<p>Configuration.</p> */
		public abstract Dictionary<string, string> Configuration { get;  }
		/** Whether this endpoint is enabled.
			
			<p>Not enabled means that notification messages that are sent will not forward to this endpoint.</p> */
		public abstract bool Enabled { get;  }
	}
}
