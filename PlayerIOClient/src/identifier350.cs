/*
 * Message for one item: id (1) and itemKey (2) strings, purchaseDate as a varint long (3), and a
 * repeated list of identifier244 properties (4). Serialize writes only the set fields, in
 * field-number order, and CalculateSize sums the same tags and values. Deserialize reads fields
 * back in whatever order the stream presents them. identifier346 holds a list of these and reads
 * each one through reader.ReadMessage with a fresh instance.
 */
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier115
	{
		public partial class identifier350 : identifier1054
		{
			private string id;
			public string identifier351 {
				get {
					return id;
				}
				set {
					id = value;
				}
			}
			private string itemKey;
			public string identifier352 {
				get {
					return itemKey;
				}
				set {
					itemKey = value;
				}
			}
			private long purchaseDate;
			public long identifier353 {
				get {
					return purchaseDate;
				}
				set {
					purchaseDate = value;
				}
			}
			private System.Collections.Generic.List<PlayerIOClient.Internal.identifier115.identifier244> properties;
			public System.Collections.Generic.List<PlayerIOClient.Internal.identifier115.identifier244> identifier354 {
				get {
					return properties;
				}
				set {
					properties = value;
				}
			}
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if (identifier351 != null) {
					writer.WriteTag(1, identifier1058.LengthDelimited);
					writer.WriteString(identifier351);
				}
				if (identifier352 != null) {
					writer.WriteTag(2, identifier1058.LengthDelimited);
					writer.WriteString(identifier352);
				}
				// A purchaseDate of 0 is omitted, so a reader cannot tell 0 from a missing value.
				// Negative longs are still written, since only 0 is skipped.
				if (identifier353 != default(long)) {
					writer.WriteTag(3, identifier1058.Varint);
					writer.WriteInt64(identifier353);
				}
				// An empty list and a null list both write nothing, and null entries inside the
				// list are skipped without a tag.
				if (identifier354 != null && identifier354.Count > 0) {
					foreach (var partialValue in identifier354) {
						if (partialValue != null) {
							writer.WriteTag(4, identifier1058.LengthDelimited);
							writer.WriteMessage(partialValue, sizeCacheId);
						}
					}
				}
			}
			/// <summary>
			/// Strings and purchaseDate overwrite on repeat, so the last occurrence wins. A field
			/// with the wrong wire type throws identifier1074 with its number and name, while
			/// unknown numbers go to reader.Skip.
			/// </summary>
			public void Deserialize(identifier1078 reader) {
				int fieldID;
				identifier1058 wireType;
				while (reader.ReadHeader(out fieldID, out wireType)) {
					switch (fieldID) {
						case 1:
							if (wireType == identifier1058.LengthDelimited) {
								identifier351 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(1, "Id");
							}
							break;
						case 2:
							if (wireType == identifier1058.LengthDelimited) {
								identifier352 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(2, "ItemKey");
							}
							break;
						case 3:
							if (wireType == identifier1058.Varint) {
								identifier353 = reader.ReadInt64();
							} else {
								throw new identifier1073.identifier1074(3, "PurchaseDate");
							}
							break;
						case 4:
							if (wireType == identifier1058.LengthDelimited) {
								// Properties append to any list already present. The list is
								// created lazily on the first field 4.
								if (identifier354 == null) {
									identifier354 = new System.Collections.Generic.List<PlayerIOClient.Internal.identifier115.identifier244>();
								}
								identifier354.Add(reader.ReadMessage<PlayerIOClient.Internal.identifier115.identifier244>(new PlayerIOClient.Internal.identifier115.identifier244()));
							} else {
								throw new identifier1073.identifier1074(4, "Properties");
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
			/// Returns the cached size when called again with the same sizeCacheId object, compared
			/// by reference. After setting any property the caller must use a new id, or the stale
			/// size is returned.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int calculatedSize = 0;
				if (identifier351 != null) {
					calculatedSize += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier351);
				}
				if (identifier352 != null) {
					calculatedSize += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier352);
				}
				if (identifier353 != default(long)) {
					calculatedSize += identifier1079.GetTagSize(3) + identifier1079.GetInt64Size(identifier353);
				}
				if (identifier354 != null && identifier354.Count > 0) {
					foreach (var partialValue in identifier354) {
						if (partialValue != null) {
							calculatedSize += identifier1079.GetTagSize(4) + identifier1079.GetMessageSize(partialValue, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = calculatedSize;
				return calculatedSize;
			}
			public identifier350() {
			}
		}
	}
}
