/*
 * Defines the request and response messages for several ServiceChannel calls, plus the caller
 * classes that send them. Each message writes only its set fields as numbered tags with a wire
 * type. It reads them back in a loop that skips unknown field numbers and throws when a known
 * field arrives with the wrong wire type. It also caches its computed byte size against a
 * caller-supplied id object. A caller copies its public fields into a fresh args message and
 * passes it to Channel.Call with a number that Call and CallAsync share. CallAsync sets an inUse
 * flag first and throws if that flag is already set, then hands the output to a private success
 * handler that forwards it to the user's callback.
 */
namespace PlayerIOClient.Internal {
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    
    public abstract partial class ServiceChannel {
        
        public abstract partial class ProviderCaller<T> {
            
            /// <summary>
            /// Set by CallAsync before the request is dispatched; a CallAsync made while it is true
            /// throws instead of sending.
            /// </summary>
            private bool inUse = false;
            
            /// <summary>
            /// Starts an asynchronous provider request: it stores the success callback, converts
            /// ProviderArguments with KeyValueConverter, and passes the success handler rather than
            /// the user callback to the channel. That way the raw ProviderOutput goes through
            /// Convert before the caller sees it. onError goes straight to the channel, so errors
            /// skip Convert.
            /// </summary>
            public void CallAsync(PlayerIOClient.Callback<T> onSuccess, PlayerIOClient.Callback<PlayerIOError> onError) {
                if ((this.inUse == false)) {
                    // The flag is raised before Channel.Call, so a re-entrant CallAsync from
                    // inside the channel call also hits the exception branch.
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    // 184 is the number this request is sent under; a change here has to match
                    // whatever the channel expects for this call.
                    this.Channel.Call<ServiceChannel.ProviderArgs, ServiceChannel.ProviderOutput, PlayerIOError>(184, new ServiceChannel.ProviderArgs() {
                                Provider = this.Provider, 
                                ProviderArguments = KeyValueConverter.Convert(this.ProviderArguments)}, new PlayerIOClient.Callback<ServiceChannel.ProviderOutput>(this.success), onError);
                }
                else {
                    // Thrown instead of queuing, so a second request needs a separate caller
                    // instance while this flag is set.
                    throw new System.Exception("Caller already in use");
                }
            }
            
            /// <summary>
            /// Runs when the channel reports success. It converts the output to T first and invokes
            /// the stored callback only when one was given.
            /// </summary>
            private void success(ServiceChannel.ProviderOutput output) {
                // Convert runs even when no callback was supplied, so any exception it throws
                // surfaces here rather than being skipped.
                T res = this.Convert(output);
                if ((this.onSuccess != null)) {
                    this.onSuccess(res);
                }
            }
        }
        
        /// <summary>
        /// Request message carrying a string key (field 1) and an unsigned count (field 2). An
        /// unset field (null Key, Count 0) is left off the wire and reads back as its default.
        /// </summary>
        public class KeyCountArgs : global::IMessage {
            
            private string key;
            
            private uint count;
            
            public string Key {
                get {
                    return this.key;
                }
                set {
                    this.key = value;
                }
            }
            
            public uint Count {
                get {
                    return this.count;
                }
                set {
                    this.count = value;
                }
            }
            
            /// <summary>
            /// Writes each field as a tag followed by its value. Key is written only when non-null
            /// and Count only when non-zero, which keeps this method in step with CalculateSize.
            /// sizeCacheId is unused here because there are no nested messages.
            /// </summary>
            public void Serialize(global::MessageWriter writer, object sizeCacheId) {
                if ((this.Key != null)) {
                    writer.WriteTag(1, global::WireType.LengthDelimited);
                    writer.WriteString(this.Key);
                }
                // A zero Count is omitted, and the receiving side gets 0 back from the field's
                // default. So omitting it and sending 0 read back the same.
                if ((this.Count != 0)) {
                    writer.WriteTag(2, global::WireType.Varint);
                    writer.WriteUInt32(this.Count);
                }
            }
            
            /// <summary>
            /// Reads field headers until ReadHeader returns false and assigns each recognised
            /// field. Fields absent from the stream keep whatever value the object already had.
            /// Example: a stream holding field 2 as Varint 7 and then an unknown field 9 sets Count
            /// to 7, skips field 9, and leaves Key unchanged.
            /// </summary>
            public void Deserialize(global::MessageReader reader) {
                int fieldNumber;
                global::WireType wireType;
                // The loop has no counter; ReadHeader both advances the reader and decides
                // termination through its return value.
                for (
                ; reader.ReadHeader(out fieldNumber, out wireType); 
                ) {
                    switch (fieldNumber) {
                        case 1:
                            if ((wireType == global::WireType.LengthDelimited)) {
                                this.Key = reader.ReadString();
                                break;
                            }
                            // Reached only when field 1 arrives with a wire type other than
                            // LengthDelimited; the break inside the if keeps valid input from
                            // falling through to here.
                            throw new MessageErrors.WireTypeException(1, "Key");
                        case 2:
                            if ((wireType == global::WireType.Varint)) {
                                this.Count = reader.ReadUInt32();
                                break;
                            }
                            throw new MessageErrors.WireTypeException(2, "Count");
                        // Unknown field numbers are skipped by wire type rather than rejected, so
                        // a message with extra fields still parses.
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            
            /// <summary>
            /// Identity of the last id passed to CalculateSize. It is compared by reference, so
            /// only the very same object counts as a cache hit.
            /// </summary>
            private object cachedSizeId = null;
            
            /// <summary>
            /// Size stored alongside cachedSizeId; it is meaningful only while the fields are
            /// unchanged since it was computed.
            /// </summary>
            private int cachedSize = 0;
            
            /// <summary>
            /// Returns the encoded byte size by summing tag size plus value size for each field
            /// Serialize would write. The total is cached under sizeCacheId. Example: with Key set
            /// and Count 5 the result is
            /// GetTagSize(1)+GetStringSize(Key)+GetTagSize(2)+GetUInt32Size(5); with Key null and
            /// Count 0 it is 0.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                // A hit returns the stored total without looking at the fields. Changing Key or
                // Count and asking again with the same id gives the old size, so a new id is
                // needed after any change.
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int __result = 0;
                if ((this.Key != null)) {
                    __result = (__result + (global::MessageSize.GetTagSize(1) + global::MessageSize.GetStringSize(this.Key)));
                }
                if ((this.Count != 0)) {
                    __result = (__result + (global::MessageSize.GetTagSize(2) + global::MessageSize.GetUInt32Size(this.Count)));
                }
                // Id and size are updated together at the end, so a later call with this id sees
                // the total that was just computed.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = __result;
                return __result;
            }
        }
        
        /// <summary>
        /// Response message with no fields. Serialize writes nothing and Deserialize consumes and
        /// discards whatever fields the stream holds.
        /// </summary>
        public class KeyCountOutput : global::IMessage {
            
            public void Serialize(global::MessageWriter writer, object sizeCacheId) {
            }
            
            /// <summary>
            /// Every header read is skipped, so any content the server sends is accepted and
            /// dropped.
            /// </summary>
            public void Deserialize(global::MessageReader reader) {
                int fieldNumber;
                global::WireType wireType;
                for (
                ; reader.ReadHeader(out fieldNumber, out wireType); 
                ) {
                    reader.Skip(fieldNumber, wireType);
                }
            }
            
            private object cachedSizeId = null;
            
            private int cachedSize = 0;
            
            /// <summary>
            /// The size is always 0 here. It is still cached by id to match the pattern the other
            /// messages follow.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int __result = 0;
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = __result;
                return __result;
            }
        }
        
        /// <summary>
        /// Sends a KeyCountArgs built from Key and Count. KeyCountOutput carries no data, so
        /// success is reported through a parameterless callback.
        /// </summary>
        public class KeyCountCaller {
            
            public ServiceChannel Channel;
            
            private PlayerIOClient.Callback onSuccess;
            
            /// <summary>
            /// Raised by CallAsync before dispatch; nothing in this class lowers it, so CallAsync
            /// works once per instance and later attempts throw.
            /// </summary>
            private bool inUse = false;
            
            public string Key;
            
            public uint Count;
            
            /// <summary>
            /// Synchronous form: it sends the same request under number 200 but discards the
            /// channel's result and does not check or change inUse.
            /// </summary>
            public void Call() {
                this.Channel.Call<ServiceChannel.KeyCountArgs, ServiceChannel.KeyCountOutput, PlayerIOError>(200, new ServiceChannel.KeyCountArgs() {
                            Key = this.Key, 
                            Count = this.Count});
            }
            
            /// <summary>
            /// Stores the parameterless success callback and routes the channel's success through
            /// success(). onError is passed straight to the channel.
            /// </summary>
            public void CallAsync(PlayerIOClient.Callback onSuccess, PlayerIOClient.Callback<PlayerIOError> onError) {
                if ((this.inUse == false)) {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    // Key and Count are read at this moment into a new args object, so changing
                    // the caller's fields afterwards does not alter this request.
                    this.Channel.Call<ServiceChannel.KeyCountArgs, ServiceChannel.KeyCountOutput, PlayerIOError>(200, new ServiceChannel.KeyCountArgs() {
                                Key = this.Key, 
                                Count = this.Count}, new PlayerIOClient.Callback<ServiceChannel.KeyCountOutput>(this.success), onError);
                }
                else {
                    // Thrown for any CallAsync after the first on this instance, since inUse stays
                    // true.
                    throw new System.Exception("Caller already in use");
                }
            }
            
            /// <summary>
            /// The output is empty, so it is ignored and only the user callback fires, if one was
            /// given.
            /// </summary>
            private void success(ServiceChannel.KeyCountOutput output) {
                if ((this.onSuccess != null)) {
                    this.onSuccess();
                }
            }
        }
        
        /// <summary>
        /// Request message with a single string field, PartnerId, tagged 1 and written only when
        /// non-null.
        /// </summary>
        public class PartnerArgs : global::IMessage {
            
            private string partnerId;
            
            public string PartnerId {
                get {
                    return this.partnerId;
                }
                set {
                    this.partnerId = value;
                }
            }
            
            public void Serialize(global::MessageWriter writer, object sizeCacheId) {
                if ((this.PartnerId != null)) {
                    writer.WriteTag(1, global::WireType.LengthDelimited);
                    writer.WriteString(this.PartnerId);
                }
            }
            
            /// <summary>
            /// Same header loop as the other messages, but it switches on a copy of the field
            /// number. A wrong wire type for field 1 throws, and unknown fields are skipped.
            /// </summary>
            public void Deserialize(global::MessageReader reader) {
                int fieldNumber, tag;
                global::WireType wireType;
                for (
                ; reader.ReadHeader(out fieldNumber, out wireType); 
                ) {
                    // tag is just a copy of fieldNumber; the skip in the default branch still uses
                    // fieldNumber, and both hold the same value.
                    tag = fieldNumber;
                    #pragma warning disable 219
                    switch (tag) {
                        case 1:
                            {
                                if ((wireType == global::WireType.LengthDelimited)) {
                                    this.PartnerId = reader.ReadString();
                                }
                                else {
                                    throw new MessageErrors.WireTypeException(1, "PartnerId");
                                }
                            }
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            
            private object cachedSizeId = null;
            
            private int cachedSize = 0;
            
            /// <summary>
            /// Sum of tag size and string size when PartnerId is set, 0 otherwise, cached by
            /// reference on sizeCacheId like the other messages.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int __result = 0;
                if ((this.PartnerId != null)) {
                    __result = (__result + (global::MessageSize.GetTagSize(1) + global::MessageSize.GetStringSize(this.PartnerId)));
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = __result;
                return __result;
            }
        }
        
        /// <summary>
        /// Empty response message; reading skips every field and the computed size is 0.
        /// </summary>
        public class PartnerOutput : global::IMessage {
            
            public void Serialize(global::MessageWriter writer, object sizeCacheId) {
            }
            
            public void Deserialize(global::MessageReader reader) {
                int fieldNumber;
                global::WireType wireType;
                for (
                ; reader.ReadHeader(out fieldNumber, out wireType); 
                ) {
                    reader.Skip(fieldNumber, wireType);
                }
            }
            
            private object cachedSizeId = null;
            
            private int cachedSize = 0;
            
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int __result = 0;
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = __result;
                return __result;
            }
        }
        
        /// <summary>
        /// Sends PartnerId in a PartnerArgs request under number 203. The output has no data, so
        /// success is signalled by a parameterless callback.
        /// </summary>
        public class PartnerCaller {
            
            public ServiceChannel Channel;
            
            private PlayerIOClient.Callback onSuccess;
            
            /// <summary>
            /// Raised by CallAsync and not lowered anywhere in this class, so each instance can
            /// start one asynchronous call.
            /// </summary>
            private bool inUse = false;
            
            public string PartnerId;
            
            /// <summary>
            /// Synchronous send that ignores the result and does not consult inUse, so it can be
            /// called before or after CallAsync.
            /// </summary>
            public void Call() {
                this.Channel.Call<ServiceChannel.PartnerArgs, ServiceChannel.PartnerOutput, PlayerIOError>(203, new ServiceChannel.PartnerArgs() {
                            PartnerId = this.PartnerId});
            }
            
            /// <summary>
            /// Records the callback, marks the caller busy, and dispatches the request with
            /// success() as the channel's success handler.
            /// </summary>
            public void CallAsync(PlayerIOClient.Callback onSuccess, PlayerIOClient.Callback<PlayerIOError> onError) {
                if ((this.inUse == false)) {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    this.Channel.Call<ServiceChannel.PartnerArgs, ServiceChannel.PartnerOutput, PlayerIOError>(203, new ServiceChannel.PartnerArgs() {
                                PartnerId = this.PartnerId}, new PlayerIOClient.Callback<ServiceChannel.PartnerOutput>(this.success), onError);
                }
                else {
                    throw new System.Exception("Caller already in use");
                }
            }
            
            /// <summary>
            /// Ignores the empty output and invokes the user callback only if one was stored.
            /// </summary>
            private void success(ServiceChannel.PartnerOutput output) {
                if ((this.onSuccess != null)) {
                    this.onSuccess();
                }
            }
        }
        
        /// <summary>
        /// Request message holding one optional string, LastVersion, as field 1; null means the
        /// field is not sent at all.
        /// </summary>
        public class EndpointsRefreshArgs : global::IMessage {
            
            private string lastVersion;
            
            public string LastVersion {
                get {
                    return this.lastVersion;
                }
                set {
                    this.lastVersion = value;
                }
            }
            
            /// <summary>
            /// Writes LastVersion only when non-null, mirroring the condition CalculateSize uses so
            /// the size and the written bytes agree.
            /// </summary>
            public void Serialize(global::MessageWriter writer, object sizeCacheId) {
                if ((this.LastVersion != null)) {
                    writer.WriteTag(1, global::WireType.LengthDelimited);
                    writer.WriteString(this.LastVersion);
                }
            }
            
            /// <summary>
            /// Loops over headers; field 1 must be LengthDelimited or a WireTypeException naming
            /// LastVersion is thrown, and other fields are skipped.
            /// </summary>
            public void Deserialize(global::MessageReader reader) {
                int fieldNumber, tag;
                global::WireType wireType;
                for (
                ; reader.ReadHeader(out fieldNumber, out wireType); 
                ) {
                    tag = fieldNumber;
                    #pragma warning disable 219
                    switch (tag) {
                        case 1:
                            {
                                if ((wireType == global::WireType.LengthDelimited)) {
                                    this.LastVersion = reader.ReadString();
                                }
                                else {
                                    throw new MessageErrors.WireTypeException(1, "LastVersion");
                                }
                            }
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            
            private object cachedSizeId = null;
            
            private int cachedSize = 0;
            
            /// <summary>
            /// Size is GetTagSize(1)+GetStringSize(LastVersion) when set, otherwise 0, reused for
            /// repeated calls with the same id object.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int __result = 0;
                if ((this.LastVersion != null)) {
                    __result = (__result + (global::MessageSize.GetTagSize(1) + global::MessageSize.GetStringSize(this.LastVersion)));
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = __result;
                return __result;
            }
        }
        
        /// <summary>
        /// Response carrying a version string (field 1) and a repeated list of Endpoint messages
        /// (field 2). Each endpoint is written as its own tagged entry rather than as one packed
        /// block.
        /// </summary>
        public class EndpointsRefreshOutput : global::IMessage {
            
            private string version;
            
            private System.Collections.Generic.List<ServiceChannel.Endpoint> endpoints;
            
            public string Version {
                get {
                    return this.version;
                }
                set {
                    this.version = value;
                }
            }
            
            public System.Collections.Generic.List<ServiceChannel.Endpoint> Endpoints {
                get {
                    return this.endpoints;
                }
                set {
                    this.endpoints = value;
                }
            }
            
            /// <summary>
            /// Writes Version and then each Endpoint as a separate tag-2 entry. Nested messages
            /// receive the same sizeCacheId, so sizes they cached under that id in CalculateSize
            /// line up with what is written here.
            /// </summary>
            public void Serialize(global::MessageWriter writer, object sizeCacheId) {
                if ((this.Version != null)) {
                    writer.WriteTag(1, global::WireType.LengthDelimited);
                    writer.WriteString(this.Version);
                }
                // A null list and an empty list both produce no field-2 entries, and both come
                // back as a null list after reading, since Deserialize creates the list only on
                // the first entry.
                if (((this.Endpoints != null) 
                            && (0 < this.Endpoints.Count))) {
                    // The struct enumerator is disposed in finally through an IDisposable cast,
                    // the same clean-up a foreach over the list would do.
                    System.Collections.Generic.List<ServiceChannel.Endpoint>.Enumerator enumerator = this.Endpoints.GetEnumerator();
                    try {
                        for (
                        ; enumerator.MoveNext(); 
                        ) {
                            ServiceChannel.Endpoint m = enumerator.Current;
                            // Null list entries are skipped rather than written. CalculateSize
                            // skips the same entries, so a list of [a, null, b] counts and writes
                            // only a and b.
                            if ((m != null)) {
                                writer.WriteTag(2, global::WireType.LengthDelimited);
                                writer.WriteMessage(m, sizeCacheId);
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator)).Dispose();
                    }
                }
            }
            
            /// <summary>
            /// Reads Version and appends one Endpoint per field-2 entry. Entries already in the
            /// list before reading are kept, so deserializing twice into one object accumulates
            /// endpoints.
            /// </summary>
            public void Deserialize(global::MessageReader reader) {
                int fieldNumber;
                global::WireType wireType;
                for (
                ; reader.ReadHeader(out fieldNumber, out wireType); 
                ) {
                    switch (fieldNumber) {
                        case 1:
                            if ((wireType == global::WireType.LengthDelimited)) {
                                this.Version = reader.ReadString();
                                break;
                            }
                            throw new MessageErrors.WireTypeException(1, "Version");
                        case 2:
                            if ((wireType == global::WireType.LengthDelimited)) {
                                // The list is created lazily on the first endpoint, so a response
                                // with no endpoints leaves Endpoints null rather than empty.
                                if ((this.Endpoints == null)) {
                                    this.Endpoints = new System.Collections.Generic.List<ServiceChannel.Endpoint>();
                                }
                                // Each entry is read into a fresh Endpoint passed to ReadMessage,
                                // and the result is appended in stream order.
                                this.Endpoints.Add(reader.ReadMessage<ServiceChannel.Endpoint>(new ServiceChannel.Endpoint()));
                                break;
                            }
                            throw new MessageErrors.WireTypeException(2, "Endpoints");
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            
            private object cachedSizeId = null;
            
            private int cachedSize = 0;
            
            /// <summary>
            /// Adds Version's tag and string size, then for each non-null Endpoint the tag size
            /// plus that endpoint's own message size. The endpoint's size is computed and cached
            /// under the same sizeCacheId, so a following Serialize with that id can reuse it.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int __result = 0;
                if ((this.Version != null)) {
                    __result = (__result + (global::MessageSize.GetTagSize(1) + global::MessageSize.GetStringSize(this.Version)));
                }
                if (((this.Endpoints != null) 
                            && (0 < this.Endpoints.Count))) {
                    System.Collections.Generic.List<ServiceChannel.Endpoint>.Enumerator enumerator = this.Endpoints.GetEnumerator();
                    try {
                        for (
                        ; enumerator.MoveNext(); 
                        ) {
                            ServiceChannel.Endpoint m = enumerator.Current;
                            if ((m != null)) {
                                // GetMessageSize receives sizeCacheId too. Reusing one id across
                                // the whole tree keeps every level's cache consistent, and a new
                                // id forces every level to recompute.
                                __result = (__result + (global::MessageSize.GetTagSize(2) + global::MessageSize.GetMessageSize(m, sizeCacheId)));
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator)).Dispose();
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = __result;
                return __result;
            }
        }
        
        /// <summary>
        /// Nested message describing one endpoint: Type (field 1), Identifier (field 2), a repeated
        /// list of KeyValueEntry configuration items (field 3) and an Enabled flag (field 4).
        /// Fields are written in that numeric order.
        /// </summary>
        public class Endpoint : global::IMessage {
            
            private string type;
            
            private string identifier;
            
            private System.Collections.Generic.List<ServiceChannel.KeyValueEntry> configuration;
            
            private bool enabled;
            
            public string Type {
                get {
                    return this.type;
                }
                set {
                    this.type = value;
                }
            }
            
            public string Identifier {
                get {
                    return this.identifier;
                }
                set {
                    this.identifier = value;
                }
            }
            
            public System.Collections.Generic.List<ServiceChannel.KeyValueEntry> Configuration {
                get {
                    return this.configuration;
                }
                set {
                    this.configuration = value;
                }
            }
            
            public bool Enabled {
                get {
                    return this.enabled;
                }
                set {
                    this.enabled = value;
                }
            }
            
            /// <summary>
            /// Writes each set field in field-number order: strings when non-null, configuration
            /// entries one tag-3 entry each with nulls skipped, and Enabled only when true.
            /// </summary>
            public void Serialize(global::MessageWriter writer, object sizeCacheId) {
                if ((this.Type != null)) {
                    writer.WriteTag(1, global::WireType.LengthDelimited);
                    writer.WriteString(this.Type);
                }
                if ((this.Identifier != null)) {
                    writer.WriteTag(2, global::WireType.LengthDelimited);
                    writer.WriteString(this.Identifier);
                }
                if (((this.Configuration != null) 
                            && (0 < this.Configuration.Count))) {
                    System.Collections.Generic.List<ServiceChannel.KeyValueEntry>.Enumerator enumerator0 = this.Configuration.GetEnumerator();
                    try {
                        for (
                        ; enumerator0.MoveNext(); 
                        ) {
                            ServiceChannel.KeyValueEntry m = enumerator0.Current;
                            if ((m != null)) {
                                writer.WriteTag(3, global::WireType.LengthDelimited);
                                writer.WriteMessage(m, sizeCacheId);
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator0)).Dispose();
                    }
                }
                // false is the default and is omitted, so a reader that sees no field 4 leaves
                // Enabled at false for a new Endpoint.
                if ((this.Enabled != false)) {
                    writer.WriteTag(4, global::WireType.Varint);
                    writer.WriteBool(this.Enabled);
                }
            }
            
            /// <summary>
            /// Assigns fields by number and throws a WireTypeException naming the field when the
            /// wire type does not match. Configuration entries are appended to any existing list,
            /// and unknown fields are skipped.
            /// </summary>
            public void Deserialize(global::MessageReader reader) {
                int fieldNumber;
                global::WireType wireType;
                for (
                ; reader.ReadHeader(out fieldNumber, out wireType); 
                ) {
                    switch (fieldNumber) {
                        case 1:
                            if ((wireType == global::WireType.LengthDelimited)) {
                                this.Type = reader.ReadString();
                                break;
                            }
                            throw new MessageErrors.WireTypeException(1, "Type");
                        case 2:
                            if ((wireType == global::WireType.LengthDelimited)) {
                                this.Identifier = reader.ReadString();
                                break;
                            }
                            throw new MessageErrors.WireTypeException(2, "Identifier");
                        case 3:
                            if ((wireType == global::WireType.LengthDelimited)) {
                                // Configuration stays null until the first field-3 entry arrives,
                                // so an endpoint with no configuration reads back with a null
                                // list.
                                if ((this.Configuration == null)) {
                                    this.Configuration = new System.Collections.Generic.List<ServiceChannel.KeyValueEntry>();
                                }
                                this.Configuration.Add(reader.ReadMessage<ServiceChannel.KeyValueEntry>(new ServiceChannel.KeyValueEntry()));
                                break;
                            }
                            throw new MessageErrors.WireTypeException(3, "Configuration");
                        // Enabled must arrive as a Varint; any other wire type for field 4 throws
                        // instead of being skipped.
                        case 4:
                            if ((wireType == global::WireType.Varint)) {
                                this.Enabled = reader.ReadBool();
                                break;
                            }
                            throw new MessageErrors.WireTypeException(4, "Enabled");
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            
            private object cachedSizeId = null;
            
            private int cachedSize = 0;
            
            /// <summary>
            /// Totals the same fields Serialize writes. Example: Type set, Identifier null,
            /// Configuration [e1, null], Enabled true gives
            /// GetTagSize(1)+GetStringSize(Type)+GetTagSize(3)+GetMessageSize(e1,id)+GetTagSize(4)+GetBoolSize(true).
            /// The null entry and the null Identifier add nothing.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int __result = 0;
                if ((this.Type != null)) {
                    __result = (__result + (global::MessageSize.GetTagSize(1) + global::MessageSize.GetStringSize(this.Type)));
                }
                if ((this.Identifier != null)) {
                    __result = (__result + (global::MessageSize.GetTagSize(2) + global::MessageSize.GetStringSize(this.Identifier)));
                }
                if (((this.Configuration != null) 
                            && (0 < this.Configuration.Count))) {
                    System.Collections.Generic.List<ServiceChannel.KeyValueEntry>.Enumerator enumerator0 = this.Configuration.GetEnumerator();
                    try {
                        for (
                        ; enumerator0.MoveNext(); 
                        ) {
                            ServiceChannel.KeyValueEntry m = enumerator0.Current;
                            if ((m != null)) {
                                __result = (__result + (global::MessageSize.GetTagSize(3) + global::MessageSize.GetMessageSize(m, sizeCacheId)));
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator0)).Dispose();
                    }
                }
                if ((this.Enabled != false)) {
                    __result = (__result + (global::MessageSize.GetTagSize(4) + global::MessageSize.GetBoolSize(this.Enabled)));
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = __result;
                return __result;
            }
        }
        
        /// <summary>
        /// Sends LastVersion under number 213 and turns the EndpointsRefreshOutput into T through
        /// the subclass's Convert. Both the synchronous and the asynchronous path go through that
        /// Convert.
        /// </summary>
        public abstract class EndpointsRefreshCaller<T> {
            
            public ServiceChannel Channel;
            
            private PlayerIOClient.Callback<T> onSuccess;
            
            /// <summary>
            /// Set by CallAsync before dispatch and not cleared within this class, so only the
            /// first CallAsync on an instance proceeds.
            /// </summary>
            private bool inUse = false;
            
            public string LastVersion;
            
            /// <summary>
            /// Subclasses decide how the version and endpoint list become T; it is called once per
            /// successful response, on both the Call and the CallAsync paths.
            /// </summary>
            public abstract T Convert(ServiceChannel.EndpointsRefreshOutput output);
            
            /// <summary>
            /// Blocking form: it passes the channel's returned output straight to Convert and
            /// returns the result, independent of the inUse flag.
            /// </summary>
            public T Call() {
                return this.Convert(this.Channel.Call<ServiceChannel.EndpointsRefreshArgs, ServiceChannel.EndpointsRefreshOutput, PlayerIOError>(213, new ServiceChannel.EndpointsRefreshArgs() {
                                    LastVersion = this.LastVersion}));
            }
            
            /// <summary>
            /// Captures the typed callback, marks the caller busy and dispatches with success() so
            /// the output is converted before the user sees it; errors go directly to onError.
            /// </summary>
            public void CallAsync(PlayerIOClient.Callback<T> onSuccess, PlayerIOClient.Callback<PlayerIOError> onError) {
                if ((this.inUse == false)) {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    this.Channel.Call<ServiceChannel.EndpointsRefreshArgs, ServiceChannel.EndpointsRefreshOutput, PlayerIOError>(213, new ServiceChannel.EndpointsRefreshArgs() {
                                LastVersion = this.LastVersion}, new PlayerIOClient.Callback<ServiceChannel.EndpointsRefreshOutput>(this.success), onError);
                }
                else {
                    throw new System.Exception("Caller already in use");
                }
            }
            
            /// <summary>
            /// Converts first, then calls the stored callback if present. An exception from Convert
            /// propagates out of this handler and the user callback is not reached.
            /// </summary>
            private void success(ServiceChannel.EndpointsRefreshOutput output) {
                T res = this.Convert(output);
                if ((this.onSuccess != null)) {
                    this.onSuccess(res);
                }
            }
        }
        
        /// <summary>
        /// Request message carrying the last version string (field 1) and a repeated list of
        /// Endpoint entries (field 2), laid out like the refresh response.
        /// </summary>
        public class EndpointsUpdateArgs : global::IMessage {
            
            private string lastVersion;
            
            private System.Collections.Generic.List<ServiceChannel.Endpoint> endpoints;
            
            public string LastVersion {
                get {
                    return this.lastVersion;
                }
                set {
                    this.lastVersion = value;
                }
            }
            
            public System.Collections.Generic.List<ServiceChannel.Endpoint> Endpoints {
                get {
                    return this.endpoints;
                }
                set {
                    this.endpoints = value;
                }
            }
            
            /// <summary>
            /// Writes LastVersion when non-null and then every non-null Endpoint as its own tag-2
            /// entry, passing sizeCacheId down so nested cached sizes match.
            /// </summary>
            public void Serialize(global::MessageWriter writer, object sizeCacheId) {
                if ((this.LastVersion != null)) {
                    writer.WriteTag(1, global::WireType.LengthDelimited);
                    writer.WriteString(this.LastVersion);
                }
                if (((this.Endpoints != null) 
                            && (0 < this.Endpoints.Count))) {
                    System.Collections.Generic.List<ServiceChannel.Endpoint>.Enumerator enumerator = this.Endpoints.GetEnumerator();
                    try {
                        for (
                        ; enumerator.MoveNext(); 
                        ) {
                            ServiceChannel.Endpoint m = enumerator.Current;
                            if ((m != null)) {
                                writer.WriteTag(2, global::WireType.LengthDelimited);
                                writer.WriteMessage(m, sizeCacheId);
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator)).Dispose();
                    }
                }
            }
            
            /// <summary>
            /// Reads LastVersion and appends each field-2 Endpoint to the list, creating it on
            /// first use. A mismatched wire type throws, and unknown fields are skipped.
            /// </summary>
            public void Deserialize(global::MessageReader reader) {
                int fieldNumber;
                global::WireType wireType;
                for (
                ; reader.ReadHeader(out fieldNumber, out wireType); 
                ) {
                    switch (fieldNumber) {
                        case 1:
                            if ((wireType == global::WireType.LengthDelimited)) {
                                this.LastVersion = reader.ReadString();
                                break;
                            }
                            throw new MessageErrors.WireTypeException(1, "LastVersion");
                        case 2:
                            if ((wireType == global::WireType.LengthDelimited)) {
                                if ((this.Endpoints == null)) {
                                    this.Endpoints = new System.Collections.Generic.List<ServiceChannel.Endpoint>();
                                }
                                this.Endpoints.Add(reader.ReadMessage<ServiceChannel.Endpoint>(new ServiceChannel.Endpoint()));
                                break;
                            }
                            throw new MessageErrors.WireTypeException(2, "Endpoints");
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            
            private object cachedSizeId = null;
            
            private int cachedSize = 0;
            
            /// <summary>
            /// Sums LastVersion's size and each non-null endpoint's tag-plus-message size, caching
            /// the total against sizeCacheId by reference.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int __result = 0;
                if ((this.LastVersion != null)) {
                    __result = (__result + (global::MessageSize.GetTagSize(1) + global::MessageSize.GetStringSize(this.LastVersion)));
                }
                if (((this.Endpoints != null) 
                            && (0 < this.Endpoints.Count))) {
                    System.Collections.Generic.List<ServiceChannel.Endpoint>.Enumerator enumerator = this.Endpoints.GetEnumerator();
                    try {
                        for (
                        ; enumerator.MoveNext(); 
                        ) {
                            ServiceChannel.Endpoint m = enumerator.Current;
                            if ((m != null)) {
                                __result = (__result + (global::MessageSize.GetTagSize(2) + global::MessageSize.GetMessageSize(m, sizeCacheId)));
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator)).Dispose();
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = __result;
                return __result;
            }
        }
        
        /// <summary>
        /// Response to an endpoints update, with the same shape as EndpointsRefreshOutput: a
        /// Version string and a repeated Endpoint list.
        /// </summary>
        public class EndpointsUpdateOutput : global::IMessage {
            
            private string version;
            
            private System.Collections.Generic.List<ServiceChannel.Endpoint> endpoints;
            
            public string Version {
                get {
                    return this.version;
                }
                set {
                    this.version = value;
                }
            }
            
            public System.Collections.Generic.List<ServiceChannel.Endpoint> Endpoints {
                get {
                    return this.endpoints;
                }
                set {
                    this.endpoints = value;
                }
            }
            
            /// <summary>
            /// Version first, then each non-null endpoint as a separate tag-2 entry; an empty or
            /// null list writes nothing for field 2.
            /// </summary>
            public void Serialize(global::MessageWriter writer, object sizeCacheId) {
                if ((this.Version != null)) {
                    writer.WriteTag(1, global::WireType.LengthDelimited);
                    writer.WriteString(this.Version);
                }
                if (((this.Endpoints != null) 
                            && (0 < this.Endpoints.Count))) {
                    System.Collections.Generic.List<ServiceChannel.Endpoint>.Enumerator enumerator = this.Endpoints.GetEnumerator();
                    try {
                        for (
                        ; enumerator.MoveNext(); 
                        ) {
                            ServiceChannel.Endpoint m = enumerator.Current;
                            if ((m != null)) {
                                writer.WriteTag(2, global::WireType.LengthDelimited);
                                writer.WriteMessage(m, sizeCacheId);
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator)).Dispose();
                    }
                }
            }
            
            /// <summary>
            /// Version is overwritten if repeated in the stream, while endpoints accumulate in
            /// arrival order.
            /// </summary>
            public void Deserialize(global::MessageReader reader) {
                int fieldNumber;
                global::WireType wireType;
                for (
                ; reader.ReadHeader(out fieldNumber, out wireType); 
                ) {
                    switch (fieldNumber) {
                        case 1:
                            if ((wireType == global::WireType.LengthDelimited)) {
                                this.Version = reader.ReadString();
                                break;
                            }
                            throw new MessageErrors.WireTypeException(1, "Version");
                        case 2:
                            if ((wireType == global::WireType.LengthDelimited)) {
                                if ((this.Endpoints == null)) {
                                    this.Endpoints = new System.Collections.Generic.List<ServiceChannel.Endpoint>();
                                }
                                this.Endpoints.Add(reader.ReadMessage<ServiceChannel.Endpoint>(new ServiceChannel.Endpoint()));
                                break;
                            }
                            throw new MessageErrors.WireTypeException(2, "Endpoints");
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            
            private object cachedSizeId = null;
            
            private int cachedSize = 0;
            
            /// <summary>
            /// Total of Version's tag and string size plus each non-null endpoint's tag and nested
            /// size, returned from cache when the same id object is passed again.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int __result = 0;
                if ((this.Version != null)) {
                    __result = (__result + (global::MessageSize.GetTagSize(1) + global::MessageSize.GetStringSize(this.Version)));
                }
                if (((this.Endpoints != null) 
                            && (0 < this.Endpoints.Count))) {
                    System.Collections.Generic.List<ServiceChannel.Endpoint>.Enumerator enumerator = this.Endpoints.GetEnumerator();
                    try {
                        for (
                        ; enumerator.MoveNext(); 
                        ) {
                            ServiceChannel.Endpoint m = enumerator.Current;
                            if ((m != null)) {
                                __result = (__result + (global::MessageSize.GetTagSize(2) + global::MessageSize.GetMessageSize(m, sizeCacheId)));
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator)).Dispose();
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = __result;
                return __result;
            }
        }
        
        /// <summary>
        /// Sends LastVersion and an Endpoints list under number 216 and hands the response to the
        /// subclass's Convert on both the synchronous and the asynchronous path.
        /// </summary>
        public abstract class EndpointsUpdateCaller<T> {
            
            public ServiceChannel Channel;
            
            private PlayerIOClient.Callback<T> onSuccess;
            
            private bool inUse = false;
            
            public string LastVersion;
            
            /// <summary>
            /// The request object receives this same list reference, not a copy, so edits to the
            /// list affect the request built from it.
            /// </summary>
            public System.Collections.Generic.List<ServiceChannel.Endpoint> Endpoints;
            
            public abstract T Convert(ServiceChannel.EndpointsUpdateOutput output);
            
            /// <summary>
            /// Blocking form that builds the args from the current fields, sends them, and returns
            /// Convert of the channel's result; it ignores inUse.
            /// </summary>
            public T Call() {
                return this.Convert(this.Channel.Call<ServiceChannel.EndpointsUpdateArgs, ServiceChannel.EndpointsUpdateOutput, PlayerIOError>(216, new ServiceChannel.EndpointsUpdateArgs() {
                                    LastVersion = this.LastVersion, 
                                    Endpoints = this.Endpoints}));
            }
            
            /// <summary>
            /// Marks the caller busy, stores the callback and sends the request with success() as
            /// the channel's success handler; a second call on a busy caller throws.
            /// </summary>
            public void CallAsync(PlayerIOClient.Callback<T> onSuccess, PlayerIOClient.Callback<PlayerIOError> onError) {
                if ((this.inUse == false)) {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    this.Channel.Call<ServiceChannel.EndpointsUpdateArgs, ServiceChannel.EndpointsUpdateOutput, PlayerIOError>(216, new ServiceChannel.EndpointsUpdateArgs() {
                                LastVersion = this.LastVersion, 
                                Endpoints = this.Endpoints}, new PlayerIOClient.Callback<ServiceChannel.EndpointsUpdateOutput>(this.success), onError);
                }
                else {
                    throw new System.Exception("Caller already in use");
                }
            }
            
            /// <summary>
            /// Converts the update output to T, then passes it to the stored callback if one
            /// exists; Convert runs either way.
            /// </summary>
            private void success(ServiceChannel.EndpointsUpdateOutput output) {
                T res = this.Convert(output);
                if ((this.onSuccess != null)) {
                    this.onSuccess(res);
                }
            }
        }
        
        /// <summary>
        /// Request message whose only content is a repeated list of Notification entries under
        /// field 1, each written as a separate tagged entry.
        /// </summary>
        public class NotificationsArgs : global::IMessage {
            
            private System.Collections.Generic.List<ServiceChannel.Notification> notifications;
            
            public System.Collections.Generic.List<ServiceChannel.Notification> Notifications {
                get {
                    return this.notifications;
                }
                set {
                    this.notifications = value;
                }
            }
            
            /// <summary>
            /// Writes one tag-1 entry per non-null notification, in list order; a null or empty
            /// list produces an empty message.
            /// </summary>
            public void Serialize(global::MessageWriter writer, object sizeCacheId) {
                if (((this.Notifications != null) 
                            && (0 < this.Notifications.Count))) {
                    System.Collections.Generic.List<ServiceChannel.Notification>.Enumerator enumerator = this.Notifications.GetEnumerator();
                    try {
                        for (
                        ; enumerator.MoveNext(); 
                        ) {
                            ServiceChannel.Notification m = enumerator.Current;
                            if ((m != null)) {
                                writer.WriteTag(1, global::WireType.LengthDelimited);
                                writer.WriteMessage(m, sizeCacheId);
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator)).Dispose();
                    }
                }
            }
            
            /// <summary>
            /// Appends each field-1 entry as a new Notification, creating the list on first use,
            /// and throws for field 1 with the wrong wire type. The copied tag variable only feeds
            /// the switch.
            /// </summary>
            public void Deserialize(global::MessageReader reader) {
                int fieldNumber, tag;
                global::WireType wireType;
                for (
                ; reader.ReadHeader(out fieldNumber, out wireType); 
                ) {
                    tag = fieldNumber;
                    #pragma warning disable 219
                    switch (tag) {
                        case 1:
                            {
                                if ((wireType == global::WireType.LengthDelimited)) {
                                    // No list is allocated until a notification actually arrives,
                                    // so an empty request reads back with Notifications null.
                                    if ((this.Notifications == null)) {
                                        this.Notifications = new System.Collections.Generic.List<ServiceChannel.Notification>();
                                    }
                                    this.Notifications.Add(reader.ReadMessage<ServiceChannel.Notification>(new ServiceChannel.Notification()));
                                }
                                else {
                                    throw new MessageErrors.WireTypeException(1, "Notifications");
                                }
                            }
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            
            private object cachedSizeId = null;
            
            private int cachedSize = 0;
            
            /// <summary>
            /// For each non-null notification it adds GetTagSize(1) plus that notification's
            /// message size computed under the same id. The total is stored against sizeCacheId.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if ((this.cachedSizeId == sizeCacheId)) {
                    return this.cachedSize;
                }
                int __result = 0;
                if (((this.Notifications != null) 
                            && (0 < this.Notifications.Count))) {
                    System.Collections.Generic.List<ServiceChannel.Notification>.Enumerator enumerator = this.Notifications.GetEnumerator();
                    try {
                        for (
                        ; enumerator.MoveNext(); 
                        ) {
                            ServiceChannel.Notification m = enumerator.Current;
                            if ((m != null)) {
                                __result = (__result + (global::MessageSize.GetTagSize(1) + global::MessageSize.GetMessageSize(m, sizeCacheId)));
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator)).Dispose();
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = __result;
                return __result;
            }
        }
        
        public partial class Notification : global::IMessage {
            
            /// <summary>
            /// Field 1 on the wire, written only when non-null.
            /// </summary>
            private string recipient;
            
            private string endpointType;
            
            /// <summary>
            /// Field 3, a repeated KeyValueEntry list that sits beside the Data list; each list is
            /// read and written independently of the other.
            /// </summary>
            private System.Collections.Generic.List<ServiceChannel.KeyValueEntry> oldKeyValueData;
            
            /// <summary>
            /// Field 4, a repeated DataItem list; entries are appended in arrival order when
            /// reading.
            /// </summary>
            private System.Collections.Generic.List<ServiceChannel.DataItem> data;
            
            public string Recipient {
                get {
                    return this.recipient;
                }
                set {
                    this.recipient = value;
                }
            }
            
            public string EndpointType {
                get {
                    return this.endpointType;
                }
                set {
                    this.endpointType = value;
                }
            }
            
            public System.Collections.Generic.List<ServiceChannel.KeyValueEntry> OldKeyValueData {
                get {
                    return this.oldKeyValueData;
                }
                set {
                    this.oldKeyValueData = value;
                }
            }
            
            public System.Collections.Generic.List<ServiceChannel.DataItem> Data {
                get {
                    return this.data;
                }
                set {
                    this.data = value;
                }
            }
            
            /// <summary>
            /// Writes Recipient and EndpointType when set, then every non-null OldKeyValueData
            /// entry as tag 3 and every non-null Data entry as tag 4. The two lists use separate
            /// enumerators, each disposed in its own finally.
            /// </summary>
            public void Serialize(global::MessageWriter writer, object sizeCacheId) {
                if ((this.Recipient != null)) {
                    writer.WriteTag(1, global::WireType.LengthDelimited);
                    writer.WriteString(this.Recipient);
                }
                if ((this.EndpointType != null)) {
                    writer.WriteTag(2, global::WireType.LengthDelimited);
                    writer.WriteString(this.EndpointType);
                }
                // Null or empty OldKeyValueData contributes no bytes; null entries inside the list
                // are skipped one by one.
                if (((this.OldKeyValueData != null) 
                            && (0 < this.OldKeyValueData.Count))) {
                    System.Collections.Generic.List<ServiceChannel.KeyValueEntry>.Enumerator enumerator0 = this.OldKeyValueData.GetEnumerator();
                    try {
                        for (
                        ; enumerator0.MoveNext(); 
                        ) {
                            ServiceChannel.KeyValueEntry m = enumerator0.Current;
                            if ((m != null)) {
                                writer.WriteTag(3, global::WireType.LengthDelimited);
                                writer.WriteMessage(m, sizeCacheId);
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator0)).Dispose();
                    }
                }
                // Data is emitted after OldKeyValueData, so on the wire all tag-3 entries precede
                // all tag-4 entries for a notification written by this method.
                if (((this.Data != null) 
                            && (0 < this.Data.Count))) {
                    System.Collections.Generic.List<ServiceChannel.DataItem>.Enumerator enumerator1 = this.Data.GetEnumerator();
                    try {
                        for (
                        ; enumerator1.MoveNext(); 
                        ) {
                            ServiceChannel.DataItem m = enumerator1.Current;
                            if ((m != null)) {
                                writer.WriteTag(4, global::WireType.LengthDelimited);
                                writer.WriteMessage(m, sizeCacheId);
                            }
                        }
                    }
                    finally {
                        ((System.IDisposable)(enumerator1)).Dispose();
                    }
                }
            }
            
            /// <summary>
            /// Reads fields 1 to 4 by number, overwriting the strings and appending to the two
            /// lists. Each known field checks its wire type and throws a WireTypeException naming
            /// the field on mismatch.
            /// </summary>
            public void Deserialize(global::MessageReader reader) {
                int fieldNumber;
                global::WireType wireType;
                for (
                ; reader.ReadHeader(out fieldNumber, out wireType); 
                ) {
                    switch (fieldNumber) {
                        case 1:
                            if ((wireType == global::WireType.LengthDelimited)) {
                                this.Recipient = reader.ReadString();
                                break;
                            }
                            throw new MessageErrors.WireTypeException(1, "Recipient");
                        case 2:
                            if ((wireType == global::WireType.LengthDelimited)) {
                                this.EndpointType = reader.ReadString();
                                break;
                            }
                            throw new MessageErrors.WireTypeException(2, "EndpointType");
                        // OldKeyValueData entries are read into fresh KeyValueEntry objects and
                        // appended, with the list created on the first one.
                        case 3:
                            if ((wireType == global::WireType.LengthDelimited)) {
                                if ((this.OldKeyValueData == null)) {
                                    this.OldKeyValueData = new System.Collections.Generic.List<ServiceChannel.KeyValueEntry>();
                                }
                                this.OldKeyValueData.Add(reader.ReadMessage<ServiceChannel.KeyValueEntry>(new ServiceChannel.KeyValueEntry()));
                                break;
                            }
                            throw new MessageErrors.WireTypeException(3, "OldKeyValueData");
                        // Data entries are read into fresh DataItem objects; because reading
                        // appends, a Notification reused across reads keeps earlier items.
                        case 4:
                            if ((wireType == global::WireType.LengthDelimited)) {
                                if ((this.Data == null)) {
                                    this.Data = new System.Collections.Generic.List<ServiceChannel.DataItem>();
                                }
                                this.Data.Add(reader.ReadMessage<ServiceChannel.DataItem>(new ServiceChannel.DataItem()));
                                break;
                            }
                            throw new MessageErrors.WireTypeException(4, "Data");
                        // Unrecognised field numbers are skipped according to their wire type,
                        // leaving the reader positioned at the next header.
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
        }
    }
}
