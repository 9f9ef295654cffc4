/*
 * Encodes and decodes a message with one optional string as field 1 and computes its encoded
 * length; identifier498 builds this message from LastVersion for call 271.
 */
using PlayerIOClient;

namespace PlayerIOClient.Internal {
	public abstract partial class identifier115 {
		public partial class identifier485 : identifier1054 {
			public string identifier486 {
				get { return this.lastVersion; }
				set { this.lastVersion = value; }
			}
			private string lastVersion;
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				// A null value writes nothing, so the decoded object keeps null; an empty string
				// is still written.
				if (identifier486 != null) {
					writer.WriteTag(1, PlayerIOClient.Internal.identifier1058.LengthDelimited);
					writer.WriteString(identifier486);
				}
			}
			public void Deserialize(identifier1078 reader) {
				int field;
				identifier1058 wireType;
				while (reader.ReadHeader(out field, out wireType)) {
					switch (field) {
					case 1: {
						// Any other wire type for field 1 throws identifier1074, and other field
						// numbers are skipped.
						if (wireType == PlayerIOClient.Internal.identifier1058.LengthDelimited) identifier486 = reader.ReadString();
						else throw new PlayerIOClient.Internal.identifier1073.identifier1074(1, "LastVersion");
						break;
					}
					default: reader.Skip(field, wireType); break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				// Passing the same sizeCacheId object returns the stored size.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if (identifier486 != null) size += 1 + identifier1079.GetStringSize(identifier486);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			private object cachedSizeId = default(object);
			private int cachedSize = default(int);
		}
	}
}
