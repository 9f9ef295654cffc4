/*
 * Encodes identifier778, whose only content is a repeated string field 1 stored in identifier779.
 * Serialize and CalculateSize walk the list and skip null entries. Deserialize appends each
 * field-1 string, creating the list on first use. identifier780 receives this type as its reply
 * and passes it to Convert.
 */
namespace PlayerIOClient.Internal
{
    using System.Collections.Generic;
    using System.Security.Permissions;

    public partial class identifier115
    {
      public class identifier778 : identifier1054
      {
        private List<string> ur;

        public List<string> identifier779
        {
          get {return this.ur;}
          set {this.ur = value;}
        }
        

        public void Serialize(identifier1080 writer, object sizeCacheId)
        {
          // A null list and an empty list encode the same way, as no bytes. Decoding that into a
          // new instance leaves identifier779 null, not empty.
          if (this.identifier779 != null && this.identifier779.Count > 0)
          {
            foreach (var u in this.identifier779)
            {
              if (u != null)
              {
                writer.WriteTag(1, identifier1058.LengthDelimited);
                writer.WriteString(u);
              }
            }
          }

        }

        public void Deserialize(identifier1078 reader)
        {
          int fieldNumber;
          identifier1058 wireType;
          while (reader.ReadHeader(out fieldNumber, out wireType))
          {
            switch (fieldNumber)
            {
              case 1:
                // Entries are appended to whatever list the instance already holds, so decoding
                // twice into one instance keeps both sets of strings.
                if (wireType == identifier1058.LengthDelimited)
                {
                  if (this.identifier779 == null)
                  this.identifier779 = new List<string>();
                  this.identifier779.Add(reader.ReadString());
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(1, "FileUrls");
                }
              default:
                // Any number other than 1 is skipped by the reader, not rejected.
                reader.Skip(fieldNumber, wireType);
                break;
            }
          }
        }

        private object cachedSizeId = null;
        private int cachedSize = 0;
        public int CalculateSize(object sizeCacheId)
        {
          // Matches the id by reference. Adding to the list after a call with the same id returns
          // the stale total.
          if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
          int totalSize = 0;
          if (this.identifier779 != null && this.identifier779.Count > 0)
          {
            foreach (var u in this.identifier779)
            {
              if (u != null)
              {
                // Each non-null entry adds its own tag, matching the one-record-per-entry output
                // of Serialize.
                totalSize += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(u);
              }
            }
          }

          this.cachedSizeId = sizeCacheId;
          this.cachedSize = totalSize;
          return totalSize;
        }
      }
    }
}
