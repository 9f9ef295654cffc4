/*
 * Sends RoomId, JoinData and IsDevRoom as an identifier180 over Channel with operation 24 and
 * converts the identifier184 reply into T through the subclass's Convert, either blocking in Call
 * or through callbacks in CallAsync.
 */
using System;
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
        public abstract class identifier190<T> {
            public identifier115 Channel;
            private Callback<T> onSuccess;
            public string RoomId;
            public Dictionary<string, string> JoinData;
            public bool IsDevRoom;
            /// <summary>
            /// Set on the first CallAsync and never cleared, so each instance allows only one
            /// CallAsync; Call does not check it.
            /// </summary>
            private bool inUse = false;
            public abstract T Convert(identifier184 output);
            /// <summary>
            /// JoinData passes through identifier29.Convert to fill the repeated field. This
            /// request must match the one CallAsync builds.
            /// </summary>
            public T Call() {
                return Convert(
                    Channel.Call<identifier180, identifier184, PlayerIOError>(24, new identifier180 {
                        identifier181 = RoomId,
                        identifier182 = identifier29.Convert(JoinData),
                        identifier183 = IsDevRoom
                    })
                );
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (inUse) throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<identifier180, identifier184, PlayerIOError>(24, new identifier180 {
                    identifier181 = RoomId,
                    identifier182 = identifier29.Convert(JoinData),
                    identifier183 = IsDevRoom
                }, new Callback<identifier184>(success), onError);
            }
            /// <summary>
            /// Errors bypass this method and go straight to the onError given to CallAsync.
            /// </summary>
            private void success(identifier184 output) {
                T value = Convert(output);
                if (onSuccess != null) onSuccess(value);
            }
        }
    }
}
