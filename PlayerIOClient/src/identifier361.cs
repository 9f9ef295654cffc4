/*
 * Sends an identifier356 holding Ids and TargetUserId through Channel.Call with the constant 166,
 * and turns the identifier359 reply into T via the subclass's Convert. Call returns the converted
 * value directly. CallAsync passes success and onError to the callback overload, and success
 * converts the reply before calling onSuccess when it is set.
 */
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier115
	{
		public abstract partial class identifier361<T>
		{
			public identifier115 Channel;
			/// <summary>
			/// The list is placed into the request by reference, not copied.
			/// </summary>
			public System.Collections.Generic.List<string> Ids;
			public string TargetUserId;
			public abstract T Convert(PlayerIOClient.Internal.identifier115.identifier359 output);
			public T Call() {
				return Convert(this.Channel.Call<PlayerIOClient.Internal.identifier115.identifier356, PlayerIOClient.Internal.identifier115.identifier359, PlayerIOClient.PlayerIOError>(166, new PlayerIOClient.Internal.identifier115.identifier356() { identifier357 = this.Ids, identifier358 = this.TargetUserId }));
			}
			private bool inUse = false;
			private Callback<T> onSuccess;
			/// <summary>
			/// Refuses a second call while inUse is set.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOClient.PlayerIOError> onError) {
				if (!inUse) {
					this.inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<PlayerIOClient.Internal.identifier115.identifier356, PlayerIOClient.Internal.identifier115.identifier359, PlayerIOClient.PlayerIOError>(166, new PlayerIOClient.Internal.identifier115.identifier356() { identifier357 = this.Ids, identifier358 = this.TargetUserId }, success, onError);
				} else {
					throw new System.Exception("Caller already in use");
				}
			}
			private void success(PlayerIOClient.Internal.identifier115.identifier359 output) {
				var returnValue = Convert(output);
				if (onSuccess != null) {
					onSuccess(returnValue);
				}
			}
			protected identifier361() {
			}
		}
	}
}
