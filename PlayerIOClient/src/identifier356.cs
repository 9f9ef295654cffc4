/*
 * Request message with a repeated string list of ids (field 1) and a targetUserId string (field
 * 2). Serialize writes one length-delimited entry per non-null id, followed by targetUserId, and
 * CalculateSize counts the same entries. Deserialize appends each field 1 string to the list.
 * identifier361 fills one from its Ids and TargetUserId.
 */
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier115
	{
		public partial class identifier356 : identifier1054
		{
			private System.Collections.Generic.List<string> ids;
			public System.Collections.Generic.List<string> identifier357 {
				get {
					return ids;
				}
				set {
					ids = value;
				}
			}
			private string targetUserId;
			public string identifier358 {
				get {
					return targetUserId;
				}
				set {
					targetUserId = value;
				}
			}
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				// Each id is its own tag 1 entry and nulls are skipped, so ["x", null, "y"] writes
				// two entries and reads back as ["x", "y"].
				if (identifier357 != null && identifier357.Count > 0) {
					foreach (var partialValue in identifier357) {
						if (partialValue != null) {
							writer.WriteTag(1, identifier1058.LengthDelimited);
							writer.WriteString(partialValue);
						}
					}
				}
				if (identifier358 != null) {
					writer.WriteTag(2, identifier1058.LengthDelimited);
					writer.WriteString(identifier358);
				}
			}
			public void Deserialize(identifier1078 reader) {
				int fieldID;
				identifier1058 wireType;
				while (reader.ReadHeader(out fieldID, out wireType)) {
					switch (fieldID) {
						case 1:
							if (wireType == identifier1058.LengthDelimited) {
								// The list is created only when the first id arrives, so a message
								// without field 1 leaves ids null rather than empty. Existing
								// entries are kept and new ones are appended.
								if (identifier357 == null) {
									identifier357 = new System.Collections.Generic.List<string>();
								}
								identifier357.Add(reader.ReadString());
							} else {
								throw new identifier1073.identifier1074(1, "Ids");
							}
							break;
						case 2:
							if (wireType == identifier1058.LengthDelimited) {
								identifier358 = reader.ReadString();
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
			/// Size is cached against sizeCacheId by reference and must be recomputed with a new id
			/// after the list or the string changes.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int calculatedSize = 0;
				if (identifier357 != null && identifier357.Count > 0) {
					foreach (var partialValue in identifier357) {
						if (partialValue != null) {
							calculatedSize += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(partialValue);
						}
					}
				}
				if (identifier358 != null) {
					calculatedSize += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier358);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = calculatedSize;
				return calculatedSize;
			}
			public identifier356() {
			}
		}
	}
}
