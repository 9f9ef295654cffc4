/*
 * Carries one optional string as field 1 of a tagged binary message. Serialize writes it only when
 * non-null, Deserialize keeps the last tag-1 record and skips unknown fields, and CalculateSize
 * counts the same bytes Serialize would write, caching the result per sizeCacheId object.
 */
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
        public class identifier177 : identifier1054 {
            private string roomId;
            public string identifier178 {
                get => roomId;
                set => roomId = value;
            }
            public void Serialize(identifier1080 writer, object sizeCacheId) {
                if (identifier178 != null) {
                    writer.WriteTag(1, identifier1058.LengthDelimited);
                    writer.WriteString(identifier178);
                }
            }
            public void Deserialize(identifier1078 reader) {
                int field;
                identifier1058 type;
                while (reader.ReadHeader(out field, out type)) {
                    switch (field) {
                    case 1:
                        // A later tag-1 record overwrites an earlier one; a tag-1 record that is
                        // not length-delimited throws identifier1074.
                        if (type == identifier1058.LengthDelimited) {
                            identifier178 = reader.ReadString();
                        } else throw new identifier1073.identifier1074(1, "RoomId");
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
                // The same sizeCacheId object as last time returns the stored size, and a null
                // string gives a size of 0.
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (identifier178 != null) {
                    size += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier178);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }
}
