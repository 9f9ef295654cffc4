/*
 * Encodes identifier774, which holds three optional strings sent as length-delimited fields 1, 2
 * and 3, each behind a property over a private field. Serialize writes the non-null ones in field
 * order. Deserialize assigns them from whichever fields arrive and skips unknown numbers.
 * CalculateSize totals the same fields and stores the result per sizeCacheId. identifier780 fills
 * this message from its ClusterAccessKey, GameCodeId and MachineId fields and sends it as request
 * code 513.
 */
namespace PlayerIOClient.Internal
{
    using System.Security.Permissions;

    public partial class identifier115
    {
      public class identifier774 : identifier1054
      {
        private string uo;
        private string up;
        private string uq;

        public string identifier775
        {
          get {return this.uo;}
          set {this.uo = value;}
        }
        
        public string identifier776
        {
          get {return this.up;}
          set {this.up = value;}
        }
        
        public string identifier777
        {
          get {return this.uq;}
          set {this.uq = value;}
        }
        

        /// <summary>
        /// Only null is skipped. An empty string is not null, so it is still written with its tag.
        /// </summary>
        public void Serialize(identifier1080 writer, object sizeCacheId)
        {
          if (this.identifier775 != null)
          {
            writer.WriteTag(1, identifier1058.LengthDelimited);
            writer.WriteString(this.identifier775);
          }
          
          if (this.identifier776 != null)
          {
            writer.WriteTag(2, identifier1058.LengthDelimited);
            writer.WriteString(this.identifier776);
          }
          
          if (this.identifier777 != null)
          {
            writer.WriteTag(3, identifier1058.LengthDelimited);
            writer.WriteString(this.identifier777);
          }
          

        }

        /// <summary>
        /// A field that appears twice keeps its last value, and a field absent from the input
        /// leaves its property unchanged.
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
                  this.identifier775 = reader.ReadString();
                  break;
                }
                else
                {
                  // A non-length-delimited wire type for fields 1 to 3 aborts the read, with the
                  // field number and the label given here.
                  throw new identifier1073.identifier1074(1, "ClusterAccessKey");
                }
              case 2:
                if (wireType == identifier1058.LengthDelimited)
                {
                  this.identifier776 = reader.ReadString();
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(2, "GameCodeId");
                }
              case 3:
                if (wireType == identifier1058.LengthDelimited)
                {
                  this.identifier777 = reader.ReadString();
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(3, "MachineId");
                }
              // Numbers other than 1 to 3 are skipped by the reader, not rejected.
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
          // Matches the id by reference, so setting a property after a call with the same id still
          // returns the old total.
          if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
          int totalSize = 0;
          // Example: with only identifier776 set, the first and third blocks are skipped and the
          // total is GetTagSize(2) + GetStringSize(identifier776).
          if (identifier775 != null)
          {
            totalSize += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier775);
          }
          
          if (identifier776 != null)
          {
            totalSize += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier776);
          }
          
          if (identifier777 != null)
          {
            totalSize += identifier1079.GetTagSize(3) + identifier1079.GetStringSize(identifier777);
          }
          
          // Stored only after all three checks, so the cache always holds a complete total.
          this.cachedSizeId = sizeCacheId;
          this.cachedSize = totalSize;
          return totalSize;
        }
      }
    }
}
