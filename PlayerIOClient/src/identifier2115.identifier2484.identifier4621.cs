/*
 * Runs remote call 247: it sends RequestIds in an identifier479 request over Channel and turns the
 * identifier481 reply into T through the subclass's Convert, blocking in Call or using callbacks
 * in CallAsync.
 */
using PlayerIOClient;

namespace PlayerIOClient.Internal {
	public abstract partial class identifier115 {
		public abstract partial class identifier484<T> {
			public identifier115 Channel;
			private bool inUse = default(bool);
			private Callback<T> onSuccess;
			public System.Collections.Generic.List<string> RequestIds;
			public abstract T Convert(identifier115.identifier481 output);
			public T Call() {
				return Convert(Channel.Call<identifier115.identifier479, identifier115.identifier481, PlayerIOError>(247, new identifier115.identifier479() {identifier480 = RequestIds}));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// inUse is not cleared here, so each instance accepts one CallAsync, and a second
				// one throws.
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<identifier115.identifier479, identifier115.identifier481, PlayerIOError>(247, new identifier115.identifier479() {identifier480 = RequestIds}, success, onError);
				} else {
					throw new System.Exception("Caller already in use");
				}
			}
			private void success(identifier115.identifier481 output) {
				T result = Convert(output);
				// When onSuccess is null, Convert still runs but its result is dropped.
				if (onSuccess != null) onSuccess(result);
			}
		}
	}
}
