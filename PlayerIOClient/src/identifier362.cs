/*
 * Request message with an unsigned amount as a varint (field 1), a reason string (2) and a
 * targetUserId string (3). Serialize writes the set fields in that order, and CalculateSize sums
 * the same tags and values. Deserialize reads them from the stream, with the last occurrence of
 * each field winning. identifier368 builds one from its Amount, Reason and TargetUserId.
 */
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier115
	{
		public partial class identifier362 : identifier1054
		{
			private uint amount;
			public uint identifier363 {
				get {
					return amount;
				}
				set {
					amount = value;
				}
			}
			private string reason;
			public string identifier364 {
				get {
					return reason;
				}
				set {
					reason = value;
				}
			}
			private string targetUserId;
			public string identifier365 {
				get {
					return targetUserId;
				}
				set {
					targetUserId = value;
				}
			}
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				// An amount of 0 is left out, so a reader sees 0 either way. Any nonzero uint, up
				// to uint.MaxValue, goes out as a varint.
				if (identifier363 != default(uint)) {
					writer.WriteTag(1, identifier1058.Varint);
					writer.WriteUInt32(identifier363);
				}
				if (identifier364 != null) {
					writer.WriteTag(2, identifier1058.LengthDelimited);
					writer.WriteString(identifier364);
				}
				if (identifier365 != null) {
					writer.WriteTag(3, identifier1058.LengthDelimited);
					writer.WriteString(identifier365);
				}
			}
			/// <summary>
			/// A wrong wire type on a known field throws identifier1074 with its number and name.
			/// Unknown fields are skipped, so extra fields in the stream are passed over.
			/// </summary>
			public void Deserialize(identifier1078 reader) {
				int fieldID;
				identifier1058 wireType;
				while (reader.ReadHeader(out fieldID, out wireType)) {
					switch (fieldID) {
						case 1:
							if (wireType == identifier1058.Varint) {
								identifier363 = reader.ReadUInt32();
							} else {
								throw new identifier1073.identifier1074(1, "Amount");
							}
							break;
						case 2:
							if (wireType == identifier1058.LengthDelimited) {
								identifier364 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(2, "Reason");
							}
							break;
						case 3:
							if (wireType == identifier1058.LengthDelimited) {
								identifier365 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(3, "TargetUserId");
							}
							break;
						default:
							reader.Skip(fieldID, wireType);
							break;
					}
				}
			}
			private object cachedSizeId = null;
			private int cachedSize = 0;
			/// <summary>
			/// Cached by reference on sizeCacheId. With the same id, a changed amount or string
			/// still returns the old size.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int calculatedSize = 0;
				if (identifier363 != default(uint)) {
					calculatedSize += identifier1079.GetTagSize(1) + identifier1079.GetUInt32Size(identifier363);
				}
				if (identifier364 != null) {
					calculatedSize += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier364);
				}
				if (identifier365 != null) {
					calculatedSize += identifier1079.GetTagSize(3) + identifier1079.GetStringSize(identifier365);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = calculatedSize;
				return calculatedSize;
			}
			public identifier362() {
			}
		}
	}
}
