/*
 * Encodes and decodes a message with six fields: strings at 1 and 2, a flag at 3, two repeated
 * lists of identifier127 at 4 and 5, and a flag at 6. Serialize writes fields in number order and
 * leaves out null strings, false flags, null or empty lists and null list elements. CalculateSize
 * applies the same rules to the same fields and caches the total against a sizeCacheId object.
 * Deserialize accepts records in any order, appends repeated ones and skips unknown numbers. Any
 * new field must be added to all three methods with a matching number and wire type.
 */
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
        public class identifier191 : identifier1054 {
            private string roomId;
            public string identifier192 {
                get => roomId;
                set => roomId = value;
            }
            private string roomType;
            public string identifier193 {
                get => roomType;
                set => roomType = value;
            }
            private bool visible;
            public bool identifier194 {
                get => visible;
                set => visible = value;
            }
            /// <summary>
            /// Shares its element type with identifier196, so only the field number, 4 here and 5
            /// there, keeps the two lists apart on the wire.
            /// </summary>
            private System.Collections.Generic.List<identifier115.identifier127> roomData;
            public System.Collections.Generic.List<identifier115.identifier127> identifier195 {
                get => roomData;
                set => roomData = value;
            }
            private System.Collections.Generic.List<identifier115.identifier127> joinData;
            public System.Collections.Generic.List<identifier115.identifier127> identifier196 {
                get => joinData;
                set => joinData = value;
            }
            private bool isDevRoom;
            public bool identifier197 {
                get => isDevRoom;
                set => isDevRoom = value;
            }
            /// <summary>
            /// Writes field records in ascending number order. A false flag is skipped, so
            /// identifier194 = false and identifier197 = false add no bytes.
            /// </summary>
            public void Serialize(identifier1080 writer, object sizeCacheId) {
                if (identifier192 != null) {
                    writer.WriteTag(1, identifier1058.LengthDelimited);
                    writer.WriteString(identifier192);
                }
                if (identifier193 != null) {
                    writer.WriteTag(2, identifier1058.LengthDelimited);
                    writer.WriteString(identifier193);
                }
                if (identifier194) {
                    writer.WriteTag(3, identifier1058.Varint);
                    writer.WriteBool(identifier194);
                }
                // Each non-null element gets its own tag-4 record, so entries A, null, B produce
                // two records.
                if (identifier195 != null && identifier195.Count > 0) {
                    foreach (identifier127 entry in identifier195) {
                        if (entry != null) {
                            writer.WriteTag(4, identifier1058.LengthDelimited);
                            writer.WriteMessage(entry, sizeCacheId);
                        }
                    }
                }
                // The second list follows the same rule under tag 5. Swapping tags here without
                // swapping them in Deserialize would mix the lists up on read.
                if (identifier196 != null && identifier196.Count > 0) {
                    foreach (identifier127 entry in identifier196) {
                        if (entry != null) {
                            writer.WriteTag(5, identifier1058.LengthDelimited);
                            writer.WriteMessage(entry, sizeCacheId);
                        }
                    }
                }
                if (identifier197) {
                    writer.WriteTag(6, identifier1058.Varint);
                    writer.WriteBool(identifier197);
                }
            }
            public void Deserialize(identifier1078 reader) {
                int field;
                identifier1058 type;
                // Reads until ReadHeader returns false. A known field arriving with the wrong wire
                // type throws identifier1074 carrying its number and name.
                while (reader.ReadHeader(out field, out type)) {
                    switch (field) {
                    case 1:
                        if (type == identifier1058.LengthDelimited) {
                            identifier192 = reader.ReadString();
                        } else throw new identifier1073.identifier1074(1, "RoomId");
                        break;
                    case 2:
                        if (type == identifier1058.LengthDelimited) {
                            identifier193 = reader.ReadString();
                        } else throw new identifier1073.identifier1074(2, "RoomType");
                        break;
                    case 3:
                        if (type == identifier1058.Varint) {
                            identifier194 = reader.ReadBool();
                        } else throw new identifier1073.identifier1074(3, "Visible");
                        break;
                    case 4:
                        if (type == identifier1058.LengthDelimited) {
                            // The list is created on the first tag-4 record and then appended to.
                            // Tag-4 and tag-5 records may be interleaved and still land in their
                            // own lists in arrival order.
                            if (identifier195 == null) identifier195 = new global::System.Collections.Generic.List<identifier115.identifier127>();
                            identifier195.Add(reader.ReadMessage(new identifier127()));
                        } else throw new identifier1073.identifier1074(4, "RoomData");
                        break;
                    case 5:
                        if (type == identifier1058.LengthDelimited) {
                            if (identifier196 == null) identifier196 = new global::System.Collections.Generic.List<identifier115.identifier127>();
                            identifier196.Add(reader.ReadMessage(new identifier127()));
                        } else throw new identifier1073.identifier1074(5, "JoinData");
                        break;
                    case 6:
                        if (type == identifier1058.Varint) {
                            identifier197 = reader.ReadBool();
                        } else throw new identifier1073.identifier1074(6, "IsDevRoom");
                        break;
                    default:
                        // Unknown field numbers are skipped by their wire type, leaving the other
                        // fields as they are.
                        reader.Skip(field, type);
                        break;
                    }
                }
            }
            private object cachedSizeId = null;
            private int cachedSize = 0;
            public int CalculateSize(object sizeCacheId) {
                // The same sizeCacheId object as the previous call returns the cached total, and
                // fields changed since then are not reflected.
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (identifier192 != null) {
                    size += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier192);
                }
                if (identifier193 != null) {
                    size += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier193);
                }
                if (identifier194) {
                    size += identifier1079.GetTagSize(3) + identifier1079.GetBoolSize(identifier194);
                }
                if (identifier195 != null && identifier195.Count > 0) {
                    foreach (identifier127 entry in identifier195) {
                        if (entry != null) {
                            // Element sizes use the same sizeCacheId that Serialize passes to
                            // WriteMessage, and only non-null elements are counted, matching the
                            // records Serialize writes.
                            size += identifier1079.GetTagSize(4) + identifier1079.GetMessageSize(entry, sizeCacheId);
                        }
                    }
                }
                if (identifier196 != null && identifier196.Count > 0) {
                    foreach (identifier127 entry in identifier196) {
                        if (entry != null) {
                            // Tag 5 is counted the same way, and it must stay in step with the tag
                            // used in Serialize.
                            size += identifier1079.GetTagSize(5) + identifier1079.GetMessageSize(entry, sizeCacheId);
                        }
                    }
                }
                if (identifier197) {
                    size += identifier1079.GetTagSize(6) + identifier1079.GetBoolSize(identifier197);
                }
                // Stored only after the full count, so an exception partway through leaves the old
                // cache.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }
}
