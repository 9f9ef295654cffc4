/*
 * Sends an identifier341 built from LastVersion and TargetUserId through Channel.Call with the
 * constant 163, and converts the identifier344 reply into T with the subclass's Convert. Call does
 * this synchronously. CallAsync registers success as the channel's success callback, and success
 * converts the reply before invoking onSuccess if one was given.
 */
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier115
	{
		public abstract partial class identifier355<T>
		{
			public identifier115 Channel;
			public string LastVersion;
			public string TargetUserId;
			public abstract T Convert(PlayerIOClient.Internal.identifier115.identifier344 output);
			public T Call() {
				return Convert(this.Channel.Call<PlayerIOClient.Internal.identifier115.identifier341, PlayerIOClient.Internal.identifier115.identifier344, PlayerIOClient.PlayerIOError>(163, new PlayerIOClient.Internal.identifier115.identifier341() { identifier342 = this.LastVersion, identifier343 = this.TargetUserId }));
			}
			private bool inUse = false;
			private Callback<T> onSuccess;
			/// <summary>
			/// Throws without sending when inUse is already set, so overlapping CallAsync calls on
			/// one instance are refused.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOClient.PlayerIOError> onError) {
				if (!inUse) {
					this.inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<PlayerIOClient.Internal.identifier115.identifier341, PlayerIOClient.Internal.identifier115.identifier344, PlayerIOClient.PlayerIOError>(163, new PlayerIOClient.Internal.identifier115.identifier341() { identifier342 = this.LastVersion, identifier343 = this.TargetUserId }, success, onError);
				} else {
					throw new System.Exception("Caller already in use");
				}
			}
			private void success(PlayerIOClient.Internal.identifier115.identifier344 output) {
				var returnValue = Convert(output);
				if (onSuccess != null) {
					onSuccess(returnValue);
				}
			}
			protected identifier355() {
			}
		}
	}
}
