/*
 * Encodes and decodes a message holding a string at field 1 and a repeated list of identifier187
 * entries at field 2. Serialize writes only what is set. CalculateSize counts the same records and
 * caches the total per sizeCacheId object. Deserialize rebuilds the fields from tagged records in
 * any order, skipping unknown ones.
 */
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
        public class identifier184 : identifier1054 {
            private string joinKey;
            public string identifier185 {
                get => joinKey;
                set => joinKey = value;
            }
            /// <summary>
            /// Each element is a nested identifier187 with its own string and integer; null here
            /// writes nothing for field 2.
            /// </summary>
            private System.Collections.Generic.List<identifier115.identifier187> endpoints;
            public System.Collections.Generic.List<identifier115.identifier187> identifier186 {
                get => endpoints;
                set => endpoints = value;
            }
            public void Serialize(identifier1080 writer, object sizeCacheId) {
                if (identifier185 != null) {
                    writer.WriteTag(1, identifier1058.LengthDelimited);
                    writer.WriteString(identifier185);
                }
                // A null or empty list writes nothing, and null elements are dropped, so a list of
                // three with one null gives two tag-2 records.
                if (identifier186 != null && identifier186.Count > 0) {
                    foreach (identifier187 entry in identifier186) {
                        if (entry != null) {
                            writer.WriteTag(2, identifier1058.LengthDelimited);
                            writer.WriteMessage(entry, sizeCacheId);
                        }
                    }
                }
            }
            public void Deserialize(identifier1078 reader) {
                int field;
                identifier1058 type;
                // A wrong wire type for field 1 or 2 throws identifier1074 naming the field; any
                // other field number is passed to Skip.
                while (reader.ReadHeader(out field, out type)) {
                    switch (field) {
                    case 1:
                        if (type == identifier1058.LengthDelimited) {
                            identifier185 = reader.ReadString();
                        } else throw new identifier1073.identifier1074(1, "JoinKey");
                        break;
                    case 2:
                        if (type == identifier1058.LengthDelimited) {
                            // Each tag-2 record is read into a fresh identifier187 and appended,
                            // keeping arrival order.
                            if (identifier186 == null) identifier186 = new global::System.Collections.Generic.List<identifier115.identifier187>();
                            identifier186.Add(reader.ReadMessage(new identifier187()));
                        } else throw new identifier1073.identifier1074(2, "Endpoints");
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
                // A reference match on sizeCacheId returns the earlier total unchanged.
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (identifier185 != null) {
                    size += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier185);
                }
                if (identifier186 != null && identifier186.Count > 0) {
                    foreach (identifier187 entry in identifier186) {
                        if (entry != null) {
                            size += identifier1079.GetTagSize(2) + identifier1079.GetMessageSize(entry, sizeCacheId);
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
