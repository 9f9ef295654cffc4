/*
 * Builds an identifier191 from the public fields, sends it over Channel with operation 27 and
 * converts the identifier198 reply into T through the subclass's Convert. Call blocks and returns
 * T, while CallAsync routes the reply through success to onSuccess and sends errors straight to
 * onError.
 */
using System;
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
        public abstract class identifier202<T> {
            public identifier115 Channel;
            private Callback<T> onSuccess;
            public string RoomId;
            public string RoomType;
            public bool Visible;
            public Dictionary<string, string> RoomData;
            public Dictionary<string, string> JoinData;
            public bool IsDevRoom;
            /// <summary>
            /// Set by the first CallAsync and never cleared, so a second CallAsync on the same
            /// instance throws.
            /// </summary>
            private bool inUse = false;
            public abstract T Convert(identifier198 output);
            public T Call() {
                // RoomData and JoinData each pass through identifier29.Convert to fill the two
                // repeated fields. This request must match the one CallAsync builds.
                return Convert(
                    Channel.Call<identifier191, identifier198, PlayerIOError>(27, new identifier191 {
                        identifier192 = RoomId,
                        identifier193 = RoomType,
                        identifier194 = Visible,
                        identifier195 = identifier29.Convert(RoomData),
                        identifier196 = identifier29.Convert(JoinData),
                        identifier197 = IsDevRoom
                    })
                );
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (inUse) throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<identifier191, identifier198, PlayerIOError>(27, new identifier191 {
                    identifier192 = RoomId,
                    identifier193 = RoomType,
                    identifier194 = Visible,
                    identifier195 = identifier29.Convert(RoomData),
                    identifier196 = identifier29.Convert(JoinData),
                    identifier197 = IsDevRoom
                }, new Callback<identifier198>(success), onError);
            }
            /// <summary>
            /// Convert runs before the null check, so it still runs when no onSuccess was given.
            /// </summary>
            private void success(identifier198 output) {
                T value = Convert(output);
                if (onSuccess != null) onSuccess(value);
            }
        }
    }
}
