/*
 * Holds a version string as field 1 and repeated identifier490 messages as field 2, the reply that
 * identifier498 receives from call 271. Serialize writes the fields that are set, Deserialize
 * appends decoded entries, and CalculateSize adds one tag byte plus the payload size for each
 * field, caching the total per sizeCacheId.
 */
using PlayerIOClient;

namespace PlayerIOClient.Internal {
	public abstract partial class identifier115 {
		public partial class identifier487 : identifier1054 {
			public string identifier488 {
				get { return this.version; }
				set { this.version = value; }
			}
			private string version;
			public System.Collections.Generic.List<identifier490> identifier489 {
				get { return this.achievements; }
				set { this.achievements = value; }
			}
			private System.Collections.Generic.List<identifier490> achievements;
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if (identifier488 != null) {
					writer.WriteTag(1, PlayerIOClient.Internal.identifier1058.LengthDelimited);
					writer.WriteString(identifier488);
				}
				if (identifier489 != null && identifier489.Count > 0) {
					// Each non-null achievement is written as its own field-2 record, and null
					// ones are dropped.
					foreach (identifier490 achievement in identifier489) {
						if (achievement != null) {
							writer.WriteTag(2, PlayerIOClient.Internal.identifier1058.LengthDelimited);
							// The shared sizeCacheId lets each nested message reuse a size it
							// cached under the same object.
							writer.WriteMessage(achievement, sizeCacheId);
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
						if (wireType == PlayerIOClient.Internal.identifier1058.LengthDelimited) identifier488 = reader.ReadString();
						else throw new PlayerIOClient.Internal.identifier1073.identifier1074(1, "Version");
						break;
					}
					case 2: {
						if (wireType == PlayerIOClient.Internal.identifier1058.LengthDelimited) {
							// The list is created on the first field-2 record, and later records
							// append in wire order.
							if (identifier489 == null) identifier489 = new System.Collections.Generic.List<identifier490>();
							identifier489.Add(reader.ReadMessage<identifier490>(new identifier490()));
						} else throw new PlayerIOClient.Internal.identifier1073.identifier1074(2, "Achievements");
						break;
					}
					// Unknown field numbers are skipped, not rejected.
					default: reader.Skip(field, wireType); break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				// Returns the stored total when called again with the same sizeCacheId object.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if (identifier488 != null) size += 1 + identifier1079.GetStringSize(identifier488);
				if (identifier489 != null && identifier489.Count > 0) {
					foreach (identifier490 achievement in identifier489) {
						// Each entry costs 1 tag byte plus its GetMessageSize, so two achievements
						// add 2 tag bytes.
						if (achievement != null) size += 1 + identifier1079.GetMessageSize(achievement, sizeCacheId);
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
