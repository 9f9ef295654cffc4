/*
 * Reply message wrapping one identifier346 as field 1, under the name vaultContents. Serialize
 * emits it as a length-delimited nested message only when it is non-null, and Deserialize reads it
 * into a fresh identifier346. CalculateSize adds the tag and the nested size under the same
 * sizeCacheId. identifier368 receives this type from Channel.Call and passes it to Convert.
 */
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier115
	{
		public partial class identifier366 : identifier1054
		{
			private PlayerIOClient.Internal.identifier115.identifier346 vaultContents;
			public PlayerIOClient.Internal.identifier115.identifier346 identifier367 {
				get {
					return vaultContents;
				}
				set {
					vaultContents = value;
				}
			}
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if (identifier367 != null) {
					writer.WriteTag(1, identifier1058.LengthDelimited);
					writer.WriteMessage(identifier367, sizeCacheId);
				}
			}
			/// <summary>
			/// Field 1 appearing twice leaves only the second contents. A mismatched wire type
			/// throws, and other field numbers are skipped.
			/// </summary>
			public void Deserialize(identifier1078 reader) {
				int fieldID;
				identifier1058 wireType;
				while (reader.ReadHeader(out fieldID, out wireType)) {
					switch (fieldID) {
						case 1:
							if (wireType == identifier1058.LengthDelimited) {
								identifier367 = reader.ReadMessage<PlayerIOClient.Internal.identifier115.identifier346>(new PlayerIOClient.Internal.identifier115.identifier346());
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
			/// Returns 0 when vaultContents is null. The id is shared with the nested message so
			/// its size is cached on the same pass.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int calculatedSize = 0;
				if (identifier367 != null) {
					calculatedSize += identifier1079.GetTagSize(1) + identifier1079.GetMessageSize(identifier367, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = calculatedSize;
				return calculatedSize;
			}
			public identifier366() {
			}
		}
	}
}
