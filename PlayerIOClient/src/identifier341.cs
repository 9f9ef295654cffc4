/*
 * Request message carrying two optional strings, lastVersion as field 1 and targetUserId as field
 * 2. Serialize writes each non-null string as a tag followed by a length-delimited string, and
 * Deserialize reads them back. CalculateSize adds up the same tags and strings, so its count
 * matches what Serialize emits. identifier355 builds one from its LastVersion and TargetUserId.
 */
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier115
	{
		public partial class identifier341 : identifier1054
		{
			private string lastVersion;
			public string identifier342 {
				get {
					return lastVersion;
				}
				set {
					lastVersion = value;
				}
			}
			private string targetUserId;
			public string identifier343 {
				get {
					return targetUserId;
				}
				set {
					targetUserId = value;
				}
			}
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if (identifier342 != null) {
					writer.WriteTag(1, identifier1058.LengthDelimited);
					writer.WriteString(identifier342);
				}
				if (identifier343 != null) {
					writer.WriteTag(2, identifier1058.LengthDelimited);
					writer.WriteString(identifier343);
				}
			}
			/// <summary>
			/// Reads headers until the reader reports none left. A repeated field number overwrites
			/// the earlier value, a known field with the wrong wire type throws identifier1074
			/// naming it, and unknown fields are skipped.
			/// </summary>
			public void Deserialize(identifier1078 reader) {
				int fieldID;
				identifier1058 wireType;
				while (reader.ReadHeader(out fieldID, out wireType)) {
					switch (fieldID) {
						case 1:
							if (wireType == identifier1058.LengthDelimited) {
								identifier342 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(1, "LastVersion");
							}
							break;
						case 2:
							if (wireType == identifier1058.LengthDelimited) {
								identifier343 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(2, "TargetUserId");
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
			/// The result is cached against the sizeCacheId object by reference, so callers need a
			/// new id object after changing either string or the old size comes back.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int calculatedSize = 0;
				if (identifier342 != null) {
					calculatedSize += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier342);
				}
				if (identifier343 != null) {
					calculatedSize += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier343);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = calculatedSize;
				return calculatedSize;
			}
			public identifier341() {
			}
		}
	}
}
