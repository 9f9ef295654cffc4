/*
 * Encodes and decodes a message with two strings at fields 1 and 2 and a repeated list of
 * identifier187 entries at field 3. Serialize writes only set fields, in number order.
 * CalculateSize counts exactly those records and caches the total per sizeCacheId object.
 * Deserialize reads records in any order, overwriting strings, appending list entries and skipping
 * unknown fields.
 */
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
        public class identifier198 : identifier1054 {
            private string roomId;
            public string identifier199 {
                get => roomId;
                set => roomId = value;
            }
            private string joinKey;
            public string identifier200 {
                get => joinKey;
                set => joinKey = value;
            }
            /// <summary>
            /// Each element is written as a nested message with its own fields; a null or empty
            /// list writes nothing for field 3.
            /// </summary>
            private System.Collections.Generic.List<identifier115.identifier187> endpoints;
            public System.Collections.Generic.List<identifier115.identifier187> identifier201 {
                get => endpoints;
                set => endpoints = value;
            }
            /// <summary>
            /// Null strings are omitted and read back as null, and the records written here must
            /// match the sums in CalculateSize.
            /// </summary>
            public void Serialize(identifier1080 writer, object sizeCacheId) {
                if (identifier199 != null) {
                    writer.WriteTag(1, identifier1058.LengthDelimited);
                    writer.WriteString(identifier199);
                }
                if (identifier200 != null) {
                    writer.WriteTag(2, identifier1058.LengthDelimited);
                    writer.WriteString(identifier200);
                }
                // One tag-3 record per non-null element, so a two-element list with one null
                // writes a single record.
                if (identifier201 != null && identifier201.Count > 0) {
                    foreach (identifier187 entry in identifier201) {
                        if (entry != null) {
                            writer.WriteTag(3, identifier1058.LengthDelimited);
                            writer.WriteMessage(entry, sizeCacheId);
                        }
                    }
                }
            }
            public void Deserialize(identifier1078 reader) {
                int field;
                identifier1058 type;
                // Loops until no header remains. Field 1, 2 or 3 with a wire type other than
                // length-delimited throws identifier1074 naming that field.
                while (reader.ReadHeader(out field, out type)) {
                    switch (field) {
                    case 1:
                        if (type == identifier1058.LengthDelimited) {
                            identifier199 = reader.ReadString();
                        } else throw new identifier1073.identifier1074(1, "RoomId");
                        break;
                    case 2:
                        if (type == identifier1058.LengthDelimited) {
                            identifier200 = reader.ReadString();
                        } else throw new identifier1073.identifier1074(2, "JoinKey");
                        break;
                    case 3:
                        if (type == identifier1058.LengthDelimited) {
                            // Created on first use and then appended to, so three tag-3 records
                            // give three elements in arrival order.
                            if (identifier201 == null) identifier201 = new global::System.Collections.Generic.List<identifier115.identifier187>();
                            identifier201.Add(reader.ReadMessage(new identifier187()));
                        } else throw new identifier1073.identifier1074(3, "Endpoints");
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
                // A reference match on sizeCacheId returns the cached size without recounting.
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (identifier199 != null) {
                    size += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier199);
                }
                if (identifier200 != null) {
                    size += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier200);
                }
                if (identifier201 != null && identifier201.Count > 0) {
                    foreach (identifier187 entry in identifier201) {
                        if (entry != null) {
                            // Each nested size uses the same sizeCacheId, as Serialize does.
                            size += identifier1079.GetTagSize(3) + identifier1079.GetMessageSize(entry, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }
}
