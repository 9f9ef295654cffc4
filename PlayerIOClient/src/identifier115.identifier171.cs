/*
 * Defines the wire form of a message with two optional strings, a flag, a repeated list of
 * identifier127 entries and a second flag, and converts it to and from a tagged binary stream.
 * Serialize and CalculateSize walk the fields in the same order with the same skip rules, so the
 * size computed for a given sizeCacheId matches the bytes later written. Deserialize reads tagged
 * records in any order until the reader reports no more headers. The size cache is state shared
 * between calls and keyed by sizeCacheId, so fields must not change between sizing and writing
 * under the same id.
 */
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
        public partial class identifier171 : identifier1054 {
            /// <summary>
            /// Reads and writes fe directly with no checks; on the wire it is field 5, a varint.
            /// </summary>
            public bool identifier176 {
                get => fe;
                set => fe = value;
            }
            /// <summary>
            /// Writes only fields that carry a value: null strings and false flags are left out,
            /// and a reader takes them back as null and false. The field order here must match
            /// CalculateSize.
            /// </summary>
            public void Serialize(identifier1080 writer, object sizeCacheId) {
                if (identifier172 != null) {
                    writer.WriteTag(1, identifier1058.LengthDelimited);
                    writer.WriteString(identifier172);
                }
                if (identifier173 != null) {
                    writer.WriteTag(2, identifier1058.LengthDelimited);
                    writer.WriteString(identifier173);
                }
                if (identifier174) {
                    writer.WriteTag(3, identifier1058.Varint);
                    writer.WriteBool(identifier174);
                }
                // Each non-null entry gets its own tag-4 record rather than one packed block. With
                // entries A, null, B, two tag-4 records are written and the null is dropped.
                if (identifier175 != null && identifier175.Count > 0) {
                    foreach (identifier127 entry in identifier175) {
                        if (entry != null) {
                            writer.WriteTag(4, identifier1058.LengthDelimited);
                            writer.WriteMessage(entry, sizeCacheId);
                        }
                    }
                }
                if (identifier176) {
                    writer.WriteTag(5, identifier1058.Varint);
                    writer.WriteBool(identifier176);
                }
            }
            /// <summary>
            /// Loops until ReadHeader returns false. A known field number with the wrong wire type
            /// throws identifier1074 carrying the number and field name, while unknown numbers are
            /// passed to Skip and ignored.
            /// </summary>
            public void Deserialize(identifier1078 reader) {
                int field;
                identifier1058 type;
                while (reader.ReadHeader(out field, out type)) {
                    switch (field) {
                    case 1:
                        if (type == identifier1058.LengthDelimited) {
                            identifier172 = reader.ReadString();
                        } else throw new identifier1073.identifier1074(1, "RoomId");
                        break;
                    case 2:
                        if (type == identifier1058.LengthDelimited) {
                            identifier173 = reader.ReadString();
                        } else throw new identifier1073.identifier1074(2, "RoomType");
                        break;
                    case 3:
                        if (type == identifier1058.Varint) {
                            identifier174 = reader.ReadBool();
                        } else throw new identifier1073.identifier1074(3, "Visible");
                        break;
                    case 4:
                        if (type == identifier1058.LengthDelimited) {
                            // The list is created on the first tag-4 record and later records
                            // append to it, so three tag-4 records yield three entries. A list
                            // already present on the object is added to, not replaced.
                            if (identifier175 == null) identifier175 = new global::System.Collections.Generic.List<identifier115.identifier127>();
                            identifier175.Add(reader.ReadMessage(new identifier127()));
                        } else throw new identifier1073.identifier1074(4, "RoomData");
                        break;
                    case 5:
                        if (type == identifier1058.Varint) {
                            identifier176 = reader.ReadBool();
                        } else throw new identifier1073.identifier1074(5, "IsDevRoom");
                        break;
                    default:
                        reader.Skip(field, type);
                        break;
                    }
                }
            }
            /// <summary>
            /// Remembers which sizeCacheId the stored size belongs to; the comparison below is by
            /// reference.
            /// </summary>
            private object cachedSizeId = null;
            private int cachedSize = 0;
            public int CalculateSize(object sizeCacheId) {
                // A repeat call with the same sizeCacheId object returns the stored size without
                // recounting, even if fields changed since.
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (identifier172 != null) {
                    size += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier172);
                }
                if (identifier173 != null) {
                    size += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier173);
                }
                if (identifier174) {
                    size += identifier1079.GetTagSize(3) + identifier1079.GetBoolSize(identifier174);
                }
                if (identifier175 != null && identifier175.Count > 0) {
                    foreach (identifier127 entry in identifier175) {
                        if (entry != null) {
                            // Passes the same sizeCacheId down to each entry, as Serialize does
                            // through WriteMessage, and counts only non-null entries, matching the
                            // records Serialize emits.
                            size += identifier1079.GetTagSize(4) + identifier1079.GetMessageSize(entry, sizeCacheId);
                        }
                    }
                }
                if (identifier176) {
                    size += identifier1079.GetTagSize(5) + identifier1079.GetBoolSize(identifier176);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }
}
