/*
 * Reply message wrapping one identifier346 as field 1, under the name vaultContents, with the same
 * layout as identifier344. Serialize writes it as a length-delimited nested message when it is
 * set. CalculateSize adds its tag and nested size using the same sizeCacheId, and Deserialize
 * reads it into a new identifier346. identifier361 gets this type back from Channel.Call.
 */
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier115
	{
		public partial class identifier359 : identifier1054
		{
			private PlayerIOClient.Internal.identifier115.identifier346 vaultContents;
			public PlayerIOClient.Internal.identifier115.identifier346 identifier360 {
				get {
					return vaultContents;
				}
				set {
					vaultContents = value;
				}
			}
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if (identifier360 != null) {
					writer.WriteTag(1, identifier1058.LengthDelimited);
					writer.WriteMessage(identifier360, sizeCacheId);
				}
			}
			/// <summary>
			/// A second field 1 replaces the earlier contents rather than merging. A wrong wire
			/// type throws, and unknown fields are skipped.
			/// </summary>
			public void Deserialize(identifier1078 reader) {
				int fieldID;
				identifier1058 wireType;
				while (reader.ReadHeader(out fieldID, out wireType)) {
					switch (fieldID) {
						case 1:
							if (wireType == identifier1058.LengthDelimited) {
								identifier360 = reader.ReadMessage<PlayerIOClient.Internal.identifier115.identifier346>(new PlayerIOClient.Internal.identifier115.identifier346());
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
			/// A null vaultContents sizes to 0. Otherwise the nested size is computed or reused
			/// under the same id.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int calculatedSize = 0;
				if (identifier360 != null) {
					calculatedSize += identifier1079.GetTagSize(1) + identifier1079.GetMessageSize(identifier360, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = calculatedSize;
				return calculatedSize;
			}
			public identifier359() {
			}
		}
	}
}
