/*
 * Encodes and decodes a message whose only field, number 1, is a repeated list of strings, and
 * computes its encoded length with a cache keyed on sizeCacheId.
 */
using PlayerIOClient;

namespace PlayerIOClient.Internal {
	public abstract partial class identifier115 {
		public partial class identifier499 : identifier1054 {
			public System.Collections.Generic.List<string> identifier500 {
				get { return this.userIds; }
				set { this.userIds = value; }
			}
			private System.Collections.Generic.List<string> userIds;
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if (identifier500 != null && identifier500.Count > 0) {
					foreach (string userId in identifier500) {
						// Null entries are skipped, and an empty or null list writes no bytes at
						// all.
						if (userId != null) {
							writer.WriteTag(1, PlayerIOClient.Internal.identifier1058.LengthDelimited);
							writer.WriteString(userId);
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
							// The list is created on the first field-1 record, and decoding
							// appends to it, so strings already in an assigned list are kept.
							if (identifier500 == null) identifier500 = new System.Collections.Generic.List<string>();
							identifier500.Add(reader.ReadString());
						} else throw new PlayerIOClient.Internal.identifier1073.identifier1074(1, "UserIds");
						break;
					}
					// Other field numbers are skipped.
					default: reader.Skip(field, wireType); break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				// Reuses the stored total for the same sizeCacheId object.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if (identifier500 != null && identifier500.Count > 0) {
					foreach (string userId in identifier500) {
						// Each non-null string adds one tag byte plus its GetStringSize, so two
						// strings add 2 tag bytes.
						if (userId != null) size += 1 + identifier1079.GetStringSize(userId);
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
