/*
 * Holds a record of seven fields: four strings as fields 1 to 4, two UInt32 values as fields 5 and
 * 6, and an Int64 as field 7. Serialize writes each field that differs from its default,
 * Deserialize reads records back into the matching properties, and CalculateSize sums the same
 * fields with a cache keyed on sizeCacheId. Lists of this type are nested in identifier487 and
 * identifier503.
 */
using PlayerIOClient;

namespace PlayerIOClient.Internal {
	public abstract partial class identifier115 {
		public partial class identifier490 : identifier1054 {
			public string identifier491 {
				get { return this.identifier; }
				set { this.identifier = value; }
			}
			private string identifier;
			public string identifier492 {
				get { return this.title; }
				set { this.title = value; }
			}
			private string title;
			public string identifier493 {
				get { return this.description; }
				set { this.description = value; }
			}
			private string description;
			public string identifier494 {
				get { return this.imageUrl; }
				set { this.imageUrl = value; }
			}
			private string imageUrl;
			public System.UInt32 identifier495 {
				get { return this.progressGoal; }
				set { this.progressGoal = value; }
			}
			private System.UInt32 progressGoal;
			public System.UInt32 identifier496 {
				get { return this.progress; }
				set { this.progress = value; }
			}
			private System.UInt32 progress;
			public System.Int64 identifier497 {
				get { return this.lastUpdated; }
				set { this.lastUpdated = value; }
			}
			private System.Int64 lastUpdated;
			/// <summary>
			/// Fields are written in number order and only when set, so null strings and zero
			/// numbers produce no bytes.
			/// </summary>
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if (identifier491 != null) {
					writer.WriteTag(1, PlayerIOClient.Internal.identifier1058.LengthDelimited);
					writer.WriteString(identifier491);
				}
				if (identifier492 != null) {
					writer.WriteTag(2, PlayerIOClient.Internal.identifier1058.LengthDelimited);
					writer.WriteString(identifier492);
				}
				if (identifier493 != null) {
					writer.WriteTag(3, PlayerIOClient.Internal.identifier1058.LengthDelimited);
					writer.WriteString(identifier493);
				}
				if (identifier494 != null) {
					writer.WriteTag(4, PlayerIOClient.Internal.identifier1058.LengthDelimited);
					writer.WriteString(identifier494);
				}
				// A zero identifier495 is omitted, so a reader cannot tell an explicit 0 from an
				// absent field; both decode as 0.
				if (identifier495 != 0U) {
					writer.WriteTag(5, PlayerIOClient.Internal.identifier1058.Varint);
					writer.WriteUInt32(identifier495);
				}
				if (identifier496 != 0U) {
					writer.WriteTag(6, PlayerIOClient.Internal.identifier1058.Varint);
					writer.WriteUInt32(identifier496);
				}
				// The Varint wire type written here must match the Varint check in case 7 of
				// Deserialize, or reading throws identifier1074.
				if (identifier497 != 0L) {
					writer.WriteTag(7, PlayerIOClient.Internal.identifier1058.Varint);
					writer.WriteInt64(identifier497);
				}
			}
			public void Deserialize(identifier1078 reader) {
				int field;
				identifier1058 wireType;
				// Loops until ReadHeader returns false and overwrites a property each time its
				// field appears again, so the last record wins.
				while (reader.ReadHeader(out field, out wireType)) {
					switch (field) {
					case 1: {
						if (wireType == PlayerIOClient.Internal.identifier1058.LengthDelimited) identifier491 = reader.ReadString();
						else throw new PlayerIOClient.Internal.identifier1073.identifier1074(1, "Identifier");
						break;
					}
					case 2: {
						if (wireType == PlayerIOClient.Internal.identifier1058.LengthDelimited) identifier492 = reader.ReadString();
						else throw new PlayerIOClient.Internal.identifier1073.identifier1074(2, "Title");
						break;
					}
					case 3: {
						if (wireType == PlayerIOClient.Internal.identifier1058.LengthDelimited) identifier493 = reader.ReadString();
						else throw new PlayerIOClient.Internal.identifier1073.identifier1074(3, "Description");
						break;
					}
					case 4: {
						if (wireType == PlayerIOClient.Internal.identifier1058.LengthDelimited) identifier494 = reader.ReadString();
						else throw new PlayerIOClient.Internal.identifier1073.identifier1074(4, "ImageUrl");
						break;
					}
					case 5: {
						// Fields 5, 6 and 7 accept only Varint; any other wire type throws
						// identifier1074 with the field number and name.
						if (wireType == PlayerIOClient.Internal.identifier1058.Varint) identifier495 = reader.ReadUInt32();
						else throw new PlayerIOClient.Internal.identifier1073.identifier1074(5, "ProgressGoal");
						break;
					}
					case 6: {
						if (wireType == PlayerIOClient.Internal.identifier1058.Varint) identifier496 = reader.ReadUInt32();
						else throw new PlayerIOClient.Internal.identifier1073.identifier1074(6, "Progress");
						break;
					}
					case 7: {
						if (wireType == PlayerIOClient.Internal.identifier1058.Varint) identifier497 = reader.ReadInt64();
						else throw new PlayerIOClient.Internal.identifier1073.identifier1074(7, "LastUpdated");
						break;
					}
					// Unknown field numbers are skipped and leave the seven properties untouched.
					default: reader.Skip(field, wireType); break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				// The cached total is returned for the same sizeCacheId object, even if a property
				// has changed since.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				// Each set field costs one tag byte, which is enough for field numbers up to 15,
				// plus the payload size that identifier1079 reports.
				if (identifier491 != null) size += 1 + identifier1079.GetStringSize(identifier491);
				if (identifier492 != null) size += 1 + identifier1079.GetStringSize(identifier492);
				if (identifier493 != null) size += 1 + identifier1079.GetStringSize(identifier493);
				if (identifier494 != null) size += 1 + identifier1079.GetStringSize(identifier494);
				// With only identifier495 and identifier496 set, the total is 2 tag bytes plus the
				// two GetUInt32Size results.
				if (identifier495 != 0U) size += 1 + identifier1079.GetUInt32Size(identifier495);
				if (identifier496 != 0U) size += 1 + identifier1079.GetUInt32Size(identifier496);
				if (identifier497 != 0L) size += 1 + identifier1079.GetInt64Size(identifier497);
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			private object cachedSizeId = default(object);
			private int cachedSize = default(int);
		}
	}
}
