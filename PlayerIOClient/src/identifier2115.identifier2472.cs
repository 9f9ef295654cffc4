/*
 * Holds a message of three strings, an Int64 and a list of identifier127 messages, sent on the
 * wire as fields 1 to 5. Serialize writes each field that is set, Deserialize reads records back
 * into the same properties, and CalculateSize sums the same fields, remembering its total in
 * cachedSizeId and cachedSize. Nested entries receive the caller's sizeCacheId in both Serialize
 * and CalculateSize.
 */
using PlayerIOClient;

namespace PlayerIOClient.Internal {
	public abstract partial class identifier115 {
		public partial class identifier472 : identifier1054 {
			public string identifier473 {
				get { return this.id; }
				set { this.id = value; }
			}
			private string id;
			public string identifier474 {
				get { return this.type; }
				set { this.type = value; }
			}
			private string type;
			public string identifier475 {
				get { return this.senderUserId; }
				set { this.senderUserId = value; }
			}
			private string senderUserId;
			public System.Int64 identifier476 {
				get { return this.created; }
				set { this.created = value; }
			}
			private System.Int64 created;
			public System.Collections.Generic.List<identifier127> identifier477 {
				get { return this.data; }
				set { this.data = value; }
			}
			private System.Collections.Generic.List<identifier127> data;
			/// <summary>
			/// Null strings, a zero identifier476 and a null or empty list write nothing, so a
			/// reader keeps its defaults for them.
			/// </summary>
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if (identifier473 != null) {
					writer.WriteTag(1, PlayerIOClient.Internal.identifier1058.LengthDelimited);
					writer.WriteString(identifier473);
				}
				if (identifier474 != null) {
					writer.WriteTag(2, PlayerIOClient.Internal.identifier1058.LengthDelimited);
					writer.WriteString(identifier474);
				}
				if (identifier475 != null) {
					writer.WriteTag(3, PlayerIOClient.Internal.identifier1058.LengthDelimited);
					writer.WriteString(identifier475);
				}
				if (identifier476 != 0L) {
					writer.WriteTag(4, PlayerIOClient.Internal.identifier1058.Varint);
					writer.WriteInt64(identifier476);
				}
				if (identifier477 != null && identifier477.Count > 0) {
					// Each non-null entry gets its own field-5 tag, and null entries are dropped,
					// so three entries with one null read back as two.
					foreach (identifier127 entry in identifier477) {
						if (entry != null) {
							writer.WriteTag(5, PlayerIOClient.Internal.identifier1058.LengthDelimited);
							writer.WriteMessage(entry, sizeCacheId);
						}
					}
				}
			}
			public void Deserialize(identifier1078 reader) {
				int field;
				identifier1058 wireType;
				// Loops until ReadHeader returns false. A known field with the wrong wire type
				// throws identifier1074 carrying the field number and name, and unknown fields are
				// skipped.
				while (reader.ReadHeader(out field, out wireType)) {
					switch (field) {
					case 1: {
						if (wireType == PlayerIOClient.Internal.identifier1058.LengthDelimited) identifier473 = reader.ReadString();
						else throw new PlayerIOClient.Internal.identifier1073.identifier1074(1, "Id");
						break;
					}
					case 2: {
						if (wireType == PlayerIOClient.Internal.identifier1058.LengthDelimited) identifier474 = reader.ReadString();
						else throw new PlayerIOClient.Internal.identifier1073.identifier1074(2, "Type");
						break;
					}
					case 3: {
						if (wireType == PlayerIOClient.Internal.identifier1058.LengthDelimited) identifier475 = reader.ReadString();
						else throw new PlayerIOClient.Internal.identifier1073.identifier1074(3, "SenderUserId");
						break;
					}
					case 4: {
						if (wireType == PlayerIOClient.Internal.identifier1058.Varint) identifier476 = reader.ReadInt64();
						else throw new PlayerIOClient.Internal.identifier1073.identifier1074(4, "Created");
						break;
					}
					case 5: {
						if (wireType == PlayerIOClient.Internal.identifier1058.LengthDelimited) {
							// The list is created on first use and then appended to, so entries
							// are added onto any list already assigned before Deserialize.
							if (identifier477 == null) identifier477 = new System.Collections.Generic.List<identifier127>();
							identifier477.Add(reader.ReadMessage<identifier127>(new identifier127()));
						} else throw new PlayerIOClient.Internal.identifier1073.identifier1074(5, "Data");
						break;
					}
					default: reader.Skip(field, wireType); break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				// A repeated call with the same sizeCacheId object returns the stored total, even
				// if properties changed in between.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				// The 1 counts the tag byte, which needs only one byte because field numbers below
				// 16 fit in a single varint byte.
				if (identifier473 != null) size += 1 + identifier1079.GetStringSize(identifier473);
				if (identifier474 != null) size += 1 + identifier1079.GetStringSize(identifier474);
				if (identifier475 != null) size += 1 + identifier1079.GetStringSize(identifier475);
				if (identifier476 != 0L) size += 1 + identifier1079.GetInt64Size(identifier476);
				if (identifier477 != null && identifier477.Count > 0) {
					foreach (identifier127 entry in identifier477) {
						if (entry != null) size += 1 + identifier1079.GetMessageSize(entry, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			private object cachedSizeId = default(object);
			private int cachedSize = default(int);
		}
	}
}
