/*
 * Encodes and decodes a message whose only field, number 1, is a repeated list of strings, and
 * computes its encoded length with a cache keyed on sizeCacheId.
 */
using PlayerIOClient;

namespace PlayerIOClient.Internal {
	public abstract partial class identifier115 {
		public partial class identifier479 : identifier1054 {
			public System.Collections.Generic.List<string> identifier480 {
				get { return this.requestIds; }
				set { this.requestIds = value; }
			}
			private System.Collections.Generic.List<string> requestIds;
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if (identifier480 != null && identifier480.Count > 0) {
					foreach (string requestId in identifier480) {
						// Null entries are skipped, so they are lost on a round trip.
						if (requestId != null) {
							writer.WriteTag(1, PlayerIOClient.Internal.identifier1058.LengthDelimited);
							writer.WriteString(requestId);
						}
					}
				}
			}
			public void Deserialize(identifier1078 reader) {
				int field;
				identifier1058 wireType;
				while (reader.ReadHeader(out field, out wireType)) {
					switch (field) {
					case 1: {
						if (wireType == PlayerIOClient.Internal.identifier1058.LengthDelimited) {
							// The list is created on first use, and each field-1 record appends
							// one string in wire order.
							if (identifier480 == null) identifier480 = new System.Collections.Generic.List<string>();
							identifier480.Add(reader.ReadString());
						} else throw new PlayerIOClient.Internal.identifier1073.identifier1074(1, "RequestIds");
						break;
					}
					default: reader.Skip(field, wireType); break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				// Passing the same sizeCacheId object returns the stored total without recounting
				// the list.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if (identifier480 != null && identifier480.Count > 0) {
					foreach (string requestId in identifier480) {
						// Each entry costs one tag byte plus its GetStringSize, so three ids add
						// three tag bytes to their string sizes.
						if (requestId != null) size += 1 + identifier1079.GetStringSize(requestId);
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
