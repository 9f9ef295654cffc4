/*
 * Writes identifier781's two string properties, backed by us and ut, as length-delimited fields 1
 * and 2, skipping whichever is null.
 */
namespace PlayerIOClient.Internal
{
    using System.Security.Permissions;

    public partial class identifier115
    {
      public partial class identifier781 : identifier1054
      {
        private string us;
        private string ut;

        public string identifier782
        {
          get {return this.us;}
          set {this.us = value;}
        }
        
        public string identifier783
        {
          get {return this.ut;}
          set {this.ut = value;}
        }
        

        /// <summary>
        /// A null property writes nothing and an empty string is still written. The output always
        /// puts field 1 before field 2.
        /// </summary>
        public void Serialize(identifier1080 writer, object sizeCacheId)
        {
          if (this.identifier782 != null)
          {
            writer.WriteTag(1, identifier1058.LengthDelimited);
            writer.WriteString(this.identifier782);
          }
          
          if (this.identifier783 != null)
          {
            writer.WriteTag(2, identifier1058.LengthDelimited);
            writer.WriteString(this.identifier783);
          }
          

        }

      }
    }
}
