/*
 * Reply message holding one nested identifier346 as field 1, under the name vaultContents.
 * Serialize writes it as a length-delimited message and passes the same sizeCacheId down.
 * Deserialize builds a fresh identifier346 from the stream, and CalculateSize adds the tag size to
 * the nested message size. identifier355 receives this type from Channel.Call and hands it to
 * Convert.
 */
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier115
	{
		public partial class identifier344 : identifier1054
		{
			private PlayerIOClient.Internal.identifier115.identifier346 vaultContents;
			public PlayerIOClient.Internal.identifier115.identifier346 identifier345 {
				get {
					return vaultContents;
				}
				set {
					vaultContents = value;
				}
			}
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if (identifier345 != null) {
					writer.WriteTag(1, identifier1058.LengthDelimited);
					writer.WriteMessage(identifier345, sizeCacheId);
				}
			}
			/// <summary>
			/// A second field 1 in the stream replaces the first rather than merging with it, and a
			/// wrong wire type throws.
			/// </summary>
			public void Deserialize(identifier1078 reader) {
				int fieldID;
				identifier1058 wireType;
				while (reader.ReadHeader(out fieldID, out wireType)) {
					switch (fieldID) {
						case 1:
							if (wireType == identifier1058.LengthDelimited) {
								identifier345 = reader.ReadMessage<PlayerIOClient.Internal.identifier115.identifier346>(new PlayerIOClient.Internal.identifier115.identifier346());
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
			/// Passes sizeCacheId down to the nested message, so one id covers the whole tree. A
			/// null vaultContents gives 0.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int calculatedSize = 0;
				if (identifier345 != null) {
					calculatedSize += identifier1079.GetTagSize(1) + identifier1079.GetMessageSize(identifier345, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = calculatedSize;
				return calculatedSize;
			}
			public identifier344() {
			}
		}
	}
}
