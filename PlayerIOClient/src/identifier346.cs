/*
 * Message with three fields: a version string (1), coins as a varint int (2) and a repeated list
 * of identifier350 items (3). Serialize and CalculateSize walk the fields in the same order with
 * the same skip rules, so the computed size matches the written bytes. Deserialize fills the
 * fields from a reader and appends each item message to the list. The reply types identifier344,
 * identifier359, identifier366 and identifier373 each wrap one of these.
 */
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier115
	{
		public partial class identifier346 : identifier1054
		{
			private string version;
			public string identifier347 {
				get {
					return version;
				}
				set {
					version = value;
				}
			}
			private int coins;
			public int identifier348 {
				get {
					return coins;
				}
				set {
					coins = value;
				}
			}
			private System.Collections.Generic.List<PlayerIOClient.Internal.identifier115.identifier350> items;
			public System.Collections.Generic.List<PlayerIOClient.Internal.identifier115.identifier350> identifier349 {
				get {
					return items;
				}
				set {
					items = value;
				}
			}
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if (identifier347 != null) {
					writer.WriteTag(1, identifier1058.LengthDelimited);
					writer.WriteString(identifier347);
				}
				// Coins equal to 0 are not written, so after a round trip 0 and an absent field
				// look the same. Negative values are still written.
				if (identifier348 != default(int)) {
					writer.WriteTag(2, identifier1058.Varint);
					writer.WriteInt32(identifier348);
				}
				// Each non-null item gets its own tag 3 entry and null entries are dropped: a list
				// [a, null, b] writes two entries and reads back as [a, b].
				if (identifier349 != null && identifier349.Count > 0) {
					foreach (var partialValue in identifier349) {
						if (partialValue != null) {
							writer.WriteTag(3, identifier1058.LengthDelimited);
							writer.WriteMessage(partialValue, sizeCacheId);
						}
					}
				}
			}
			public void Deserialize(identifier1078 reader) {
				int fieldID;
				identifier1058 wireType;
				while (reader.ReadHeader(out fieldID, out wireType)) {
					switch (fieldID) {
						case 1:
							if (wireType == identifier1058.LengthDelimited) {
								identifier347 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(1, "Version");
							}
							break;
						case 2:
							if (wireType == identifier1058.Varint) {
								identifier348 = reader.ReadInt32();
							} else {
								throw new identifier1073.identifier1074(2, "Coins");
							}
							break;
						case 3:
							if (wireType == identifier1058.LengthDelimited) {
								// The list is created on the first item only and is not cleared
								// here, so deserializing into an instance that already has items
								// appends to them.
								if (identifier349 == null) {
									identifier349 = new System.Collections.Generic.List<PlayerIOClient.Internal.identifier115.identifier350>();
								}
								identifier349.Add(reader.ReadMessage<PlayerIOClient.Internal.identifier115.identifier350>(new PlayerIOClient.Internal.identifier115.identifier350()));
							} else {
								throw new identifier1073.identifier1074(3, "Items");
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
			/// Cached by reference on sizeCacheId. The nested item sizes use the same id, so one id
			/// spans the whole message tree.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int calculatedSize = 0;
				if (identifier347 != null) {
					calculatedSize += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier347);
				}
				if (identifier348 != default(int)) {
					calculatedSize += identifier1079.GetTagSize(2) + identifier1079.GetInt32Size(identifier348);
				}
				if (identifier349 != null && identifier349.Count > 0) {
					foreach (var partialValue in identifier349) {
						if (partialValue != null) {
							calculatedSize += identifier1079.GetTagSize(3) + identifier1079.GetMessageSize(partialValue, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = calculatedSize;
				return calculatedSize;
			}
			public identifier346() {
			}
		}
	}
}
