/*
 * Runs remote call 271: it sends LastVersion in an identifier485 request over Channel and turns
 * the identifier487 reply into T through the subclass's Convert, blocking in Call or using
 * callbacks in CallAsync.
 */
using PlayerIOClient;

namespace PlayerIOClient.Internal {
	public abstract partial class identifier115 {
		public abstract partial class identifier498<T> {
			public identifier115 Channel;
			private bool inUse = default(bool);
			private Callback<T> onSuccess;
			public string LastVersion;
			public abstract T Convert(identifier115.identifier487 output);
			public T Call() {
				return Convert(Channel.Call<identifier115.identifier485, identifier115.identifier487, PlayerIOError>(271, new identifier115.identifier485() {identifier486 = LastVersion}));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// inUse is not reset here, so one instance serves one CallAsync, and a later one
				// throws.
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<identifier115.identifier485, identifier115.identifier487, PlayerIOError>(271, new identifier115.identifier485() {identifier486 = LastVersion}, success, onError);
				} else {
					throw new System.Exception("Caller already in use");
				}
			}
			private void success(identifier115.identifier487 output) {
				// Convert runs before the callback, even when onSuccess is null.
				T result = Convert(output);
				if (onSuccess != null) onSuccess(result);
			}
		}
	}
}
