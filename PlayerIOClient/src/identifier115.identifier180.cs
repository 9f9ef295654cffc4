/*
 * Encodes and decodes a message with a string at field 1, repeated identifier127 entries at field
 * 2 and a flag at field 3. Serialize and CalculateSize share field order and skip rules, so the
 * cached size matches the written bytes for the same sizeCacheId. Deserialize accepts the fields
 * in any order and ignores unknown ones.
 */
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
        public class identifier180 : identifier1054 {
            private string roomId;
            public string identifier181 {
                get => roomId;
                set => roomId = value;
            }
            /// <summary>
            /// Serialize treats a null list and an empty list alike and writes nothing for field 2.
            /// </summary>
            private System.Collections.Generic.List<identifier115.identifier127> joinData;
            public System.Collections.Generic.List<identifier115.identifier127> identifier182 {
                get => joinData;
                set => joinData = value;
            }
            private bool isDevRoom;
            public bool identifier183 {
                get => isDevRoom;
                set => isDevRoom = value;
            }
            /// <summary>
            /// Omits a null string and a false flag; a reader then leaves them at null and false.
            /// </summary>
            public void Serialize(identifier1080 writer, object sizeCacheId) {
                if (identifier181 != null) {
                    writer.WriteTag(1, identifier1058.LengthDelimited);
                    writer.WriteString(identifier181);
                }
                // Each non-null entry becomes its own tag-2 record, and nested entries are written
                // with the same sizeCacheId used for sizing.
                if (identifier182 != null && identifier182.Count > 0) {
                    foreach (identifier127 entry in identifier182) {
                        if (entry != null) {
                            writer.WriteTag(2, identifier1058.LengthDelimited);
                            writer.WriteMessage(entry, sizeCacheId);
                        }
                    }
                }
                if (identifier183) {
                    writer.WriteTag(3, identifier1058.Varint);
                    writer.WriteBool(identifier183);
                }
            }
            public void Deserialize(identifier1078 reader) {
                int field;
                identifier1058 type;
                // Reads headers until none remain. For a known field with the wrong wire type it
                // throws identifier1074 with that field's number and name; other numbers go to
                // Skip.
                while (reader.ReadHeader(out field, out type)) {
                    switch (field) {
                    case 1:
                        if (type == identifier1058.LengthDelimited) {
                            identifier181 = reader.ReadString();
                        } else throw new identifier1073.identifier1074(1, "RoomId");
                        break;
                    case 2:
                        if (type == identifier1058.LengthDelimited) {
                            // Created on first use and then appended to, so two tag-2 records
                            // produce a two-entry list. A stream with no tag-2 record leaves the
                            // property as it was.
                            if (identifier182 == null) identifier182 = new global::System.Collections.Generic.List<identifier115.identifier127>();
                            identifier182.Add(reader.ReadMessage(new identifier127()));
                        } else throw new identifier1073.identifier1074(2, "JoinData");
                        break;
                    case 3:
                        if (type == identifier1058.Varint) {
                            identifier183 = reader.ReadBool();
                        } else throw new identifier1073.identifier1074(3, "IsDevRoom");
                        break;
                    default:
                        reader.Skip(field, type);
                        break;
                    }
                }
            }
            private object cachedSizeId = null;
            private int cachedSize = 0;
            public int CalculateSize(object sizeCacheId) {
                // Returns the stored size when called again with the same sizeCacheId object, so
                // edits made since then are not counted.
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (identifier181 != null) {
                    size += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier181);
                }
                if (identifier182 != null && identifier182.Count > 0) {
                    foreach (identifier127 entry in identifier182) {
                        if (entry != null) {
                            // Counted per non-null entry, matching the records Serialize emits.
                            size += identifier1079.GetTagSize(2) + identifier1079.GetMessageSize(entry, sizeCacheId);
                        }
                    }
                }
                if (identifier183) {
                    size += identifier1079.GetTagSize(3) + identifier1079.GetBoolSize(identifier183);
                }
                // Stored only after the full count, so an exception partway through leaves the
                // previous cache in place.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }
}
