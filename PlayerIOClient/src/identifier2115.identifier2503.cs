/*
 * Encodes and decodes a message with a string as field 1 and repeated identifier490 messages as
 * field 2; lists of this message are nested in identifier501.
 */
using PlayerIOClient;

namespace PlayerIOClient.Internal {
	public abstract partial class identifier115 {
		public partial class identifier503 : identifier1054 {
			public string identifier504 {
				get { return this.userId; }
				set { this.userId = value; }
			}
			private string userId;
			public System.Collections.Generic.List<identifier115.identifier490> identifier505 {
				get { return this.achievements; }
				set { this.achievements = value; }
			}
			private System.Collections.Generic.List<identifier115.identifier490> achievements;
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				// A null identifier504 writes nothing, so the reader keeps null.
				if (identifier504 != null) {
					writer.WriteTag(1, PlayerIOClient.Internal.identifier1058.LengthDelimited);
					writer.WriteString(identifier504);
				}
				if (identifier505 != null && identifier505.Count > 0) {
					foreach (identifier490 achievement in identifier505) {
						if (achievement != null) {
							writer.WriteTag(2, PlayerIOClient.Internal.identifier1058.LengthDelimited);
							// Passes sizeCacheId on so each nested identifier490 can reuse a size
							// it cached under the same object.
							writer.WriteMessage(achievement, sizeCacheId);
						}
					}
				}
			}
			public void Deserialize(identifier1078 reader) {
				int field;
				identifier1058 wireType;
				// Loops until ReadHeader returns false; each field-1 record overwrites
				// identifier504, so the last one wins.
				while (reader.ReadHeader(out field, out wireType)) {
					switch (field) {
					case 1: {
						if (wireType == PlayerIOClient.Internal.identifier1058.LengthDelimited) identifier504 = reader.ReadString();
						else throw new PlayerIOClient.Internal.identifier1073.identifier1074(1, "UserId");
						break;
					}
					case 2: {
						if (wireType == PlayerIOClient.Internal.identifier1058.LengthDelimited) {
							// The list is created on the first field-2 record, and each record
							// decodes into a fresh identifier490 appended in wire order.
							if (identifier505 == null) identifier505 = new System.Collections.Generic.List<identifier490>();
							identifier505.Add(reader.ReadMessage<identifier490>(new identifier490()));
						} else throw new PlayerIOClient.Internal.identifier1073.identifier1074(2, "Achievements");
						break;
					}
					// Unknown field numbers are skipped.
					default: reader.Skip(field, wireType); break;
					}
				}
			}
		}
	}
}
