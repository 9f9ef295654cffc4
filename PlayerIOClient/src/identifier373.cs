/*
 * Reply message wrapping one identifier346 as field 1, under the name vaultContents, with the same
 * layout as identifier344, identifier359 and identifier366. Serialize writes the nested message
 * length-delimited when it is present, and Deserialize creates a new identifier346 to read into.
 * CalculateSize adds the tag size and the nested message size, passing the same sizeCacheId down.
 */
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier115
	{
		public partial class identifier373 : identifier1054
		{
			private PlayerIOClient.Internal.identifier115.identifier346 vaultContents;
			public PlayerIOClient.Internal.identifier115.identifier346 identifier374 {
				get {
					return vaultContents;
				}
				set {
					vaultContents = value;
				}
			}
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if (identifier374 != null) {
					writer.WriteTag(1, identifier1058.LengthDelimited);
					writer.WriteMessage(identifier374, sizeCacheId);
				}
			}
			/// <summary>
			/// A repeated field 1 overwrites the earlier value. A wrong wire type throws
			/// identifier1074, and unknown fields are skipped.
			/// </summary>
			public void Deserialize(identifier1078 reader) {
				int fieldID;
				identifier1058 wireType;
				while (reader.ReadHeader(out fieldID, out wireType)) {
					switch (fieldID) {
						case 1:
							if (wireType == identifier1058.LengthDelimited) {
								identifier374 = reader.ReadMessage<PlayerIOClient.Internal.identifier115.identifier346>(new PlayerIOClient.Internal.identifier115.identifier346());
							} else {
								throw new identifier1073.identifier1074(1, "VaultContents");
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
			/// Null vaultContents gives 0. One sizeCacheId covers this message and its nested
			/// contents, compared by reference.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int calculatedSize = 0;
				if (identifier374 != null) {
					calculatedSize += identifier1079.GetTagSize(1) + identifier1079.GetMessageSize(identifier374, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = calculatedSize;
				return calculatedSize;
			}
			public identifier373() {
			}
		}
	}
}
