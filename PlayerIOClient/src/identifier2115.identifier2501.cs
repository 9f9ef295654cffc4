/*
 * Encodes and decodes a message whose only field, number 1, repeats identifier503 messages, and
 * computes its encoded length. Nested entries receive the caller's sizeCacheId in both Serialize
 * and CalculateSize.
 */
using PlayerIOClient;

namespace PlayerIOClient.Internal {
	public abstract partial class identifier115 {
		public partial class identifier501 : identifier1054 {
			public System.Collections.Generic.List<identifier503> identifier502 {
				get { return this.userAchievements; }
				set { this.userAchievements = value; }
			}
			private System.Collections.Generic.List<identifier503> userAchievements;
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if (identifier502 != null && identifier502.Count > 0) {
					foreach (identifier503 item in identifier502) {
						// Null items are dropped, so the decoded list can be shorter than the one
						// written.
						if (item != null) {
							writer.WriteTag(1, PlayerIOClient.Internal.identifier1058.LengthDelimited);
							writer.WriteMessage(item, sizeCacheId);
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
							if (identifier502 == null) identifier502 = new System.Collections.Generic.List<identifier503>();
							// Each field-1 record decodes into a fresh identifier503, which is
							// appended to a list created on first use.
							identifier502.Add(reader.ReadMessage<identifier503>(new identifier503()));
						} else throw new PlayerIOClient.Internal.identifier1073.identifier1074(1, "UserAchievements");
						break;
					}
					default: reader.Skip(field, wireType); break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				// Returns the stored total for the same sizeCacheId object.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if (identifier502 != null && identifier502.Count > 0) {
					foreach (identifier503 item in identifier502) {
						// Each item costs 1 tag byte plus its GetMessageSize, so three items add 3
						// tag bytes.
						if (item != null) size += 1 + identifier1079.GetMessageSize(item, sizeCacheId);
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
