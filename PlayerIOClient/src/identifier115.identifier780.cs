/*
 * Abstract base that sends request code 513 through Channel, using an identifier774 built from
 * ClusterAccessKey, GameCodeId and MachineId. The identifier778 reply goes to the subclass's
 * Convert. Call returns the result directly, and CallAsync delivers it through success.
 */
namespace PlayerIOClient.Internal
{
    using System;
    using System.Security.Permissions;

    public partial class identifier115
    {
      public abstract class identifier780<T>
      {
        public identifier115 Channel;

        private Callback<T> onSuccess;
        public string ClusterAccessKey;
        public string GameCodeId;
        public string MachineId;
        public abstract T Convert(identifier778 output);

        public T Call()
        {
          // Uses the same request fields as CallAsync, and the two initializers must be kept in
          // step.
          return Convert(Channel.Call<identifier774, identifier778, PlayerIOError>(513, new identifier774 {
            identifier775 = ClusterAccessKey,
            identifier776 = GameCodeId,
            identifier777 = MachineId
          }));
        }

        /// <summary>
        /// Set on the first CallAsync and never cleared in this class, so a second CallAsync on one
        /// instance throws. Call does not check it.
        /// </summary>
        private bool inUse = false;
        public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
        {
          if (!inUse)
          {
            inUse = true;
            this.onSuccess = onSuccess;
            Channel.Call<identifier774, identifier778, PlayerIOError>(513, new identifier774 {
              identifier775 = ClusterAccessKey,
              identifier776 = GameCodeId,
              identifier777 = MachineId
            }, success, onError);
          }
          else throw new System.Exception("Caller already in use");
        }

        /// <summary>
        /// Convert runs before the null check, so it runs even when no onSuccess was supplied.
        /// </summary>
        private void success(identifier778 output)
        {
          T toBeReturned = Convert(output);
          if (onSuccess != null) onSuccess(toBeReturned);
        }
      }
    }
}
