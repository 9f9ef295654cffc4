/*
 * Encodes and decodes identifier747 as tagged fields: a string as field 1, an int as field 2, and
 * repeated fields 3 to 5 holding identifier127 messages, uints and strings. Serialize writes the
 * fields in number order. Deserialize reads headers until the reader reports none left and
 * dispatches on each field number. CalculateSize follows Serialize's skip rules to total the
 * encoded length and stores its result per sizeCacheId. Both Serialize and CalculateSize pass that
 * same id down to the nested identifier127 messages.
 */
namespace PlayerIOClient.Internal
{
    using System.Collections.Generic;
    using System.Security.Permissions;

    public partial class identifier115
    {
      public partial class identifier747 : identifier1054
      {
        /// <summary>
        /// Values equal to their defaults are left out: a null string, a zero int, a null or empty
        /// list, and null entries inside the message and string lists.
        /// </summary>
        public void Serialize(identifier1080 writer, object sizeCacheId)
        {
          if (this.identifier748 != null)
          {
            writer.WriteTag(1, identifier1058.LengthDelimited);
            writer.WriteString(this.identifier748);
          }
          
          if (this.identifier749 != default(int))
          {
            writer.WriteTag(2, identifier1058.Varint);
            writer.WriteInt32(this.identifier749);
          }

          if (this.identifier750 != null && this.identifier750.Count > 0)
          {
            // Each list entry gets its own tag. Three non-null rooms therefore produce three
            // separate field-3 records, not one combined block.
            foreach (var c in this.identifier750)
            {
              if (c != null)
              {
                writer.WriteTag(3, identifier1058.LengthDelimited);
                writer.WriteMessage(c, sizeCacheId);
              }
            }
          }

          if (this.identifier751 != null && this.identifier751.Count > 0)
          {
            foreach (var u in this.identifier751)
            {
              // uint entries get no null check because a uint cannot be null. A zero entry inside
              // the list is still written, unlike the zero scalar in field 2.
              writer.WriteTag(4, identifier1058.Varint);
              writer.WriteUInt32(u);
            }
          }

          if (this.identifier752 != null && this.identifier752.Count > 0)
          {
            foreach (var u in this.identifier752)
            {
              if (u != null)
              {
                writer.WriteTag(5, identifier1058.LengthDelimited);
                writer.WriteString(u);
              }
            }
          }

        }

        /// <summary>
        /// If a scalar field repeats, the last value read wins. List fields create their list on
        /// first use and then append, without clearing entries the instance already holds.
        /// </summary>
        public void Deserialize(identifier1078 reader)
        {
          int fieldNumber;
          identifier1058 wireType;
          while (reader.ReadHeader(out fieldNumber, out wireType))
          {
            switch (fieldNumber)
            {
              case 1:
                if (wireType == identifier1058.LengthDelimited)
                {
                  this.identifier748 = reader.ReadString();
                  break;
                }
                else
                {
                  // A known field number that arrives with another wire type aborts the whole
                  // read. The exception carries the field number and the label given here.
                  throw new identifier1073.identifier1074(1, "ExtendedRoomId");
                }
              case 2:
                if (wireType == identifier1058.Varint)
                {
                  this.identifier749 = reader.ReadInt32();
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(2, "OnlineCount");
                }
              case 3:
                if (wireType == identifier1058.LengthDelimited)
                {
                  if (this.identifier750 == null)
                  this.identifier750 = new List<identifier127>();
                  this.identifier750.Add(reader.ReadMessage(new identifier127()));
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(3, "RoomData");
                }
              case 4:
                if (wireType == identifier1058.Varint)
                {
                  if (this.identifier751 == null)
                  this.identifier751 = new List<uint>();
                  this.identifier751.Add(reader.ReadUInt32());
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(4, "OnlineUserIds");
                }
              case 5:
                if (wireType == identifier1058.LengthDelimited)
                {
                  if (this.identifier752 == null)
                  this.identifier752 = new List<string>();
                  this.identifier752.Add(reader.ReadString());
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(5, "OnlinePlayerTokens");
                }
              // Field numbers outside 1 to 5 are passed to the reader to skip, not rejected, so
              // input carrying extra fields still decodes.
              default:
                reader.Skip(fieldNumber, wireType);
                break;
            }
          }
        }

        /// <summary>
        /// Holds the sizeCacheId that cachedSize was computed for. The comparison below uses == on
        /// object, so an id matches by reference.
        /// </summary>
        private object cachedSizeId = null;
        private int cachedSize = 0;
        public int CalculateSize(object sizeCacheId)
        {
          // A repeated id returns the stored total even if fields changed since then. A new id
          // object is needed to force a recount after any change.
          if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
          int totalSize = 0;
          // Uses the same conditions as Serialize. If one writes something the other skips, this
          // total stops matching the bytes Serialize emits.
          if (identifier748 != null)
          {
            totalSize += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier748);
          }
          
          if (identifier749 != default(int))
          {
            totalSize += identifier1079.GetTagSize(2) + identifier1079.GetInt32Size(identifier749);
          }

          if (this.identifier750 != null && this.identifier750.Count > 0)
          {
            foreach (var c in this.identifier750)
            {
              if (c != null)
              {
                // Nested sizes are computed with the same id, so each identifier127 also stores
                // its size under it.
                totalSize += identifier1079.GetTagSize(3) + identifier1079.GetMessageSize(c, sizeCacheId);
              }
            }
          }

          // Example: identifier748 set, identifier749 zero and identifier751 = [7, 0]. The total
          // is GetTagSize(1) + GetStringSize(identifier748), plus GetTagSize(4) twice, plus
          // GetUInt32Size(7) and GetUInt32Size(0).
          if (this.identifier751 != null && this.identifier751.Count > 0)
          {
            foreach (var u in this.identifier751)
            {
              totalSize += identifier1079.GetTagSize(4) + identifier1079.GetUInt32Size(u);
            }
          }

          if (this.identifier752 != null && this.identifier752.Count > 0)
          {
            foreach (var u in this.identifier752)
            {
              if (u != null)
              {
                totalSize += identifier1079.GetTagSize(5) + identifier1079.GetStringSize(u);
              }
            }
          }

          // The total is stored only after the full sum, so the next call with the same id returns
          // it without walking the lists again.
          this.cachedSizeId = sizeCacheId;
          this.cachedSize = totalSize;
          return totalSize;
        }
      }
    }
}
