/*
 * Request message with the same layout as identifier362: an unsigned amount varint (field 1), a
 * reason string (2) and a targetUserId string (3). Serialize writes only the nonzero amount and
 * non-null strings, in field order. CalculateSize mirrors those checks, so the sizes agree.
 * Deserialize reads the fields in any order, and the last occurrence of each one wins.
 */
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier115
	{
		public partial class identifier369 : identifier1054
		{
			private uint amount;
			public uint identifier370 {
				get {
					return amount;
				}
				set {
					amount = value;
				}
			}
			private string reason;
			public string identifier371 {
				get {
					return reason;
				}
				set {
					reason = value;
				}
			}
			private string targetUserId;
			public string identifier372 {
				get {
					return targetUserId;
				}
				set {
					targetUserId = value;
				}
			}
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				// Zero is skipped, so a 0 amount and an unset amount serialize identically, to no
				// bytes.
				if (identifier370 != default(uint)) {
					writer.WriteTag(1, identifier1058.Varint);
					writer.WriteUInt32(identifier370);
				}
				if (identifier371 != null) {
					writer.WriteTag(2, identifier1058.LengthDelimited);
					writer.WriteString(identifier371);
				}
				if (identifier372 != null) {
					writer.WriteTag(3, identifier1058.LengthDelimited);
					writer.WriteString(identifier372);
				}
			}
			/// <summary>
			/// Known fields must carry their expected wire type, or identifier1074 is thrown with
			/// the field number and name. Any other field number is handed to reader.Skip.
			/// </summary>
			public void Deserialize(identifier1078 reader) {
				int fieldID;
				identifier1058 wireType;
				while (reader.ReadHeader(out fieldID, out wireType)) {
					switch (fieldID) {
						case 1:
							if (wireType == identifier1058.Varint) {
								identifier370 = reader.ReadUInt32();
							} else {
								throw new identifier1073.identifier1074(1, "Amount");
							}
							break;
						case 2:
							if (wireType == identifier1058.LengthDelimited) {
								identifier371 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(2, "Reason");
							}
							break;
						case 3:
							if (wireType == identifier1058.LengthDelimited) {
								identifier372 = reader.ReadString();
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
			/// Size is cached by reference on sizeCacheId. Reusing an id after changing amount,
			/// reason or targetUserId returns the size computed before the change.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int calculatedSize = 0;
				if (identifier370 != default(uint)) {
					calculatedSize += identifier1079.GetTagSize(1) + identifier1079.GetUInt32Size(identifier370);
				}
				if (identifier371 != null) {
					calculatedSize += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier371);
				}
				if (identifier372 != null) {
					calculatedSize += identifier1079.GetTagSize(3) + identifier1079.GetStringSize(identifier372);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = calculatedSize;
				return calculatedSize;
			}
			public identifier369() {
			}
		}
	}
}
