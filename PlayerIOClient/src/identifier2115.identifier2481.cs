/*
 * Carries a list of identifier472 messages as repeated field 1 and a bool as field 2, with
 * matching Serialize, Deserialize and CalculateSize. identifier484 receives this message as the
 * reply to call 247 and passes it to Convert.
 */
using PlayerIOClient;

namespace PlayerIOClient.Internal {
	public abstract partial class identifier115 {
		public partial class identifier481 : identifier1054 {
			public System.Collections.Generic.List<identifier472> identifier482 {
				get { return this.requests; }
				set { this.requests = value; }
			}
			private System.Collections.Generic.List<identifier472> requests;
			public bool identifier483 {
				get { return this.moreRequestsWaiting; }
				set { this.moreRequestsWaiting = value; }
			}
			private bool moreRequestsWaiting;
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if (identifier482 != null && identifier482.Count > 0) {
					foreach (identifier472 request in identifier482) {
						// Null entries in the list are not written.
						if (request != null) {
							writer.WriteTag(1, PlayerIOClient.Internal.identifier1058.LengthDelimited);
							writer.WriteMessage(request, sizeCacheId);
						}
					}
				}
				// Only true is written; a reader that sees no field 2 keeps false, so both values
				// survive a round trip.
				if (identifier483) {
					writer.WriteTag(2, PlayerIOClient.Internal.identifier1058.Varint);
					writer.WriteBool(identifier483);
				}
			}
			public void Deserialize(identifier1078 reader) {
				int field;
				identifier1058 wireType;
				// Unknown field numbers are passed to Skip rather than rejected.
				while (reader.ReadHeader(out field, out wireType)) {
					switch (field) {
					case 1: {
						if (wireType == PlayerIOClient.Internal.identifier1058.LengthDelimited) {
							if (identifier482 == null) identifier482 = new System.Collections.Generic.List<identifier472>();
							// Each field-1 record is decoded into a fresh identifier472 and
							// appended, and the list is created on first use.
							identifier482.Add(reader.ReadMessage<identifier472>(new identifier472()));
						} else throw new PlayerIOClient.Internal.identifier1073.identifier1074(1, "Requests");
						break;
					}
					case 2: {
						if (wireType == PlayerIOClient.Internal.identifier1058.Varint) identifier483 = reader.ReadBool();
						else throw new PlayerIOClient.Internal.identifier1073.identifier1074(2, "MoreRequestsWaiting");
						break;
					}
					default: reader.Skip(field, wireType); break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				// The cached total is reused for the same sizeCacheId object.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if (identifier482 != null && identifier482.Count > 0) {
					foreach (identifier472 request in identifier482) {
						// Nested messages receive the same sizeCacheId and cache their own sizes
						// under it.
						if (request != null) size += 1 + identifier1079.GetMessageSize(request, sizeCacheId);
					}
				}
				if (identifier483) size += 1 + identifier1079.GetBoolSize(identifier483);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			private object cachedSizeId = default(object);
			private int cachedSize = default(int);
		}
	}
}
