/*
 * Carries sixteen numeric counters as one message. identifier755 is a long and the other fifteen
 * are uints, each behind a plain property over a private field. Serialize writes every nonzero
 * counter as a varint under its own field number. Deserialize reads them back in any order by
 * switching on that number, and CalculateSize adds tag and value sizes under the same nonzero
 * rule. Field numbers cover 1 to 17 except 13, and property order does not follow field numbers.
 * CalculateSize keeps its last total per sizeCacheId.
 */
namespace PlayerIOClient.Internal
{
    using System.Security.Permissions;

    public partial class identifier115
    {
      public class identifier753 : identifier1054
      {
        /// <summary>
        /// The backing fields tw through ul each hold one counter. Serialize, Deserialize and
        /// CalculateSize all reach them through the identifier754 to identifier769 properties.
        /// </summary>
        private uint tw;
        private long tx;
        private uint ty;
        private uint tz;
        private uint ua;
        private uint ub;
        private uint uc;
        private uint ud;
        private uint ue;
        private uint uf;
        private uint ug;
        private uint uh;
        private uint ui;
        private uint uj;
        private uint uk;
        private uint ul;

        /// <summary>
        /// Sent as varint field 1 and written with WriteUInt32; the read error labels it GameId.
        /// </summary>
        public uint identifier754
        {
          get {return this.tw;}
          set {this.tw = value;}
        }
        
        /// <summary>
        /// Field 2 is the only long in the message. It is written with WriteInt64, sized with
        /// GetInt64Size and labelled CodeTicks.
        /// </summary>
        public long identifier755
        {
          get {return this.tx;}
          set {this.tx = value;}
        }
        
        /// <summary>
        /// Field 3, labelled ServerToClientBytesSent.
        /// </summary>
        public uint identifier756
        {
          get {return this.ty;}
          set {this.ty = value;}
        }
        
        /// <summary>
        /// Field 4, labelled ServerToClientBytesReceived.
        /// </summary>
        public uint identifier757
        {
          get {return this.tz;}
          set {this.tz = value;}
        }
        
        /// <summary>
        /// Field 10, not 5: the numbering jumps here. Labelled ServerToClientMessagesSent.
        /// </summary>
        public uint identifier758
        {
          get {return this.ua;}
          set {this.ua = value;}
        }
        
        /// <summary>
        /// Field 11, labelled ServerToClientMessagesReceived.
        /// </summary>
        public uint identifier759
        {
          get {return this.ub;}
          set {this.ub = value;}
        }
        
        /// <summary>
        /// Field 5, labelled ServerToWebserviceBytesSent.
        /// </summary>
        public uint identifier760
        {
          get {return this.uc;}
          set {this.uc = value;}
        }
        
        /// <summary>
        /// Field 6, labelled ServerToWebserviceBytesReceived.
        /// </summary>
        public uint identifier761
        {
          get {return this.ud;}
          set {this.ud = value;}
        }
        
        /// <summary>
        /// Field 14, labelled ServerToWebserviceRequests.
        /// </summary>
        public uint identifier762
        {
          get {return this.ue;}
          set {this.ue = value;}
        }
        
        /// <summary>
        /// Field 15, labelled ServerToWebserviceRequestsError.
        /// </summary>
        public uint identifier763
        {
          get {return this.uf;}
          set {this.uf = value;}
        }
        
        /// <summary>
        /// Field 16, labelled ServerToWebserviceRequestsFailed.
        /// </summary>
        public uint identifier764
        {
          get {return this.ug;}
          set {this.ug = value;}
        }
        
        /// <summary>
        /// Field 17, the highest number in the message, labelled ServerToWebserviceRequestsTime.
        /// </summary>
        public uint identifier765
        {
          get {return this.uh;}
          set {this.uh = value;}
        }
        
        /// <summary>
        /// Field 7, labelled ServerToExternalSiteBytesSent.
        /// </summary>
        public uint identifier766
        {
          get {return this.ui;}
          set {this.ui = value;}
        }
        
        /// <summary>
        /// Field 8, labelled ServerToExternalSiteBytesReceived.
        /// </summary>
        public uint identifier767
        {
          get {return this.uj;}
          set {this.uj = value;}
        }
        
        /// <summary>
        /// Field 12, labelled ServerToExternalSiteRequests.
        /// </summary>
        public uint identifier768
        {
          get {return this.uk;}
          set {this.uk = value;}
        }
        
        /// <summary>
        /// Field 9, labelled ServerCPUAborts.
        /// </summary>
        public uint identifier769
        {
          get {return this.ul;}
          set {this.ul = value;}
        }
        

        /// <summary>
        /// Writes in property order, not field-number order, so fields appear as 1, 2, 3, 4, 10,
        /// 11, 5, 6, 14, 15, 16, 17, 7, 8, 12, 9. Deserialize's switch accepts that order. A zero
        /// counter writes nothing, so an instance with every counter at zero serializes to no bytes
        /// at all.
        /// </summary>
        public void Serialize(identifier1080 writer, object sizeCacheId)
        {
          if (this.identifier754 != default(uint))
          {
            writer.WriteTag(1, identifier1058.Varint);
            writer.WriteUInt32(this.identifier754);
          }
          
          // The comparison is against default(long), so a negative identifier755 counts as nonzero
          // and is written.
          if (this.identifier755 != default(long))
          {
            writer.WriteTag(2, identifier1058.Varint);
            writer.WriteInt64(this.identifier755);
          }
          
          if (this.identifier756 != default(uint))
          {
            writer.WriteTag(3, identifier1058.Varint);
            writer.WriteUInt32(this.identifier756);
          }
          
          if (this.identifier757 != default(uint))
          {
            writer.WriteTag(4, identifier1058.Varint);
            writer.WriteUInt32(this.identifier757);
          }
          
          // Field 10 is emitted between 4 and 5 because it follows identifier757 in property
          // order. Moving a block here changes byte order but not what Deserialize produces.
          if (this.identifier758 != default(uint))
          {
            writer.WriteTag(10, identifier1058.Varint);
            writer.WriteUInt32(this.identifier758);
          }
          
          if (this.identifier759 != default(uint))
          {
            writer.WriteTag(11, identifier1058.Varint);
            writer.WriteUInt32(this.identifier759);
          }
          
          if (this.identifier760 != default(uint))
          {
            writer.WriteTag(5, identifier1058.Varint);
            writer.WriteUInt32(this.identifier760);
          }
          
          if (this.identifier761 != default(uint))
          {
            writer.WriteTag(6, identifier1058.Varint);
            writer.WriteUInt32(this.identifier761);
          }
          
          if (this.identifier762 != default(uint))
          {
            writer.WriteTag(14, identifier1058.Varint);
            writer.WriteUInt32(this.identifier762);
          }
          
          if (this.identifier763 != default(uint))
          {
            writer.WriteTag(15, identifier1058.Varint);
            writer.WriteUInt32(this.identifier763);
          }
          
          if (this.identifier764 != default(uint))
          {
            writer.WriteTag(16, identifier1058.Varint);
            writer.WriteUInt32(this.identifier764);
          }
          
          if (this.identifier765 != default(uint))
          {
            writer.WriteTag(17, identifier1058.Varint);
            writer.WriteUInt32(this.identifier765);
          }
          
          if (this.identifier766 != default(uint))
          {
            writer.WriteTag(7, identifier1058.Varint);
            writer.WriteUInt32(this.identifier766);
          }
          
          if (this.identifier767 != default(uint))
          {
            writer.WriteTag(8, identifier1058.Varint);
            writer.WriteUInt32(this.identifier767);
          }
          
          if (this.identifier768 != default(uint))
          {
            writer.WriteTag(12, identifier1058.Varint);
            writer.WriteUInt32(this.identifier768);
          }
          
          if (this.identifier769 != default(uint))
          {
            writer.WriteTag(9, identifier1058.Varint);
            writer.WriteUInt32(this.identifier769);
          }
          

        }

        /// <summary>
        /// Each known field must arrive as a varint or the read throws. A number seen twice keeps
        /// its last value, and a field absent from the input leaves its property unchanged.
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
                if (wireType == identifier1058.Varint)
                {
                  this.identifier754 = reader.ReadUInt32();
                  break;
                }
                else
                {
                  // The exception carries the field number and a label. The labels are the only
                  // per-field names this class gives the counters.
                  throw new identifier1073.identifier1074(1, "GameId");
                }
              case 2:
                if (wireType == identifier1058.Varint)
                {
                  this.identifier755 = reader.ReadInt64();
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(2, "CodeTicks");
                }
              case 3:
                if (wireType == identifier1058.Varint)
                {
                  this.identifier756 = reader.ReadUInt32();
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(3, "ServerToClientBytesSent");
                }
              case 4:
                if (wireType == identifier1058.Varint)
                {
                  this.identifier757 = reader.ReadUInt32();
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(4, "ServerToClientBytesReceived");
                }
              case 10:
                if (wireType == identifier1058.Varint)
                {
                  this.identifier758 = reader.ReadUInt32();
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(10, "ServerToClientMessagesSent");
                }
              case 11:
                if (wireType == identifier1058.Varint)
                {
                  this.identifier759 = reader.ReadUInt32();
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(11, "ServerToClientMessagesReceived");
                }
              case 5:
                if (wireType == identifier1058.Varint)
                {
                  this.identifier760 = reader.ReadUInt32();
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(5, "ServerToWebserviceBytesSent");
                }
              case 6:
                if (wireType == identifier1058.Varint)
                {
                  this.identifier761 = reader.ReadUInt32();
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(6, "ServerToWebserviceBytesReceived");
                }
              case 14:
                if (wireType == identifier1058.Varint)
                {
                  this.identifier762 = reader.ReadUInt32();
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(14, "ServerToWebserviceRequests");
                }
              case 15:
                if (wireType == identifier1058.Varint)
                {
                  this.identifier763 = reader.ReadUInt32();
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(15, "ServerToWebserviceRequestsError");
                }
              case 16:
                if (wireType == identifier1058.Varint)
                {
                  this.identifier764 = reader.ReadUInt32();
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(16, "ServerToWebserviceRequestsFailed");
                }
              case 17:
                if (wireType == identifier1058.Varint)
                {
                  this.identifier765 = reader.ReadUInt32();
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(17, "ServerToWebserviceRequestsTime");
                }
              case 7:
                if (wireType == identifier1058.Varint)
                {
                  this.identifier766 = reader.ReadUInt32();
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(7, "ServerToExternalSiteBytesSent");
                }
              case 8:
                if (wireType == identifier1058.Varint)
                {
                  this.identifier767 = reader.ReadUInt32();
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(8, "ServerToExternalSiteBytesReceived");
                }
              case 12:
                if (wireType == identifier1058.Varint)
                {
                  this.identifier768 = reader.ReadUInt32();
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(12, "ServerToExternalSiteRequests");
                }
              case 9:
                if (wireType == identifier1058.Varint)
                {
                  this.identifier769 = reader.ReadUInt32();
                  break;
                }
                else
                {
                  throw new identifier1073.identifier1074(9, "ServerCPUAborts");
                }
              // Field 13 and any number above 17 fall through to here and are skipped by the
              // reader.
              default:
                reader.Skip(fieldNumber, wireType);
                break;
            }
          }
        }

        /// <summary>
        /// Remembers which sizeCacheId the stored total belongs to. It is matched by reference in
        /// the check below.
        /// </summary>
        private object cachedSizeId = null;
        private int cachedSize = 0;
        public int CalculateSize(object sizeCacheId)
        {
          // A repeated id returns the stored total even if a counter was changed since then. A new
          // id object is needed to recount.
          if (this.cachedSizeId == sizeCacheId)
            return this.cachedSize;
          // Example: with identifier754 = 5 and every other counter zero, only the first block
          // runs, so the total is GetTagSize(1) + GetUInt32Size(5).
          int totalSize = 0;
          if (identifier754 != default(uint))
          {
            totalSize += identifier1079.GetTagSize(1) + identifier1079.GetUInt32Size(identifier754);
          }
          
          // This check mirrors Serialize's default(long) test, so a negative value is counted here
          // just as it is written there.
          if (identifier755 != default(long))
          {
            totalSize += identifier1079.GetTagSize(2) + identifier1079.GetInt64Size(identifier755);
          }
          
          if (identifier756 != default(uint))
          {
            totalSize += identifier1079.GetTagSize(3) + identifier1079.GetUInt32Size(identifier756);
          }
          
          if (identifier757 != default(uint))
          {
            totalSize += identifier1079.GetTagSize(4) + identifier1079.GetUInt32Size(identifier757);
          }
          
          if (identifier758 != default(uint))
          {
            totalSize += identifier1079.GetTagSize(10) + identifier1079.GetUInt32Size(identifier758);
          }
          
          if (identifier759 != default(uint))
          {
            totalSize += identifier1079.GetTagSize(11) + identifier1079.GetUInt32Size(identifier759);
          }
          
          if (identifier760 != default(uint))
          {
            totalSize += identifier1079.GetTagSize(5) + identifier1079.GetUInt32Size(identifier760);
          }
          
          if (identifier761 != default(uint))
          {
            totalSize += identifier1079.GetTagSize(6) + identifier1079.GetUInt32Size(identifier761);
          }
          
          if (identifier762 != default(uint))
          {
            // Fields 14 to 17 pass their own numbers to GetTagSize, so each tag is sized for its
            // real field number, not a fixed width.
            totalSize += identifier1079.GetTagSize(14) + identifier1079.GetUInt32Size(identifier762);
          }
          
          if (identifier763 != default(uint))
          {
            totalSize += identifier1079.GetTagSize(15) + identifier1079.GetUInt32Size(identifier763);
          }
          
          if (identifier764 != default(uint))
          {
            totalSize += identifier1079.GetTagSize(16) + identifier1079.GetUInt32Size(identifier764);
          }
          
          if (identifier765 != default(uint))
          {
            totalSize += identifier1079.GetTagSize(17) + identifier1079.GetUInt32Size(identifier765);
          }
          
          if (identifier766 != default(uint))
          {
            totalSize += identifier1079.GetTagSize(7) + identifier1079.GetUInt32Size(identifier766);
          }
          
          if (identifier767 != default(uint))
          {
            totalSize += identifier1079.GetTagSize(8) + identifier1079.GetUInt32Size(identifier767);
          }
          
          if (identifier768 != default(uint))
          {
            totalSize += identifier1079.GetTagSize(12) + identifier1079.GetUInt32Size(identifier768);
          }
          
          if (identifier769 != default(uint))
          {
            totalSize += identifier1079.GetTagSize(9) + identifier1079.GetUInt32Size(identifier769);
          }
          
          // Stored after the full sum, so a later call with the same id skips every block above.
          this.cachedSizeId = sizeCacheId;
          this.cachedSize = totalSize;
          return totalSize;
        }
      }
    }
}
