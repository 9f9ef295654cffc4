/*
 * Encodes identifier770, which holds one string, identifier771, as field 1 and a string list,
 * identifier772, as field 2, both length-delimited. identifier773 receives this type as its reply
 * and passes it to Convert. Serialize and CalculateSize share the same skip rules: a null string,
 * a null or empty list and null list entries are omitted. CalculateSize stores its total per
 * sizeCacheId.
 */
namespace PlayerIOClient.Internal
{
    using System.Collections.Generic;
    using System.Security.Permissions;

    public partial class identifier115
    {
      public class identifier770 : identifier1054
      {
        private string um;
        private List<string> un;

        public string identifier771
        {
          get {return this.um;}
          set {this.um = value;}
        }
        
        public List<string> identifier772
        {
          get {return this.un;}
          set {this.un = value;}
        }
        

        public void Serialize(identifier1080 writer, object sizeCacheId)
        {
          if (this.identifier771 != null)
          {
            writer.WriteTag(1, identifier1058.LengthDelimited);
            writer.WriteString(this.identifier771);
          }
          
          // Each non-null entry becomes its own field-2 record. A list of ["a", null, "b"] writes
          // two records, and decoding them yields a two-entry list.
          if (this.identifier772 != null && this.identifier772.Count > 0)
          {
            foreach (var u in this.identifier772)
            {
              if (u != null)
              {
                writer.WriteTag(2, identifier1058.LengthDelimited);
                writer.WriteString(u);
              }
            }
          }

        }

        /// <summary>
        /// Field 1 overwrites identifier771. Field 2 appends to the existing list or creates one,
        /// and entries already present are not cleared.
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
                  this.identifier771 = reader.ReadString();
                  break;
                }
                else
                {
                  // A wire type other than length-delimited for a known field aborts the read,
                  // with the field number and the label given here.
                  throw new identifier1073.identifier1074(1, "State");
                }
              case 2:
                if (wireType == identifier1058.LengthDelimited)
                {
                  if (this.identifier772 == null)
                  this.identifier772 = new List<string>();
                  this.identifier772.Add(reader.ReadString());
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(2, "APIEndpoints");
                }
              // Numbers other than 1 and 2 are skipped by the reader, so extra fields do not stop
              // decoding.
              default:
                reader.Skip(fieldNumber, wireType);
                break;
            }
          }
        }

        private object cachedSizeId = null;
        private int cachedSize = 0;
        public int CalculateSize(object sizeCacheId)
        {
          // Matches the id by reference. A repeated id returns the stored total even after
          // identifier771 or identifier772 changed.
          if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
          int totalSize = 0;
          if (identifier771 != null)
          {
            totalSize += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier771);
          }
          
          if (this.identifier772 != null && this.identifier772.Count > 0)
          {
            foreach (var u in this.identifier772)
            {
              if (u != null)
              {
                // Sums tag and string size per non-null entry, so ["a", null, "b"] adds two
                // GetTagSize(2) terms, matching the two records Serialize writes.
                totalSize += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(u);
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
