/*
 * Abstract base for sending request code 510 through the identifier115 held in Channel. Callers
 * fill the public fields, which are assigned one for one into an identifier729 request. The
 * identifier770 reply is turned into T by the subclass's Convert. Call returns the converted
 * result directly. CallAsync hands the request, success and the given onError to the channel, and
 * delivers the result later through success. Channel must be set before either call, or it is
 * dereferenced as null.
 */
namespace PlayerIOClient.Internal
{
    using System;
    using System.Collections.Generic;
    using System.Security.Permissions;

    public partial class identifier115
    {
      public abstract class identifier773<T>
      {
        public identifier115 Channel;

        private Callback<T> onSuccess;
        public string ServerId;
        public int AppDomains;
        public int ServerTypes;
        public int MachineCPU;
        public int ProcessCPU;
        public int MemoryUsage;
        public int AvaliableMemory;
        public int FreeMemory;
        public List<identifier747> RunningRooms;
        public List<identifier753> UsedResources;
        public uint APIRequests;
        public uint APIRequestsError;
        public uint APIRequestsFailed;
        public uint APIRequestsExecuting;
        public uint APIRequestsQueued;
        public uint APIRequestsTime;
        public long ServerUnixTimeUtc;
        public abstract T Convert(identifier770 output);

        /// <summary>
        /// The request built here must match the one in CallAsync: a field added to one initializer
        /// has to be added to the other. Call neither checks nor sets inUse.
        /// </summary>
        public T Call()
        {
          return Convert(Channel.Call<identifier729, identifier770, PlayerIOError>(510, new identifier729 {
            identifier730 = ServerId,
            identifier731 = AppDomains,
            identifier732 = ServerTypes,
            identifier733 = MachineCPU,
            identifier734 = ProcessCPU,
            identifier735 = MemoryUsage,
            identifier736 = AvaliableMemory,
            identifier737 = FreeMemory,
            identifier738 = RunningRooms,
            identifier739 = UsedResources,
            identifier740 = APIRequests,
            identifier741 = APIRequestsError,
            identifier742 = APIRequestsFailed,
            identifier743 = APIRequestsExecuting,
            identifier744 = APIRequestsQueued,
            identifier745 = APIRequestsTime,
            identifier746 = ServerUnixTimeUtc
          }));
        }

        /// <summary>
        /// Set by the first CallAsync and not cleared anywhere in this class. Each instance
        /// therefore accepts a single CallAsync, and a second one throws "Caller already in use".
        /// </summary>
        private bool inUse = false;
        public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
        {
          if (!inUse)
          {
            inUse = true;
            // Stored before the channel call because success reads it when the reply arrives. A
            // later CallAsync would replace it, but the inUse check prevents that.
            this.onSuccess = onSuccess;
            Channel.Call<identifier729, identifier770, PlayerIOError>(510, new identifier729 {
              identifier730 = ServerId,
              identifier731 = AppDomains,
              identifier732 = ServerTypes,
              identifier733 = MachineCPU,
              identifier734 = ProcessCPU,
              identifier735 = MemoryUsage,
              identifier736 = AvaliableMemory,
              identifier737 = FreeMemory,
              identifier738 = RunningRooms,
              identifier739 = UsedResources,
              identifier740 = APIRequests,
              identifier741 = APIRequestsError,
              identifier742 = APIRequestsFailed,
              identifier743 = APIRequestsExecuting,
              identifier744 = APIRequestsQueued,
              identifier745 = APIRequestsTime,
              identifier746 = ServerUnixTimeUtc
            }, success, onError);
          }
          else throw new System.Exception("Caller already in use");
        }

        /// <summary>
        /// Runs when the channel reports success. Convert runs even when no onSuccess was given,
        /// and its result is then dropped.
        /// </summary>
        private void success(identifier770 output)
        {
          T toBeReturned = Convert(output);
          if (onSuccess != null) onSuccess(toBeReturned);
        }
      }
    }
}
