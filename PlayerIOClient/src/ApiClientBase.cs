/*
 * Defines the request and response messages for loading objects by id, loading them under locks
 * with changesets, deleting them, and selecting them by index. It also defines caller classes that
 * send those messages. Each message class writes, reads and sizes itself field by field using
 * tagged fields with Varint or LengthDelimited wire types. A nested message is sized through
 * ProtocolSize.GetMessageSize with the same sizeCacheId token, so one token covers a whole message
 * tree. Each caller copies its public fields into a fresh args message and passes it to
 * Channel.Call with a fixed method id, either blocking or with callbacks. It then hands the output
 * to Convert (DeleteObjectsCaller has no Convert). Callers share one per-instance inUse flag that
 * limits CallAsync to a single use.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;
using PlayerIOClient.Internal.Http;
namespace PlayerIOClient.Internal {
public abstract partial class ApiClientBase {
    public partial class LoadObjectsArgs : IMessage {
        /// <summary>
        /// Sums the encoded size of every non-null object id. The same sizeCacheId is passed down
        /// so that each nested BigDBObjectId caches its own size against the same token.
        /// </summary>
        public int CalculateSize(object sizeCacheId) {
            // This is a reference comparison on the token object, so a repeated call with the same
            // token returns the stored value. If ObjectIds changes after sizing under a token, the
            // old size is still returned for that token.
            if (cachedSizeId == sizeCacheId) {
                return cachedSize;
            }
            int size = 0;
            // A null or empty list adds nothing, so the result is 0.
            if (ObjectIds != null && ObjectIds.Count > 0) {
                foreach (BigDBObjectId objectId in ObjectIds) {
                    if (objectId != null) {
                        // Each id costs the tag for field 1 plus the nested message size from
                        // ProtocolSize.GetMessageSize. Null entries are skipped. For example, the
                        // list [id1, null, id2] gives GetTagSize(1) counted twice plus the two
                        // message sizes.
                        size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetMessageSize(objectId, sizeCacheId);
                    }
                }
            }
            // The token and size are stored together, so later calls with this token return early.
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
        }
        /// <summary>
        /// This starts null, so a first call passing null as sizeCacheId matches immediately and
        /// returns cachedSize, which is 0 on a fresh instance.
        /// </summary>
        private object cachedSizeId = null;
        private int cachedSize = 0;
        public LoadObjectsArgs() {
        }
    }
    /// <summary>
    /// An object address made of a table name (field 1) and a repeated list of key strings (field
    /// 2).
    /// </summary>
    public class BigDBObjectId : IMessage {
        private string table;
        private System.Collections.Generic.List<string> keys;
        public string Table {
            get { return table; }
            set { table = value; }
        }
        public System.Collections.Generic.List<string> Keys {
            get { return keys; }
            set { keys = value; }
        }
        /// <summary>
        /// Writes Table, then each key. Only non-null values are written, with exactly the null
        /// checks CalculateSize applies, so the bytes written match the computed size.
        /// </summary>
        public void Serialize(ProtocolWriter writer, object sizeCacheId) {
            if (Table != null) {
                writer.WriteTag(1, WireType.LengthDelimited);
                writer.WriteString(Table);
            }
            // Each non-null key becomes its own field-2 entry, in list order. Keys ["a", null,
            // "b"] write two entries, and reading them back gives ["a", "b"].
            if (Keys != null && Keys.Count > 0) {
                foreach (string key in Keys) {
                    if (key != null) {
                        writer.WriteTag(2, WireType.LengthDelimited);
                        writer.WriteString(key);
                    }
                }
            }
        }
        /// <summary>
        /// Reads field headers until ReadHeader returns false and dispatches on the field number.
        /// Fields may arrive in any order.
        /// </summary>
        public void Deserialize(ProtocolReader reader) {
            int field;
            WireType wireType;
            while (reader.ReadHeader(out field, out wireType)) {
                switch (field) {
                case 1:
                    // A known field with the wrong wire type throws UnexpectedWireTypeException,
                    // which carries the field number and name, instead of reading its bytes in the
                    // wrong form.
                    if (wireType != WireType.LengthDelimited) {
                        throw new ProtocolErrors.UnexpectedWireTypeException(1, "Table");
                    }
                    // For a single-valued field, a later occurrence in the stream overwrites an
                    // earlier one.
                    Table = reader.ReadString();
                    break;
                case 2:
                    if (wireType != WireType.LengthDelimited) {
                        throw new ProtocolErrors.UnexpectedWireTypeException(2, "Keys");
                    }
                    // The list is created only when the first key arrives, so a message with no
                    // keys leaves Keys null rather than empty. Reusing an instance that already
                    // has keys appends to them.
                    if (Keys == null) {
                        Keys = new System.Collections.Generic.List<string>();
                    }
                    Keys.Add(reader.ReadString());
                    break;
                default:
                    // Unknown field numbers are skipped according to their wire type instead of
                    // causing a failure.
                    reader.Skip(field, wireType);
                    break;
                }
            }
        }
        /// <summary>
        /// Follows Serialize field for field. Table counts only when non-null, and each non-null
        /// key adds a field-2 tag plus the string size.
        /// </summary>
        public int CalculateSize(object sizeCacheId) {
            if (cachedSizeId == sizeCacheId) {
                return cachedSize;
            }
            int size = 0;
            if (Table != null) {
                // For example, Table "t" with Keys ["a", null] gives
                // GetTagSize(1)+GetStringSize("t")+GetTagSize(2)+GetStringSize("a").
                size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetStringSize(Table);
            }
            if (Keys != null && Keys.Count > 0) {
                foreach (string key in Keys) {
                    if (key != null) {
                        size += ProtocolSize.GetTagSize(2) + ProtocolSize.GetStringSize(key);
                    }
                }
            }
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
        }
        private object cachedSizeId = null;
        private int cachedSize = 0;
        public BigDBObjectId() {
        }
    }
    /// <summary>
    /// Response to the load call: a repeated list of BigDBObject messages in field 1.
    /// </summary>
    public class LoadObjectsOutput : IMessage {
        private System.Collections.Generic.List<BigDBObject> objects;
        public System.Collections.Generic.List<BigDBObject> Objects {
            get { return objects; }
            set { objects = value; }
        }
        /// <summary>
        /// Writes each non-null object as a nested field-1 message, passing the size token on so
        /// that the nested length can be reused from the cache.
        /// </summary>
        public void Serialize(ProtocolWriter writer, object sizeCacheId) {
            if (Objects != null && Objects.Count > 0) {
                foreach (BigDBObject obj in Objects) {
                    if (obj != null) {
                        writer.WriteTag(1, WireType.LengthDelimited);
                        writer.WriteMessage(obj, sizeCacheId);
                    }
                }
            }
        }
        public void Deserialize(ProtocolReader reader) {
            int field;
            WireType wireType;
            while (reader.ReadHeader(out field, out wireType)) {
                // Every field except 1 is skipped. This is the same effect as the default branch
                // in the switch-based readers.
                if (field != 1) {
                    reader.Skip(field, wireType);
                    continue;
                }
                if (wireType != WireType.LengthDelimited) {
                    throw new ProtocolErrors.UnexpectedWireTypeException(1, "Objects");
                }
                if (Objects == null) {
                    Objects = new System.Collections.Generic.List<BigDBObject>();
                }
                // Each entry is read into a fresh BigDBObject and appended in stream order.
                // Objects stays null if no field 1 is present.
                Objects.Add(reader.ReadMessage<BigDBObject>(new BigDBObject()));
            }
        }
        public int CalculateSize(object sizeCacheId) {
            if (cachedSizeId == sizeCacheId) {
                return cachedSize;
            }
            int size = 0;
            if (Objects != null && Objects.Count > 0) {
                foreach (BigDBObject obj in Objects) {
                    if (obj != null) {
                        size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetMessageSize(obj, sizeCacheId);
                    }
                }
            }
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
        }
        private object cachedSizeId = null;
        private int cachedSize = 0;
        public LoadObjectsOutput() {
        }
    }
    /// <summary>
    ///Load a number of objects based on their keys
    /// </summary>
    public abstract class LoadObjectsCaller<T> {
        /// <summary>
        /// The channel that performs the request. It must be set before Call or CallAsync, because
        /// both dereference it.
        /// </summary>
        public ApiClientBase Channel;
        /// <summary>
        /// Kept so that the private success handler can reach the caller's callback after the
        /// channel responds.
        /// </summary>
        private Callback<T> onSuccess;
        /// <summary>
        /// Copied by reference into the args message at call time. The args hold this same list
        /// instance, not a copy.
        /// </summary>
        public System.Collections.Generic.List<BigDBObjectId> ObjectIds;
        /// <summary>
        /// Turns the raw LoadObjectsOutput into the caller's result type. Both the blocking and the
        /// callback paths go through it.
        /// </summary>
        public abstract T Convert(LoadObjectsOutput output);
        /// <summary>
        /// The blocking path builds the args inline and converts the returned output. It neither
        /// checks nor sets inUse, so it can be called any number of times.
        /// </summary>
        public T Call() {
            // Uses method id 85, the same id as CallAsync. The two paths must agree on it.
            return Convert(Channel.Call<LoadObjectsArgs, LoadObjectsOutput, PlayerIOError>(85, new LoadObjectsArgs() { ObjectIds = ObjectIds }));
        }
        /// <summary>
        /// The callback path: success results go through Convert first, while errors go straight to
        /// onError without passing through this class.
        /// </summary>
        public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
            // inUse is set below and never cleared in this class, so a second CallAsync on the
            // same instance always throws.
            if (inUse) {
                throw new System.Exception("Caller already in use");
            }
            inUse = true;
            // Stored before the request is issued, so it is in place whenever the channel calls
            // success.
            this.onSuccess = onSuccess;
            var args = new LoadObjectsArgs();
            args.ObjectIds = ObjectIds;
            // success is wrapped as a Callback<LoadObjectsOutput> so that the typed output can be
            // converted before the user callback runs.
            Channel.Call<LoadObjectsArgs, LoadObjectsOutput, PlayerIOError>(85, args, new Callback<LoadObjectsOutput>(success), onError);
        }
        private void success(LoadObjectsOutput output) {
            // Convert runs even when onSuccess is null, so any work it does happens regardless of
            // whether a callback was given.
            T result = Convert(output);
            if (onSuccess != null) {
                onSuccess(result);
            }
        }
        private bool inUse = false;
        protected LoadObjectsCaller() {
        }
    }
    /// <summary>
    /// Arguments for a checked load: a lock mode (field 1), a repeated list of changesets (field 2)
    /// and a create flag (field 3).
    /// </summary>
    public class CheckedLoadArgs : IMessage {
        private BigDBLockType lockType;
        private System.Collections.Generic.List<BigDBChangeset> changesets;
        private bool createIfMissing;
        public BigDBLockType LockType {
            get { return lockType; }
            set { lockType = value; }
        }
        public System.Collections.Generic.List<BigDBChangeset> Changesets {
            get { return changesets; }
            set { changesets = value; }
        }
        public bool CreateIfMissing {
            get { return createIfMissing; }
            set { createIfMissing = value; }
        }
        public void Serialize(ProtocolWriter writer, object sizeCacheId) {
            // A lock type of NoLocks is not written. A reader that gets no field 1 keeps whatever
            // LockType the instance already held.
            if (LockType != BigDBLockType.NoLocks) {
                writer.WriteTag(1, WireType.Varint);
                // The enum is written as its Int32 value with the Varint wire type.
                writer.WriteInt32((int)LockType);
            }
            if (Changesets != null && Changesets.Count > 0) {
                foreach (BigDBChangeset changeset in Changesets) {
                    if (changeset != null) {
                        writer.WriteTag(2, WireType.LengthDelimited);
                        writer.WriteMessage(changeset, sizeCacheId);
                    }
                }
            }
            // CreateIfMissing is written only when true, so the value passed to WriteBool is
            // always true. When it is false, the field is simply absent.
            if (CreateIfMissing) {
                writer.WriteTag(3, WireType.Varint);
                writer.WriteBool(CreateIfMissing);
            }
        }
        public void Deserialize(ProtocolReader reader) {
            int field;
            WireType wireType;
            while (reader.ReadHeader(out field, out wireType)) {
                switch (field) {
                case 1:
                    if (wireType != WireType.Varint) {
                        throw new ProtocolErrors.UnexpectedWireTypeException(1, "LockType");
                    }
                    // The Int32 is cast straight to BigDBLockType. C# accepts values that match no
                    // named member without error.
                    LockType = (BigDBLockType)reader.ReadInt32();
                    break;
                case 2:
                    if (wireType != WireType.LengthDelimited) {
                        throw new ProtocolErrors.UnexpectedWireTypeException(2, "Changesets");
                    }
                    if (Changesets == null) {
                        Changesets = new System.Collections.Generic.List<BigDBChangeset>();
                    }
                    // Each changeset is read into a new BigDBChangeset and appended. The list is
                    // created on first use.
                    Changesets.Add(reader.ReadMessage<BigDBChangeset>(new BigDBChangeset()));
                    break;
                case 3:
                    if (wireType != WireType.Varint) {
                        throw new ProtocolErrors.UnexpectedWireTypeException(3, "CreateIfMissing");
                    }
                    CreateIfMissing = reader.ReadBool();
                    break;
                default:
                    reader.Skip(field, wireType);
                    break;
                }
            }
        }
        public int CalculateSize(object sizeCacheId) {
            if (cachedSizeId == sizeCacheId) {
                return cachedSize;
            }
            int size = 0;
            // Uses the same conditions as Serialize: NoLocks adds nothing, each non-null changeset
            // adds a tag plus its nested size, and CreateIfMissing adds a tag plus the bool size
            // only when true.
            if (LockType != BigDBLockType.NoLocks) {
                size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetInt32Size((int)LockType);
            }
            if (Changesets != null && Changesets.Count > 0) {
                foreach (BigDBChangeset changeset in Changesets) {
                    if (changeset != null) {
                        size += ProtocolSize.GetTagSize(2) + ProtocolSize.GetMessageSize(changeset, sizeCacheId);
                    }
                }
            }
            if (CreateIfMissing) {
                size += ProtocolSize.GetTagSize(3) + ProtocolSize.GetBoolSize(CreateIfMissing);
            }
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
        }
        private object cachedSizeId = null;
        private int cachedSize = 0;
        public CheckedLoadArgs() {
        }
    }
    /// <summary>
    /// One change to one object: table (1), key (2), an optional version condition (3), repeated
    /// property changes (4) and a full-overwrite flag (5).
    /// </summary>
    public class BigDBChangeset : IMessage {
        private string table;
        private string key;
        private string onlyIfVersion;
        private System.Collections.Generic.List<ObjectProperty> changes;
        private bool fullOverwrite;
        public string Table {
            get { return table; }
            set { table = value; }
        }
        public string Key {
            get { return key; }
            set { key = value; }
        }
        public string OnlyIfVersion {
            get { return onlyIfVersion; }
            set { onlyIfVersion = value; }
        }
        public System.Collections.Generic.List<ObjectProperty> Changes {
            get { return changes; }
            set { changes = value; }
        }
        public bool FullOverwrite {
            get { return fullOverwrite; }
            set { fullOverwrite = value; }
        }
        /// <summary>
        /// Writes the fields in number order. Null strings, null or empty Changes and a false
        /// FullOverwrite are left out entirely.
        /// </summary>
        public void Serialize(ProtocolWriter writer, object sizeCacheId) {
            if (Table != null) {
                writer.WriteTag(1, WireType.LengthDelimited);
                writer.WriteString(Table);
            }
            if (Key != null) {
                writer.WriteTag(2, WireType.LengthDelimited);
                writer.WriteString(Key);
            }
            // OnlyIfVersion is sent only when non-null. When null, no field 3 appears on the wire.
            if (OnlyIfVersion != null) {
                writer.WriteTag(3, WireType.LengthDelimited);
                writer.WriteString(OnlyIfVersion);
            }
            if (Changes != null && Changes.Count > 0) {
                foreach (ObjectProperty change in Changes) {
                    if (change != null) {
                        writer.WriteTag(4, WireType.LengthDelimited);
                        writer.WriteMessage(change, sizeCacheId);
                    }
                }
            }
            // FullOverwrite is written only when true, matching the true-only term in
            // CalculateSize.
            if (FullOverwrite) {
                writer.WriteTag(5, WireType.Varint);
                writer.WriteBool(FullOverwrite);
            }
        }
        /// <summary>
        /// Fields 1 to 3 and 5 overwrite on repeat. Field 4 appends to Changes, which is created
        /// lazily, and any other field number is skipped.
        /// </summary>
        public void Deserialize(ProtocolReader reader) {
            int field;
            WireType wireType;
            while (reader.ReadHeader(out field, out wireType)) {
                switch (field) {
                case 1:
                    if (wireType != WireType.LengthDelimited) {
                        throw new ProtocolErrors.UnexpectedWireTypeException(1, "Table");
                    }
                    Table = reader.ReadString();
                    break;
                case 2:
                    if (wireType != WireType.LengthDelimited) {
                        throw new ProtocolErrors.UnexpectedWireTypeException(2, "Key");
                    }
                    Key = reader.ReadString();
                    break;
                case 3:
                    if (wireType != WireType.LengthDelimited) {
                        throw new ProtocolErrors.UnexpectedWireTypeException(3, "OnlyIfVersion");
                    }
                    OnlyIfVersion = reader.ReadString();
                    break;
                case 4:
                    if (wireType != WireType.LengthDelimited) {
                        throw new ProtocolErrors.UnexpectedWireTypeException(4, "Changes");
                    }
                    if (Changes == null) {
                        Changes = new System.Collections.Generic.List<ObjectProperty>();
                    }
                    Changes.Add(reader.ReadMessage<ObjectProperty>(new ObjectProperty()));
                    break;
                case 5:
                    if (wireType != WireType.Varint) {
                        throw new ProtocolErrors.UnexpectedWireTypeException(5, "FullOverwrite");
                    }
                    FullOverwrite = reader.ReadBool();
                    break;
                default:
                    reader.Skip(field, wireType);
                    break;
                }
            }
        }
        /// <summary>
        /// For example, Table and Key set with Changes [p1, null] and FullOverwrite false gives
        /// tag(1)+str(Table)+tag(2)+str(Key)+tag(4)+msg(p1). The null change and the false flag add
        /// nothing.
        /// </summary>
        public int CalculateSize(object sizeCacheId) {
            if (cachedSizeId == sizeCacheId) {
                return cachedSize;
            }
            int size = 0;
            if (Table != null) {
                size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetStringSize(Table);
            }
            if (Key != null) {
                size += ProtocolSize.GetTagSize(2) + ProtocolSize.GetStringSize(Key);
            }
            if (OnlyIfVersion != null) {
                size += ProtocolSize.GetTagSize(3) + ProtocolSize.GetStringSize(OnlyIfVersion);
            }
            if (Changes != null && Changes.Count > 0) {
                foreach (ObjectProperty change in Changes) {
                    if (change != null) {
                        size += ProtocolSize.GetTagSize(4) + ProtocolSize.GetMessageSize(change, sizeCacheId);
                    }
                }
            }
            if (FullOverwrite) {
                size += ProtocolSize.GetTagSize(5) + ProtocolSize.GetBoolSize(FullOverwrite);
            }
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
        }
        private object cachedSizeId = null;
        private int cachedSize = 0;
        public BigDBChangeset() {
        }
    }
    /// <summary>
    /// Response to the checked load: a repeated list of version strings in field 1.
    /// </summary>
    public class CheckedLoadOutput : IMessage {
        private System.Collections.Generic.List<string> versions;
        public System.Collections.Generic.List<string> Versions {
            get { return versions; }
            set { versions = value; }
        }
        public void Serialize(ProtocolWriter writer, object sizeCacheId) {
            if (Versions != null && Versions.Count > 0) {
                foreach (string version in Versions) {
                    if (version != null) {
                        writer.WriteTag(1, WireType.LengthDelimited);
                        writer.WriteString(version);
                    }
                }
            }
        }
        public void Deserialize(ProtocolReader reader) {
            int field;
            WireType wireType;
            while (reader.ReadHeader(out field, out wireType)) {
                if (field != 1) {
                    reader.Skip(field, wireType);
                    continue;
                }
                if (wireType != WireType.LengthDelimited) {
                    throw new ProtocolErrors.UnexpectedWireTypeException(1, "Versions");
                }
                if (Versions == null) {
                    Versions = new System.Collections.Generic.List<string>();
                }
                // Versions keep their stream order. The list stays null when no field 1 arrives.
                Versions.Add(reader.ReadString());
            }
        }
        public int CalculateSize(object sizeCacheId) {
            if (cachedSizeId == sizeCacheId) {
                return cachedSize;
            }
            int size = 0;
            if (Versions != null && Versions.Count > 0) {
                foreach (string version in Versions) {
                    if (version != null) {
                        size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetStringSize(version);
                    }
                }
            }
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
        }
        private object cachedSizeId = null;
        private int cachedSize = 0;
        public CheckedLoadOutput() {
        }
    }
    /// <summary>
    ///Locks the objects for the duration of the operation, and optionally creates new ones
    /// </summary>
    public abstract class CheckedLoadCaller<T> {
        /// <summary>
        /// Must be assigned before calling, as in the other callers. Call and CallAsync both use it
        /// without a check.
        /// </summary>
        public ApiClientBase Channel;
        private Callback<T> onSuccess;
        /// <summary>
        /// These three fields are copied into a new CheckedLoadArgs on each call. Changesets is
        /// shared by reference with the args.
        /// </summary>
        public BigDBLockType LockType;
        public System.Collections.Generic.List<BigDBChangeset> Changesets;
        public bool CreateIfMissing;
        public abstract T Convert(CheckedLoadOutput output);
        /// <summary>
        /// Blocking path with method id 88. It ignores inUse, like the other callers.
        /// </summary>
        public T Call() {
            return Convert(Channel.Call<CheckedLoadArgs, CheckedLoadOutput, PlayerIOError>(88, new CheckedLoadArgs() { LockType = LockType, Changesets = Changesets, CreateIfMissing = CreateIfMissing }));
        }
        /// <summary>
        /// Single-use callback path. The guard below throws on any second CallAsync on this
        /// instance.
        /// </summary>
        public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
            if (inUse) {
                throw new System.Exception("Caller already in use");
            }
            inUse = true;
            this.onSuccess = onSuccess;
            // Args are filled from the fields as they stand at this moment. Later changes to
            // LockType or CreateIfMissing do not reach this request.
            var args = new CheckedLoadArgs();
            args.LockType = LockType;
            args.Changesets = Changesets;
            args.CreateIfMissing = CreateIfMissing;
            // Method id 88 matches Call. Errors go to onError directly, and successful output goes
            // through success and then Convert.
            Channel.Call<CheckedLoadArgs, CheckedLoadOutput, PlayerIOError>(88, args, new Callback<CheckedLoadOutput>(success), onError);
        }
        private void success(CheckedLoadOutput output) {
            T result = Convert(output);
            if (onSuccess != null) {
                onSuccess(result);
            }
        }
        private bool inUse = false;
        protected CheckedLoadCaller() {
        }
    }
    /// <summary>
    /// The delete request carries only a repeated list of object ids in field 1, encoded the same
    /// way as in LoadObjectsArgs.
    /// </summary>
    public class DeleteObjectsArgs : IMessage {
        private System.Collections.Generic.List<BigDBObjectId> objectIds;
        public System.Collections.Generic.List<BigDBObjectId> ObjectIds {
            get { return objectIds; }
            set { objectIds = value; }
        }
        public void Serialize(ProtocolWriter writer, object sizeCacheId) {
            if (ObjectIds != null && ObjectIds.Count > 0) {
                foreach (BigDBObjectId objectId in ObjectIds) {
                    if (objectId != null) {
                        writer.WriteTag(1, WireType.LengthDelimited);
                        writer.WriteMessage(objectId, sizeCacheId);
                    }
                }
            }
        }
        public void Deserialize(ProtocolReader reader) {
            int field;
            WireType wireType;
            while (reader.ReadHeader(out field, out wireType)) {
                if (field != 1) {
                    reader.Skip(field, wireType);
                    continue;
                }
                if (wireType != WireType.LengthDelimited) {
                    throw new ProtocolErrors.UnexpectedWireTypeException(1, "ObjectIds");
                }
                if (ObjectIds == null) {
                    ObjectIds = new System.Collections.Generic.List<BigDBObjectId>();
                }
                ObjectIds.Add(reader.ReadMessage<BigDBObjectId>(new BigDBObjectId()));
            }
        }
        public int CalculateSize(object sizeCacheId) {
            if (cachedSizeId == sizeCacheId) {
                return cachedSize;
            }
            int size = 0;
            if (ObjectIds != null && ObjectIds.Count > 0) {
                foreach (BigDBObjectId objectId in ObjectIds) {
                    if (objectId != null) {
                        size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetMessageSize(objectId, sizeCacheId);
                    }
                }
            }
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
        }
        private object cachedSizeId = null;
        private int cachedSize = 0;
        public DeleteObjectsArgs() {
        }
    }
    /// <summary>
    /// An empty response. Serialize writes nothing, Deserialize discards every field and
    /// CalculateSize is always 0.
    /// </summary>
    public class DeleteObjectsOutput : IMessage {
        public void Serialize(ProtocolWriter writer, object sizeCacheId) {
        }
        public void Deserialize(ProtocolReader reader) {
            int field;
            WireType wireType;
            while (reader.ReadHeader(out field, out wireType)) {
                // Every field is skipped, so any payload is consumed but none is kept.
                reader.Skip(field, wireType);
            }
        }
        /// <summary>
        /// Still caches per token like the other messages. Since there are no fields, the result is
        /// 0 for every token.
        /// </summary>
        public int CalculateSize(object sizeCacheId) {
            if (cachedSizeId == sizeCacheId) {
                return cachedSize;
            }
            int size = 0;
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
        }
        private object cachedSizeId = null;
        private int cachedSize = 0;
        public DeleteObjectsOutput() {
        }
    }
    /// <summary>
    ///Delete a number of objects
    /// </summary>
    public class DeleteObjectsCaller {
        /// <summary>
        /// Unlike the other callers, this one is not generic and has no Convert, because the output
        /// carries nothing to return.
        /// </summary>
        public ApiClientBase Channel;
        /// <summary>
        /// A parameterless Callback, invoked with no result once the delete succeeds.
        /// </summary>
        private Callback onSuccess;
        public System.Collections.Generic.List<BigDBObjectId> ObjectIds;
        /// <summary>
        /// Method id 91. The returned DeleteObjectsOutput is discarded, so the call returns only if
        /// the channel call does.
        /// </summary>
        public void Call() {
            Channel.Call<DeleteObjectsArgs, DeleteObjectsOutput, PlayerIOError>(91, new DeleteObjectsArgs() { ObjectIds = ObjectIds });
        }
        public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
            if (inUse) {
                throw new System.Exception("Caller already in use");
            }
            inUse = true;
            this.onSuccess = onSuccess;
            var args = new DeleteObjectsArgs();
            args.ObjectIds = ObjectIds;
            Channel.Call<DeleteObjectsArgs, DeleteObjectsOutput, PlayerIOError>(91, args, new Callback<DeleteObjectsOutput>(success), onError);
        }
        /// <summary>
        /// The output is ignored. This handler only signals completion to onSuccess when that
        /// callback is set.
        /// </summary>
        private void success(DeleteObjectsOutput output) {
            if (onSuccess != null) {
                onSuccess();
            }
        }
        private bool inUse = false;
        public DeleteObjectsCaller() {
        }
    }
    /// <summary>
    /// Arguments for an index lookup: table (1), index name (2), repeated index values (3) and a
    /// limit (4).
    /// </summary>
    public class SelectObjectsArgs : IMessage {
        private string table;
        private string index;
        private System.Collections.Generic.List<ValueObject> indexValue;
        private int limit;
        public string Table {
            get { return table; }
            set { table = value; }
        }
        public string Index {
            get { return index; }
            set { index = value; }
        }
        public System.Collections.Generic.List<ValueObject> IndexValue {
            get { return indexValue; }
            set { indexValue = value; }
        }
        public int Limit {
            get { return limit; }
            set { limit = value; }
        }
        public void Serialize(ProtocolWriter writer, object sizeCacheId) {
            if (Table != null) {
                writer.WriteTag(1, WireType.LengthDelimited);
                writer.WriteString(Table);
            }
            if (Index != null) {
                writer.WriteTag(2, WireType.LengthDelimited);
                writer.WriteString(Index);
            }
            if (IndexValue != null && IndexValue.Count > 0) {
                foreach (ValueObject value in IndexValue) {
                    if (value != null) {
                        writer.WriteTag(3, WireType.LengthDelimited);
                        writer.WriteMessage(value, sizeCacheId);
                    }
                }
            }
            // A limit of 0 is not written. Any non-zero value, negative values included, is
            // written as an Int32 varint.
            if (Limit != 0) {
                writer.WriteTag(4, WireType.Varint);
                writer.WriteInt32(Limit);
            }
        }
        /// <summary>
        /// Fields 1, 2 and 4 overwrite, and field 3 appends ValueObjects to a lazily created list.
        /// A wire type mismatch on any known field throws.
        /// </summary>
        public void Deserialize(ProtocolReader reader) {
            int field;
            WireType wireType;
            while (reader.ReadHeader(out field, out wireType)) {
                switch (field) {
                case 1:
                    if (wireType != WireType.LengthDelimited) {
                        throw new ProtocolErrors.UnexpectedWireTypeException(1, "Table");
                    }
                    Table = reader.ReadString();
                    break;
                case 2:
                    if (wireType != WireType.LengthDelimited) {
                        throw new ProtocolErrors.UnexpectedWireTypeException(2, "Index");
                    }
                    Index = reader.ReadString();
                    break;
                case 3:
                    if (wireType != WireType.LengthDelimited) {
                        throw new ProtocolErrors.UnexpectedWireTypeException(3, "IndexValue");
                    }
                    if (IndexValue == null) {
                        IndexValue = new System.Collections.Generic.List<ValueObject>();
                    }
                    IndexValue.Add(reader.ReadMessage<ValueObject>(new ValueObject()));
                    break;
                case 4:
                    if (wireType != WireType.Varint) {
                        throw new ProtocolErrors.UnexpectedWireTypeException(4, "Limit");
                    }
                    Limit = reader.ReadInt32();
                    break;
                default:
                    reader.Skip(field, wireType);
                    break;
                }
            }
        }
        /// <summary>
        /// Mirrors Serialize. For example, Table "t", Index "i", IndexValue [v] and Limit 0 gives
        /// tag(1)+str("t")+tag(2)+str("i")+tag(3)+msg(v), with no limit term.
        /// </summary>
        public int CalculateSize(object sizeCacheId) {
            if (cachedSizeId == sizeCacheId) {
                return cachedSize;
            }
            int size = 0;
            if (Table != null) {
                size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetStringSize(Table);
            }
            if (Index != null) {
                size += ProtocolSize.GetTagSize(2) + ProtocolSize.GetStringSize(Index);
            }
            if (IndexValue != null && IndexValue.Count > 0) {
                foreach (ValueObject value in IndexValue) {
                    if (value != null) {
                        size += ProtocolSize.GetTagSize(3) + ProtocolSize.GetMessageSize(value, sizeCacheId);
                    }
                }
            }
            if (Limit != 0) {
                size += ProtocolSize.GetTagSize(4) + ProtocolSize.GetInt32Size(Limit);
            }
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
        }
        private object cachedSizeId = null;
        private int cachedSize = 0;
        public SelectObjectsArgs() {
        }
    }
    /// <summary>
    /// Response to the index lookup, with the same layout and handling as LoadObjectsOutput: field
    /// 1 repeated BigDBObject.
    /// </summary>
    public class SelectObjectsOutput : IMessage {
        private System.Collections.Generic.List<BigDBObject> objects;
        public System.Collections.Generic.List<BigDBObject> Objects {
            get { return objects; }
            set { objects = value; }
        }
        public void Serialize(ProtocolWriter writer, object sizeCacheId) {
            if (Objects != null && Objects.Count > 0) {
                foreach (BigDBObject obj in Objects) {
                    if (obj != null) {
                        writer.WriteTag(1, WireType.LengthDelimited);
                        writer.WriteMessage(obj, sizeCacheId);
                    }
                }
            }
        }
        public void Deserialize(ProtocolReader reader) {
            int field;
            WireType wireType;
            while (reader.ReadHeader(out field, out wireType)) {
                if (field != 1) {
                    reader.Skip(field, wireType);
                    continue;
                }
                if (wireType != WireType.LengthDelimited) {
                    throw new ProtocolErrors.UnexpectedWireTypeException(1, "Objects");
                }
                if (Objects == null) {
                    Objects = new System.Collections.Generic.List<BigDBObject>();
                }
                Objects.Add(reader.ReadMessage<BigDBObject>(new BigDBObject()));
            }
        }
        public int CalculateSize(object sizeCacheId) {
            if (cachedSizeId == sizeCacheId) {
                return cachedSize;
            }
            int size = 0;
            if (Objects != null && Objects.Count > 0) {
                foreach (BigDBObject obj in Objects) {
                    if (obj != null) {
                        size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetMessageSize(obj, sizeCacheId);
                    }
                }
            }
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
        }
        private object cachedSizeId = null;
        private int cachedSize = 0;
        public SelectObjectsOutput() {
        }
    }
    /// <summary>
    ///Load objects from an index
    /// </summary>
    public abstract class SelectObjectsCaller<T> {
        /// <summary>
        /// Must be assigned before Call or CallAsync.
        /// </summary>
        public ApiClientBase Channel;
        private Callback<T> onSuccess;
        public string Table;
        public string Index;
        /// <summary>
        /// Shared by reference with the args built on each call. Table, Index and Limit are copied
        /// by value.
        /// </summary>
        public System.Collections.Generic.List<ValueObject> IndexValue;
        public int Limit;
        public abstract T Convert(SelectObjectsOutput output);
        public T Call() {
            // Blocking path with method id 94. Each public field is copied into a new
            // SelectObjectsArgs.
            return Convert(Channel.Call<SelectObjectsArgs, SelectObjectsOutput, PlayerIOError>(94, new SelectObjectsArgs() { Table = Table, Index = Index, IndexValue = IndexValue, Limit = Limit }));
        }
        public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
            if (inUse) {
                throw new System.Exception("Caller already in use");
            }
            inUse = true;
            this.onSuccess = onSuccess;
            // Built from the current field values just before the request, so changes made after
            // this point do not affect the request.
            var args = new SelectObjectsArgs();
            args.Table = Table;
            args.Index = Index;
            args.IndexValue = IndexValue;
            args.Limit = Limit;
            // Method id 94 matches Call. Successful output goes through Convert in success, and
            // errors reach onError directly.
            Channel.Call<SelectObjectsArgs, SelectObjectsOutput, PlayerIOError>(94, args, new Callback<SelectObjectsOutput>(success), onError);
        }
        private void success(SelectObjectsOutput output) {
            // Convert always runs on success, even when no onSuccess callback was supplied.
            T result = Convert(output);
            if (onSuccess != null) {
                onSuccess(result);
            }
        }
        private bool inUse = false;
        protected SelectObjectsCaller() {
        }
    }
    public partial class IndexRangeArgs : IMessage {
        /// <summary>
        /// Same field shapes as SelectObjectsArgs, except that the single index value list is
        /// replaced by two lists, startIndexValue and stopIndexValue.
        /// </summary>
        private string table;
        private string index;
        private System.Collections.Generic.List<ValueObject> startIndexValue;
        private System.Collections.Generic.List<ValueObject> stopIndexValue;
        private int limit;
    }
}
}
