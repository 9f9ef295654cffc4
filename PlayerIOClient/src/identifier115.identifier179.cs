/*
 * Sends a request built from the public fields over Channel with operation 21, as an
 * identifier171, and turns the identifier177 reply into T through the subclass's Convert. Call
 * blocks for the reply, while CallAsync passes the reply through success to onSuccess and hands
 * errors straight to onError.
 */
using System;
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
        public abstract class identifier179<T> {
            public identifier115 Channel;
            private Callback<T> onSuccess;
            public string RoomId;
            public string RoomType;
            public bool Visible;
            public Dictionary<string, string> RoomData;
            public bool IsDevRoom;
            /// <summary>
            /// Set by the first CallAsync and never cleared, so a second CallAsync on the same
            /// instance throws; Call ignores it.
            /// </summary>
            private bool inUse = false;
            public abstract T Convert(identifier177 output);
            public T Call() {
                // RoomData goes through identifier29.Convert to fill the repeated field. This
                // request must stay in step with the one CallAsync builds.
                return Convert(
                    Channel.Call<identifier171, identifier177, PlayerIOError>(21, new identifier171 {
                        identifier172 = RoomId,
                        identifier173 = RoomType,
                        identifier174 = Visible,
                        identifier175 = identifier29.Convert(RoomData),
                        identifier176 = IsDevRoom
                    })
                );
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (inUse) throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<identifier171, identifier177, PlayerIOError>(21, new identifier171 {
                    identifier172 = RoomId,
                    identifier173 = RoomType,
                    identifier174 = Visible,
                    identifier175 = identifier29.Convert(RoomData),
                    identifier176 = IsDevRoom
                }, new Callback<identifier177>(success), onError);
            }
            /// <summary>
            /// Convert runs even when onSuccess is null, so its work still happens.
            /// </summary>
            private void success(identifier177 output) {
                T value = Convert(output);
                if (onSuccess != null) onSuccess(value);
            }
        }
    }
}
