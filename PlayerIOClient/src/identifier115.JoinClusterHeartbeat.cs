/*
 * Encodes and decodes messages in the protobuf wire format, and provides an abstract caller that
 * sends a request through a channel. identifier710 and identifier729 each write their non-default
 * fields in ascending field-number order. They read fields back by number with a wire-type check,
 * and they compute their encoded size with a cache keyed by the identity of a size-cache object
 * that is forwarded to nested messages. identifier728 copies its public fields into an
 * identifier695 request and passes it with 504 to Channel.Call. It then turns the identifier710
 * reply into T through Convert, which the subclass supplies.
 */
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
        public partial class identifier710 : identifier1054 {
            /// <summary>
            /// Repeated string field 13. A null list and an empty list both produce no output. On
            /// read, the list is created at the first occurrence and each later occurrence is
            /// appended to it.
            /// </summary>
            public System.Collections.Generic.List<string> identifier723 {
                get => st;

                set => st = value;
            }
            /// <summary>
            /// Field 14 is encoded as an unsigned varint and is skipped when it is 0. After a round
            /// trip, an explicit 0 therefore looks the same as a value that was never set.
            /// </summary>
            public uint identifier724 {
                get => su;

                set => su = value;
            }
            /// <summary>
            /// Fields 15 to 17 are strings that are written only when non-null. An empty string is
            /// still written, as a tag followed by a zero length. In protobuf's encoding, field
            /// numbers from 16 up need a two-byte tag: (16 &lt;&lt; 3) | 2 = 130 does not fit in
            /// seven bits.
            /// </summary>
            public string identifier725 {
                get => sv;

                set => sv = value;
            }
            public string identifier726 {
                get => sy;

                set => sy = value;
            }
            public string identifier727 {
                get => sz;

                set => sz = value;
            }

            /// <summary>
            /// Writes each field whose value differs from its default (null, 0 or false), in field
            /// order 1 to 17. The guards here match the ones in CalculateSize term for term, so the
            /// size computed there describes exactly these bytes. sizeCacheId is passed on to
            /// nested WriteMessage calls, so each element is written under the same id it was sized
            /// with.
            /// </summary>
            public void Serialize(identifier1080 writer, object sizeCacheId) {
                if (identifier711 != null) {
                    writer.WriteTag(1, identifier1058.LengthDelimited);
                    writer.WriteString(identifier711);
                }

                if (identifier712 != null) {
                    writer.WriteTag(2, identifier1058.LengthDelimited);
                    writer.WriteString(identifier712);
                }

                // Unsigned varint fields 3 to 5 are left out when they are zero, so the reader
                // keeps whatever value it already held for them.
                if (identifier713 != 0) {
                    writer.WriteTag(3, identifier1058.Varint);
                    writer.WriteUInt32(identifier713);
                }

                if (identifier714 != 0) {
                    writer.WriteTag(4, identifier1058.Varint);
                    writer.WriteUInt32(identifier714);
                }

                if (identifier715 != 0) {
                    writer.WriteTag(5, identifier1058.Varint);
                    writer.WriteUInt32(identifier715);
                }

                // The bool is written only when true. Decoding input that lacks field 6 leaves the
                // current value unchanged.
                if (identifier716 != false) {
                    writer.WriteTag(6, identifier1058.Varint);
                    writer.WriteBool(identifier716);
                }

                // The null check is the only guard on the bytes. An empty array is written as tag
                // 7 followed by a zero length, while a null array writes nothing.
                if (identifier717 != null) {
                    writer.WriteTag(7, identifier1058.LengthDelimited);
                    writer.WriteBytes(identifier717);
                }

                // Each non-null element is written as its own field 8 entry. Null elements are
                // dropped without notice, so a three-item list with one null writes two entries
                // and reads back as two.
                if (identifier718 != null && identifier718.Count > 0) {
                    foreach (identifier115.identifier187 element in identifier718) {
                        if (element != null) {
                            writer.WriteTag(8, identifier1058.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }

                if (identifier719 != null) {
                    writer.WriteTag(9, identifier1058.LengthDelimited);
                    writer.WriteString(identifier719);
                }

                if (identifier720 != null) {
                    writer.WriteTag(10, identifier1058.LengthDelimited);
                    writer.WriteString(identifier720);
                }

                if (identifier721 != null) {
                    writer.WriteTag(11, identifier1058.LengthDelimited);
                    writer.WriteString(identifier721);
                }

                if (identifier722 != null) {
                    writer.WriteTag(12, identifier1058.LengthDelimited);
                    writer.WriteString(identifier722);
                }

                // Strings are written one tag per element, not packed into a single entry. With
                // ["a", null, "b"], two field 13 entries are written, and the null element is lost
                // after a round trip.
                if (identifier723 != null && identifier723.Count > 0) {
                    foreach (string element in identifier723) {
                        if (element != null) {
                            writer.WriteTag(13, identifier1058.LengthDelimited);
                            writer.WriteString(element);
                        }
                    }
                }

                // Only a nonzero value produces output, which matches the zero check in
                // CalculateSize for field 14.
                if (identifier724 != 0) {
                    writer.WriteTag(14, identifier1058.Varint);
                    writer.WriteUInt32(identifier724);
                }

                if (identifier725 != null) {
                    writer.WriteTag(15, identifier1058.LengthDelimited);
                    writer.WriteString(identifier725);
                }

                if (identifier726 != null) {
                    writer.WriteTag(16, identifier1058.LengthDelimited);
                    writer.WriteString(identifier726);
                }

                if (identifier727 != null) {
                    writer.WriteTag(17, identifier1058.LengthDelimited);
                    writer.WriteString(identifier727);
                }
            }

            /// <summary>
            /// Reads headers until ReadHeader returns false. Each known field number accepts a
            /// single wire type, and a mismatch throws identifier1074 with the field number and a
            /// label. Other numbers go to reader.Skip. Existing values are not cleared first, so
            /// fields absent from the input keep their prior values, and the lists grow on top of
            /// any existing contents.
            /// </summary>
            public void Deserialize(identifier1078 reader) {
                int fieldNumber;
                identifier1058 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                        case 1:
                            if (wireType == identifier1058.LengthDelimited) {
                                // If field 1 occurs more than once, the last occurrence wins,
                                // because each read overwrites the previous value. The same holds
                                // for every non-repeated case below.
                                identifier711 = reader.ReadString();
                            } else {
                                throw new identifier1073.identifier1074(1, "InstanceId");
                            }
                            break;
                        case 2:
                            if (wireType == identifier1058.LengthDelimited) {
                                identifier712 = reader.ReadString();
                            } else {
                                throw new identifier1073.identifier1074(2, "JoinedClusterName");
                            }
                            break;
                        case 3:
                            if (wireType == identifier1058.Varint) {
                                // Reading a varint into a uint keeps the full unsigned range. The
                                // label in the throw only names the field in the error; it is not
                                // used for matching.
                                identifier713 = reader.ReadUInt32();
                            } else {
                                throw new identifier1073.identifier1074(3, "MaxPlayersPerRoom");
                            }
                            break;
                        case 4:
                            if (wireType == identifier1058.Varint) {
                                identifier714 = reader.ReadUInt32();
                            } else {
                                throw new identifier1073.identifier1074(4, "MaxCPUWatchTime");
                            }
                            break;
                        case 5:
                            if (wireType == identifier1058.Varint) {
                                identifier715 = reader.ReadUInt32();
                            } else {
                                throw new identifier1073.identifier1074(5, "MaxRoomMB");
                            }
                            break;
                        case 6:
                            if (wireType == identifier1058.Varint) {
                                identifier716 = reader.ReadBool();
                            } else {
                                throw new identifier1073.identifier1074(6, "CodescanGameCode");
                            }
                            break;
                        case 7:
                            if (wireType == identifier1058.LengthDelimited) {
                                identifier717 = reader.ReadBytes();
                            } else {
                                throw new identifier1073.identifier1074(7, "EncryptionKey");
                            }
                            break;
                        // Each field 8 entry decodes into a freshly constructed identifier187,
                        // which is handed to reader.ReadMessage. The returned message is appended,
                        // so entries keep their order on the wire.
                        case 8:
                            if (wireType == identifier1058.LengthDelimited) {
                                // The list is created lazily. If no field 8 arrives and nothing
                                // was assigned earlier, the list stays null.
                                if (identifier718 == null) {
                                    identifier718 = new System.Collections.Generic.List<identifier115.identifier187>();
                                }
                                identifier718.Add(reader.ReadMessage<identifier115.identifier187>(new identifier115.identifier187()));
                            } else {
                                throw new identifier1073.identifier1074(8, "ValidEndpoints");
                            }
                            break;
                        case 9:
                            if (wireType == identifier1058.LengthDelimited) {
                                identifier719 = reader.ReadString();
                            } else {
                                throw new identifier1073.identifier1074(9, "DevelopmentServerRequiredVersion");
                            }
                            break;
                        case 10:
                            if (wireType == identifier1058.LengthDelimited) {
                                identifier720 = reader.ReadString();
                            } else {
                                throw new identifier1073.identifier1074(10, "DevelopmentServerLatestVersion");
                            }
                            break;
                        case 11:
                            if (wireType == identifier1058.LengthDelimited) {
                                identifier721 = reader.ReadString();
                            } else {
                                throw new identifier1073.identifier1074(11, "DevelopmentServerDownloadUrl");
                            }
                            break;
                        case 12:
                            if (wireType == identifier1058.LengthDelimited) {
                                identifier722 = reader.ReadString();
                            } else {
                                throw new identifier1073.identifier1074(12, "DevelopmentServerReleaseNotes");
                            }
                            break;
                        // Every field 13 entry appends one string. An instance that is decoded
                        // twice ends up holding both sets of entries.
                        case 13:
                            if (wireType == identifier1058.LengthDelimited) {
                                if (identifier723 == null) {
                                    identifier723 = new System.Collections.Generic.List<string>();
                                }
                                identifier723.Add(reader.ReadString());
                            } else {
                                throw new identifier1073.identifier1074(13, "APIEndpoints");
                            }
                            break;
                        case 14:
                            if (wireType == identifier1058.Varint) {
                                // A wire type other than Varint throws rather than being skipped,
                                // so an unexpected encoding of a known field stops the whole
                                // decode.
                                identifier724 = reader.ReadUInt32();
                            } else {
                                throw new identifier1073.identifier1074(14, "MaxRoomCloseAPIRequests");
                            }
                            break;
                        case 15:
                            if (wireType == identifier1058.LengthDelimited) {
                                identifier725 = reader.ReadString();
                            } else {
                                throw new identifier1073.identifier1074(15, "ApiServerName");
                            }
                            break;
                        case 16:
                            if (wireType == identifier1058.LengthDelimited) {
                                identifier726 = reader.ReadString();
                            } else {
                                throw new identifier1073.identifier1074(16, "ApiServerVersion");
                            }
                            break;
                        case 17:
                            if (wireType == identifier1058.LengthDelimited) {
                                identifier727 = reader.ReadString();
                            } else {
                                throw new identifier1073.identifier1074(17, "ActivityLog");
                            }
                            break;
                        // Any field number that has no case, for example 18, is consumed by
                        // reader.Skip according to its wire type and then discarded, and the loop
                        // continues.
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            /// <summary>
            /// Holds the id from the last completed size computation. The two values are compared
            /// by reference. Because this starts as null, passing null before any other id returns
            /// the initial 0 without computing.
            /// </summary>
            private object cachedSizeId = null;

            /// <summary>
            /// The size computed for cachedSizeId. It is meaningful only while that id is the one
            /// being passed.
            /// </summary>
            private int cachedSize = 0;

            /// <summary>
            /// Adds, for each field Serialize would write, the tag size plus the size of the value.
            /// If the same id object as the previous call is passed, it returns the stored result
            /// without rechecking the fields, so a change made after sizing shows up only when a
            /// different id is passed.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                // This uses reference equality on object. Two distinct id objects never hit the
                // cache, even if they compare equal by value.
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }

                int size = 0;
                if (identifier711 != null) {
                    // Under protobuf encoding, field 1 with wire type LengthDelimited has tag byte
                    // (1 << 3) | 2 = 10, which is one byte. The string term also covers the length
                    // prefix and the UTF-8 bytes.
                    size += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier711);
                }
                if (identifier712 != null) {
                    size += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier712);
                }
                if (identifier713 != 0) {
                    size += identifier1079.GetTagSize(3) + identifier1079.GetUInt32Size(identifier713);
                }
                if (identifier714 != 0) {
                    size += identifier1079.GetTagSize(4) + identifier1079.GetUInt32Size(identifier714);
                }
                if (identifier715 != 0) {
                    size += identifier1079.GetTagSize(5) + identifier1079.GetUInt32Size(identifier715);
                }
                if (identifier716 != false) {
                    size += identifier1079.GetTagSize(6) + identifier1079.GetBoolSize(identifier716);
                }
                if (identifier717 != null) {
                    size += identifier1079.GetTagSize(7) + identifier1079.GetBytesSize(identifier717);
                }
                // Nested sizes are requested with the same sizeCacheId. This matches the id
                // Serialize later gives to WriteMessage for these elements.
                if (identifier718 != null && identifier718.Count > 0) {
                    foreach (identifier115.identifier187 element in identifier718) {
                        if (element != null) {
                            size += identifier1079.GetTagSize(8) + identifier1079.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }
                if (identifier719 != null) {
                    size += identifier1079.GetTagSize(9) + identifier1079.GetStringSize(identifier719);
                }
                if (identifier720 != null) {
                    size += identifier1079.GetTagSize(10) + identifier1079.GetStringSize(identifier720);
                }
                if (identifier721 != null) {
                    size += identifier1079.GetTagSize(11) + identifier1079.GetStringSize(identifier721);
                }
                if (identifier722 != null) {
                    size += identifier1079.GetTagSize(12) + identifier1079.GetStringSize(identifier722);
                }
                // A null element adds nothing here and is also skipped in Serialize, so the two
                // counts agree. For ["x", null], only one tag-13 term is added.
                if (identifier723 != null && identifier723.Count > 0) {
                    foreach (string element in identifier723) {
                        if (element != null) {
                            size += identifier1079.GetTagSize(13) + identifier1079.GetStringSize(element);
                        }
                    }
                }
                if (identifier724 != 0) {
                    size += identifier1079.GetTagSize(14) + identifier1079.GetUInt32Size(identifier724);
                }
                if (identifier725 != null) {
                    size += identifier1079.GetTagSize(15) + identifier1079.GetStringSize(identifier725);
                }
                if (identifier726 != null) {
                    size += identifier1079.GetTagSize(16) + identifier1079.GetStringSize(identifier726);
                }
                // Field 17 contributes a two-byte tag whenever it is non-null, because its number
                // is above 15.
                if (identifier727 != null) {
                    size += identifier1079.GetTagSize(17) + identifier1079.GetStringSize(identifier727);
                }
                // The id and size are stored only after the full sum is done. If any step throws,
                // the previous cache stays in place.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// A message with the same write, read and size pattern. Its field numbers run from 2 to 9
        /// and from 11 to 19. Numbers 1 and 10 have no case, so input fields with those numbers are
        /// skipped on read.
        /// </summary>
        public class identifier729 : identifier1054 {
            private string serverId;

            /// <summary>
            /// The int fields use signed varints. In protobuf's encoding, a negative int32 such as
            /// -1 is sign-extended to 64 bits and takes ten bytes, while 0 is not written at all.
            /// </summary>
            private int appDomains;

            private int serverTypes;

            private int machineCpu;

            private int processCpu;

            private int memoryUsage;

            private int availableMemory;

            private int freeMemory;

            /// <summary>
            /// Both lists start null and are created only by Deserialize or by assignment.
            /// Serialize and CalculateSize accept null, empty or partly null lists.
            /// </summary>
            private System.Collections.Generic.List<identifier115.identifier747> runningRooms;

            private System.Collections.Generic.List<identifier115.identifier753> usedResources;

            /// <summary>
            /// These unsigned counters are written as varints only when nonzero. In protobuf's
            /// encoding, 127 fits in one byte and 128 needs two.
            /// </summary>
            private uint apiRequests;

            private uint apiRequestsError;

            private uint apiRequestsFailed;

            private uint apiRequestsExecuting;

            private uint apiRequestsQueued;

            private uint apiRequestsTime;

            /// <summary>
            /// Written with WriteInt64 as a varint when nonzero. A negative value takes ten bytes
            /// under protobuf encoding.
            /// </summary>
            private long serverUnixTimeUtc;

            public string identifier730 {
                get => serverId;

                set => serverId = value;
            }
            public int identifier731 {
                get => appDomains;

                set => appDomains = value;
            }
            public int identifier732 {
                get => serverTypes;

                set => serverTypes = value;
            }
            public int identifier733 {
                get => machineCpu;

                set => machineCpu = value;
            }
            public int identifier734 {
                get => processCpu;

                set => processCpu = value;
            }
            public int identifier735 {
                get => memoryUsage;

                set => memoryUsage = value;
            }
            public int identifier736 {
                get => availableMemory;

                set => availableMemory = value;
            }
            public int identifier737 {
                get => freeMemory;

                set => freeMemory = value;
            }
            public System.Collections.Generic.List<identifier115.identifier747> identifier738 {
                get => runningRooms;

                set => runningRooms = value;
            }
            public System.Collections.Generic.List<identifier115.identifier753> identifier739 {
                get => usedResources;

                set => usedResources = value;
            }
            public uint identifier740 {
                get => apiRequests;

                set => apiRequests = value;
            }
            public uint identifier741 {
                get => apiRequestsError;

                set => apiRequestsError = value;
            }
            public uint identifier742 {
                get => apiRequestsFailed;

                set => apiRequestsFailed = value;
            }
            public uint identifier743 {
                get => apiRequestsExecuting;

                set => apiRequestsExecuting = value;
            }
            public uint identifier744 {
                get => apiRequestsQueued;

                set => apiRequestsQueued = value;
            }
            public uint identifier745 {
                get => apiRequestsTime;

                set => apiRequestsTime = value;
            }
            public long identifier746 {
                get => serverUnixTimeUtc;

                set => serverUnixTimeUtc = value;
            }

            /// <summary>
            /// Writes fields in numeric order starting at 2. CalculateSize applies the same guards
            /// in the same order, which keeps the computed size equal to the bytes produced here.
            /// </summary>
            public void Serialize(identifier1080 writer, object sizeCacheId) {
                if (identifier730 != null) {
                    writer.WriteTag(2, identifier1058.LengthDelimited);
                    writer.WriteString(identifier730);
                }

                // Each int field is compared with 0 only. Negative values pass the guard and are
                // written with WriteInt32.
                if (identifier731 != 0) {
                    writer.WriteTag(3, identifier1058.Varint);
                    writer.WriteInt32(identifier731);
                }

                if (identifier732 != 0) {
                    writer.WriteTag(4, identifier1058.Varint);
                    writer.WriteInt32(identifier732);
                }

                if (identifier733 != 0) {
                    writer.WriteTag(5, identifier1058.Varint);
                    writer.WriteInt32(identifier733);
                }

                if (identifier734 != 0) {
                    writer.WriteTag(6, identifier1058.Varint);
                    writer.WriteInt32(identifier734);
                }

                if (identifier735 != 0) {
                    writer.WriteTag(7, identifier1058.Varint);
                    writer.WriteInt32(identifier735);
                }

                if (identifier736 != 0) {
                    writer.WriteTag(8, identifier1058.Varint);
                    writer.WriteInt32(identifier736);
                }

                if (identifier737 != 0) {
                    writer.WriteTag(9, identifier1058.Varint);
                    writer.WriteInt32(identifier737);
                }

                // Each non-null identifier747 becomes its own field 11 entry. Field 12 follows the
                // same pattern with identifier753.
                if (identifier738 != null && identifier738.Count > 0) {
                    foreach (identifier115.identifier747 element in identifier738) {
                        if (element != null) {
                            writer.WriteTag(11, identifier1058.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }

                if (identifier739 != null && identifier739.Count > 0) {
                    foreach (identifier115.identifier753 element in identifier739) {
                        if (element != null) {
                            writer.WriteTag(12, identifier1058.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }

                if (identifier740 != 0) {
                    writer.WriteTag(13, identifier1058.Varint);
                    writer.WriteUInt32(identifier740);
                }

                if (identifier741 != 0) {
                    writer.WriteTag(14, identifier1058.Varint);
                    writer.WriteUInt32(identifier741);
                }

                if (identifier742 != 0) {
                    writer.WriteTag(15, identifier1058.Varint);
                    writer.WriteUInt32(identifier742);
                }

                if (identifier743 != 0) {
                    writer.WriteTag(16, identifier1058.Varint);
                    writer.WriteUInt32(identifier743);
                }

                if (identifier744 != 0) {
                    writer.WriteTag(17, identifier1058.Varint);
                    writer.WriteUInt32(identifier744);
                }

                if (identifier745 != 0) {
                    writer.WriteTag(18, identifier1058.Varint);
                    writer.WriteUInt32(identifier745);
                }

                // The long is compared with 0, so a zero value is omitted just like the int
                // fields.
                if (identifier746 != 0) {
                    writer.WriteTag(19, identifier1058.Varint);
                    writer.WriteInt64(identifier746);
                }
            }

            /// <summary>
            /// Decoding follows the same loop as in identifier710. Fields are matched by number, a
            /// wrong wire type on a known number throws, and prior state is kept, with lists
            /// appended to.
            /// </summary>
            public void Deserialize(identifier1078 reader) {
                int fieldNumber;
                identifier1058 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                        case 2:
                            if (wireType == identifier1058.LengthDelimited) {
                                identifier730 = reader.ReadString();
                            } else {
                                throw new identifier1073.identifier1074(2, "ServerId");
                            }
                            break;
                        case 3:
                            if (wireType == identifier1058.Varint) {
                                identifier731 = reader.ReadInt32();
                            } else {
                                throw new identifier1073.identifier1074(3, "AppDomains");
                            }
                            break;
                        case 4:
                            if (wireType == identifier1058.Varint) {
                                identifier732 = reader.ReadInt32();
                            } else {
                                throw new identifier1073.identifier1074(4, "ServerTypes");
                            }
                            break;
                        case 5:
                            if (wireType == identifier1058.Varint) {
                                identifier733 = reader.ReadInt32();
                            } else {
                                throw new identifier1073.identifier1074(5, "MachineCPU");
                            }
                            break;
                        case 6:
                            if (wireType == identifier1058.Varint) {
                                identifier734 = reader.ReadInt32();
                            } else {
                                throw new identifier1073.identifier1074(6, "ProcessCPU");
                            }
                            break;
                        case 7:
                            if (wireType == identifier1058.Varint) {
                                identifier735 = reader.ReadInt32();
                            } else {
                                throw new identifier1073.identifier1074(7, "MemoryUsage");
                            }
                            break;
                        case 8:
                            if (wireType == identifier1058.Varint) {
                                identifier736 = reader.ReadInt32();
                            } else {
                                throw new identifier1073.identifier1074(8, "AvaliableMemory");
                            }
                            break;
                        case 9:
                            if (wireType == identifier1058.Varint) {
                                identifier737 = reader.ReadInt32();
                            } else {
                                throw new identifier1073.identifier1074(9, "FreeMemory");
                            }
                            break;
                        // Each field 11 entry builds a new identifier747 for ReadMessage and
                        // appends the result. Entries keep their wire order, including repeated
                        // entries from separate chunks of input.
                        case 11:
                            if (wireType == identifier1058.LengthDelimited) {
                                if (identifier738 == null) {
                                    identifier738 = new System.Collections.Generic.List<identifier115.identifier747>();
                                }
                                identifier738.Add(reader.ReadMessage<identifier115.identifier747>(new identifier115.identifier747()));
                            } else {
                                throw new identifier1073.identifier1074(11, "RunningRooms");
                            }
                            break;
                        case 12:
                            if (wireType == identifier1058.LengthDelimited) {
                                if (identifier739 == null) {
                                    identifier739 = new System.Collections.Generic.List<identifier115.identifier753>();
                                }
                                identifier739.Add(reader.ReadMessage<identifier115.identifier753>(new identifier115.identifier753()));
                            } else {
                                throw new identifier1073.identifier1074(12, "UsedResources");
                            }
                            break;
                        case 13:
                            if (wireType == identifier1058.Varint) {
                                identifier740 = reader.ReadUInt32();
                            } else {
                                throw new identifier1073.identifier1074(13, "APIRequests");
                            }
                            break;
                        case 14:
                            if (wireType == identifier1058.Varint) {
                                identifier741 = reader.ReadUInt32();
                            } else {
                                throw new identifier1073.identifier1074(14, "APIRequestsError");
                            }
                            break;
                        case 15:
                            if (wireType == identifier1058.Varint) {
                                identifier742 = reader.ReadUInt32();
                            } else {
                                throw new identifier1073.identifier1074(15, "APIRequestsFailed");
                            }
                            break;
                        case 16:
                            if (wireType == identifier1058.Varint) {
                                identifier743 = reader.ReadUInt32();
                            } else {
                                throw new identifier1073.identifier1074(16, "APIRequestsExecuting");
                            }
                            break;
                        case 17:
                            if (wireType == identifier1058.Varint) {
                                identifier744 = reader.ReadUInt32();
                            } else {
                                throw new identifier1073.identifier1074(17, "APIRequestsQueued");
                            }
                            break;
                        case 18:
                            if (wireType == identifier1058.Varint) {
                                identifier745 = reader.ReadUInt32();
                            } else {
                                throw new identifier1073.identifier1074(18, "APIRequestsTime");
                            }
                            break;
                        case 19:
                            if (wireType == identifier1058.Varint) {
                                identifier746 = reader.ReadInt64();
                            } else {
                                throw new identifier1073.identifier1074(19, "ServerUnixTimeUtc");
                            }
                            break;
                        // Numbers 1 and 10, as well as any number above 19, end up here and are
                        // discarded after reader.Skip.
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            /// <summary>
            /// Each instance keeps its own cache. Nested messages are sized under the same id,
            /// which is passed into GetMessageSize.
            /// </summary>
            private object cachedSizeId = null;

            private int cachedSize = 0;

            /// <summary>
            /// Sums the tag and value sizes under the same guards Serialize uses. A repeated id
            /// returns the stored size even if fields changed in between.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }

                int size = 0;
                if (identifier730 != null) {
                    size += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier730);
                }
                // In protobuf's encoding, field 3 has tag byte 3 << 3 = 24, one byte. A value of
                // 300 takes two varint bytes, so this field adds 3, while -1 would add 1 + 10 =
                // 11.
                if (identifier731 != 0) {
                    size += identifier1079.GetTagSize(3) + identifier1079.GetInt32Size(identifier731);
                }
                if (identifier732 != 0) {
                    size += identifier1079.GetTagSize(4) + identifier1079.GetInt32Size(identifier732);
                }
                if (identifier733 != 0) {
                    size += identifier1079.GetTagSize(5) + identifier1079.GetInt32Size(identifier733);
                }
                if (identifier734 != 0) {
                    size += identifier1079.GetTagSize(6) + identifier1079.GetInt32Size(identifier734);
                }
                if (identifier735 != 0) {
                    size += identifier1079.GetTagSize(7) + identifier1079.GetInt32Size(identifier735);
                }
                if (identifier736 != 0) {
                    size += identifier1079.GetTagSize(8) + identifier1079.GetInt32Size(identifier736);
                }
                if (identifier737 != 0) {
                    size += identifier1079.GetTagSize(9) + identifier1079.GetInt32Size(identifier737);
                }
                if (identifier738 != null && identifier738.Count > 0) {
                    foreach (identifier115.identifier747 element in identifier738) {
                        if (element != null) {
                            size += identifier1079.GetTagSize(11) + identifier1079.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }
                if (identifier739 != null && identifier739.Count > 0) {
                    foreach (identifier115.identifier753 element in identifier739) {
                        if (element != null) {
                            size += identifier1079.GetTagSize(12) + identifier1079.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }
                if (identifier740 != 0) {
                    size += identifier1079.GetTagSize(13) + identifier1079.GetUInt32Size(identifier740);
                }
                if (identifier741 != 0) {
                    size += identifier1079.GetTagSize(14) + identifier1079.GetUInt32Size(identifier741);
                }
                if (identifier742 != 0) {
                    size += identifier1079.GetTagSize(15) + identifier1079.GetUInt32Size(identifier742);
                }
                if (identifier743 != 0) {
                    size += identifier1079.GetTagSize(16) + identifier1079.GetUInt32Size(identifier743);
                }
                if (identifier744 != 0) {
                    size += identifier1079.GetTagSize(17) + identifier1079.GetUInt32Size(identifier744);
                }
                if (identifier745 != 0) {
                    size += identifier1079.GetTagSize(18) + identifier1079.GetUInt32Size(identifier745);
                }
                // The signed 64-bit field uses GetInt64Size, matching the WriteInt64 call in
                // Serialize.
                if (identifier746 != 0) {
                    size += identifier1079.GetTagSize(19) + identifier1079.GetInt64Size(identifier746);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        public partial class identifier747 : identifier1054 {
            /// <summary>
            /// Each of the five values has a get/set property that reads and writes it directly.
            /// </summary>
            private string tr;

            private int ts;

            /// <summary>
            /// The three lists start null, and nothing here creates them, so code reading the
            /// properties must handle null.
            /// </summary>
            private System.Collections.Generic.List<identifier115.identifier127> tt;

            private System.Collections.Generic.List<uint> tu;

            private System.Collections.Generic.List<string> tv;

            public string identifier748 {
                get => tr;

                set => tr = value;
            }
            public int identifier749 {
                get => ts;

                set => ts = value;
            }
            public System.Collections.Generic.List<identifier115.identifier127> identifier750 {
                get => tt;

                set => tt = value;
            }
            public System.Collections.Generic.List<uint> identifier751 {
                get => tu;

                set => tu = value;
            }
            public System.Collections.Generic.List<string> identifier752 {
                get => tv;

                set => tv = value;
            }
        }

        /// <summary>
        /// A base class for a request/reply call. A subclass supplies Convert, and the public
        /// fields below are copied into each request when Call or CallAsync runs.
        /// </summary>
        public abstract class identifier728<T> {
            /// <summary>
            /// Both Call and CallAsync dereference this field without a null check, so it must be
            /// set before either is used.
            /// </summary>
            public identifier115 Channel;

            /// <summary>
            /// Set only by CallAsync and read only by success. It is private, so the stored
            /// callback cannot be swapped while a call is outstanding.
            /// </summary>
            private Callback<T> onSuccess;

            /// <summary>
            /// These request fields are read at the moment a request is built. Changing them
            /// between two Call invocations changes what the next request carries.
            /// </summary>
            public string ClusterAccessKey;

            public bool IsDevelopmentServer;

            /// <summary>
            /// The list object itself is placed in the request's identifier698.
            /// </summary>
            public System.Collections.Generic.List<int> Ports;

            public string MachineName;

            public string Version;

            public string MachineId;

            public string os;

            public string cpu;

            public uint cpuCores;

            public uint cpuLogicalCores;

            public uint cpuAddressWidth;

            public uint cpuMaxClockSpeed;

            public uint ramMegabytes;

            public uint ramSpeed;

            /// <summary>
            /// Becomes true at the first CallAsync, and no code in this class sets it back to
            /// false. A second CallAsync on the same instance therefore throws, even after the
            /// first one has finished. Call neither reads nor sets this flag.
            /// </summary>
            private bool inUse = false;

            /// <summary>
            /// Turns the decoded identifier710 reply into T. Both the synchronous path and the
            /// success callback go through this method.
            /// </summary>
            public abstract T Convert(identifier115.identifier710 output);

            /// <summary>
            /// Builds the request from the current field values, passes it with 504 to
            /// Channel.Call, and returns Convert applied to the reply. It can be invoked any number
            /// of times, independently of inUse.
            /// </summary>
            public T Call() {
                return Convert(Channel.Call<identifier115.identifier695, identifier115.identifier710, PlayerIOError>(504, new identifier115.identifier695() { identifier696 = ClusterAccessKey, identifier697 = IsDevelopmentServer, identifier698 = Ports, identifier699 = MachineName, identifier700 = Version, identifier701 = MachineId, identifier702 = os, identifier703 = cpu, identifier704 = cpuCores, identifier705 = cpuLogicalCores, identifier706 = cpuAddressWidth, identifier707 = cpuMaxClockSpeed, identifier708 = ramMegabytes, identifier709 = ramSpeed })); 
            }

            /// <summary>
            /// The asynchronous form of Call. The success callback is stored for success to use.
            /// onError is handed directly to Channel.Call and does not go through this class.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                // The flag is set before the request is sent. If Channel.Call throws, the instance
                // still counts as in use and cannot start another asynchronous call.
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    // Passes success rather than onSuccess, so the reply is converted to T before
                    // the caller's callback sees it.
                    Channel.Call<identifier115.identifier695, identifier115.identifier710, PlayerIOError>(504, new identifier115.identifier695() { identifier696 = ClusterAccessKey, identifier697 = IsDevelopmentServer, identifier698 = Ports, identifier699 = MachineName, identifier700 = Version, identifier701 = MachineId, identifier702 = os, identifier703 = cpu, identifier704 = cpuCores, identifier705 = cpuLogicalCores, identifier706 = cpuAddressWidth, identifier707 = cpuMaxClockSpeed, identifier708 = ramMegabytes, identifier709 = ramSpeed }, new Callback<identifier115.identifier710>(success), onError);
                } else {
                    // A generic exception is raised when CallAsync is started a second time on the
                    // same instance.
                    throw new System.Exception("Caller already in use");
                }
            }

            /// <summary>
            /// Convert runs even when onSuccess is null. In that case the converted result is
            /// discarded. If Convert throws, onSuccess is not invoked.
            /// </summary>
            private void success(identifier115.identifier710 output) {
                T result = Convert(output);
                if (onSuccess != null) {
                    onSuccess(result);
                }
            }
        }
    }
}
