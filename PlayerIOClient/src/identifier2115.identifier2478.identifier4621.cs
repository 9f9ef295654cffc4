/*
 * Runs remote call 244: it sends PlayCodes in an identifier466 request over Channel and hands the
 * identifier468 reply to the subclass's Convert, either blocking in Call or through callbacks in
 * CallAsync.
 */
using PlayerIOClient;

namespace PlayerIOClient.Internal {
	public abstract partial class identifier115 {
		public abstract partial class identifier478<T> {
			public identifier115 Channel;
			private bool inUse = default(bool);
			private Callback<T> onSuccess;
			public System.Collections.Generic.List<string> PlayCodes;
			public abstract T Convert(identifier115.identifier468 output);
			public T Call() {
				return Convert(Channel.Call<identifier115.identifier466, identifier115.identifier468, PlayerIOError>(244, new identifier115.identifier466() {identifier467 = PlayCodes}));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// inUse is not reset here, so a second CallAsync on the same instance throws.
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<identifier115.identifier466, identifier115.identifier468, PlayerIOError>(244, new identifier115.identifier466() {identifier467 = PlayCodes}, success, onError);
				} else {
					throw new System.Exception("Caller already in use");
				}
			}
			/// <summary>
			/// Errors go straight to onError; only replies pass through Convert.
			/// </summary>
			private void success(identifier115.identifier468 output) {
				T result = Convert(output);
				if (onSuccess != null) onSuccess(result);
			}
		}
	}
}
