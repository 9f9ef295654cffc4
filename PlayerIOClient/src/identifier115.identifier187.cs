/*
 * Encodes and decodes a pair made of a string at field 1 and a 32-bit integer at field 2.
 * Serialize omits a null string and a zero integer, so zero and absent read back the same.
 * CalculateSize mirrors those rules and caches its total per sizeCacheId object, and Deserialize
 * fills either field from its tagged record and skips unknown ones.
 */
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
        public class identifier187 : identifier1054 {
            private string address;
            public string identifier188 {
                get => address;
                set => address = value;
            }
            /// <summary>
            /// A plain int with no range check; any value other than 0 is written as a varint.
            /// </summary>
            private int port;
            public int identifier189 {
                get => port;
                set => port = value;
            }
            public void Serialize(identifier1080 writer, object sizeCacheId) {
                if (identifier188 != null) {
                    writer.WriteTag(1, identifier1058.LengthDelimited);
                    writer.WriteString(identifier188);
                }
                // Zero is not written, so a reader sees the default 0, and a value of 0 cannot be
                // told apart from an unset one.
                if (identifier189 != 0) {
                    writer.WriteTag(2, identifier1058.Varint);
                    writer.WriteInt32(identifier189);
                }
            }
            public void Deserialize(identifier1078 reader) {
                int field;
                identifier1058 type;
                while (reader.ReadHeader(out field, out type)) {
                    switch (field) {
                    case 1:
                        if (type == identifier1058.LengthDelimited) {
                            identifier188 = reader.ReadString();
                        } else throw new identifier1073.identifier1074(1, "Address");
                        break;
                    case 2:
                        // A later tag-2 record overwrites an earlier one; a tag-2 record that is
                        // not a varint throws identifier1074.
                        if (type == identifier1058.Varint) {
                            identifier189 = reader.ReadInt32();
                        } else throw new identifier1073.identifier1074(2, "Port");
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
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (identifier188 != null) {
                    size += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier188);
                }
                // Must use the same zero test as Serialize, or the computed size will not match
                // the bytes written.
                if (identifier189 != 0) {
                    size += identifier1079.GetTagSize(2) + identifier1079.GetInt32Size(identifier189);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }
}
