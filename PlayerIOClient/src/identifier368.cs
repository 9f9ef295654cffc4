/*
 * Sends an identifier362 built from Amount, Reason and TargetUserId through Channel.Call with the
 * constant 169, and converts the identifier366 reply into T via the subclass's Convert. Call is
 * the blocking form. CallAsync registers success, which converts the reply and then calls
 * onSuccess if one was given, while onError goes straight to the channel.
 */
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier115
	{
		public abstract partial class identifier368<T>
		{
			public identifier115 Channel;
			/// <summary>
			/// An Amount of 0 is not written to the request.
			/// </summary>
			public uint Amount;
			public string Reason;
			public string TargetUserId;
			public abstract T Convert(PlayerIOClient.Internal.identifier115.identifier366 output);
			public T Call() {
				return Convert(this.Channel.Call<PlayerIOClient.Internal.identifier115.identifier362, PlayerIOClient.Internal.identifier115.identifier366, PlayerIOClient.PlayerIOError>(169, new PlayerIOClient.Internal.identifier115.identifier362() { identifier363 = this.Amount, identifier364 = this.Reason, identifier365 = this.TargetUserId }));
			}
			private bool inUse = false;
			private Callback<T> onSuccess;
			/// <summary>
			/// Throws if inUse is already set, before anything reaches Channel.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOClient.PlayerIOError> onError) {
				if (!inUse) {
					this.inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<PlayerIOClient.Internal.identifier115.identifier362, PlayerIOClient.Internal.identifier115.identifier366, PlayerIOClient.PlayerIOError>(169, new PlayerIOClient.Internal.identifier115.identifier362() { identifier363 = this.Amount, identifier364 = this.Reason, identifier365 = this.TargetUserId }, success, onError);
				} else {
					throw new System.Exception("Caller already in use");
				}
			}
			private void success(PlayerIOClient.Internal.identifier115.identifier366 output) {
				var returnValue = Convert(output);
				if (onSuccess != null) {
					onSuccess(returnValue);
				}
			}
			protected identifier368() {
			}
		}
	}
}
