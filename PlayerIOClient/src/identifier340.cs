/*
 * Wraps one request sent through Channel.Call with the constant 160. Page, PageSize and
 * TargetUserId are copied into a new identifier326 each time a call starts, and the identifier330
 * reply is turned into T by the subclass's Convert. Call blocks and returns the converted value.
 * CallAsync hands the same request to the callback overload, whose reply reaches success and then
 * the caller's onSuccess.
 */
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier115
	{
		public abstract partial class identifier340<T>
		{
			public identifier115 Channel;
			public uint Page;
			public uint PageSize;
			public string TargetUserId;
			public abstract T Convert(PlayerIOClient.Internal.identifier115.identifier330 output);
			public T Call() {
				return Convert(this.Channel.Call<PlayerIOClient.Internal.identifier115.identifier326, PlayerIOClient.Internal.identifier115.identifier330, PlayerIOClient.PlayerIOError>(160, new PlayerIOClient.Internal.identifier115.identifier326() { identifier327 = this.Page, identifier328 = this.PageSize, identifier329 = this.TargetUserId }));
			}
			private bool inUse = false;
			private Callback<T> onSuccess;
			/// <summary>
			/// A second CallAsync while inUse is set throws before anything is sent. onError goes
			/// straight to Channel.Call, so errors never pass through Convert.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOClient.PlayerIOError> onError) {
				if (!inUse) {
					this.inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<PlayerIOClient.Internal.identifier115.identifier326, PlayerIOClient.Internal.identifier115.identifier330, PlayerIOClient.PlayerIOError>(160, new PlayerIOClient.Internal.identifier115.identifier326() { identifier327 = this.Page, identifier328 = this.PageSize, identifier329 = this.TargetUserId }, success, onError);
				} else {
					throw new System.Exception("Caller already in use");
				}
			}
			private void success(PlayerIOClient.Internal.identifier115.identifier330 output) {
				var returnValue = Convert(output);
				if (onSuccess != null) {
					onSuccess(returnValue);
				}
			}
			protected identifier340() {
			}
		}
	}
}
