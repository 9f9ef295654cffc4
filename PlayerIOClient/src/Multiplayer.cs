/*
 * Encodes and decodes multiplayer request and reply messages in protocol buffers wire format, and
 * sends the requests through Multiplayer.Call. Each message class writes a field only when it
 * differs from its default: a non-null string, a non-zero number, a true bool or a non-empty list.
 * It reads fields back by tag number and caches its computed size against a caller-supplied id
 * object, which Serialize also passes to nested entries. Each caller class copies its public
 * fields into a new request message at call time and sends it under a fixed method number: 30, 40,
 * 50 or 53. Replies and errors go to callbacks, and CallAsync can be used once per caller
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PlayerIOClient.Internal
{

  public abstract partial class Multiplayer
  {
    public partial class ListRoomsMessage : ProtocolBuffersMessageBase
    {
      /// <summary>
      /// Writes fields in tag order 1 to 5, each tag followed by its value. Defaults produce no
      /// bytes: a null RoomType, a zero limit or offset and a false OnlyDevRooms are left out, so a
      /// reader sees them as absent and keeps its own defaults. The same sizeCacheId is passed to
      /// every nested WriteMessage, so nested entries share this size-cache pass.
      /// </summary>
      public void Serialize(ProtocolBuffersWriter writer, object sizeCacheId)
      {
        if (this.RoomType != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(this.RoomType);
        }
        // Each non-null entry becomes its own tag-2 record and null entries are dropped. A list of
        // three with one null sends two entries, and the reader rebuilds a list of two.
        if (this.SearchCriteria != null && this.SearchCriteria.Count > 0) {
          foreach (Multiplayer.DictionaryEntry entry in this.SearchCriteria) {
            if (entry != null) {
              writer.WriteTag(2, WireType.LengthDelimited);
              writer.WriteMessage(entry, sizeCacheId);
            }
          }
        }
        // Zero is not sent, so a limit of 0 and an unset limit look the same on the wire.
        if (this.ResultLimit != 0) {
          writer.WriteTag(3, WireType.Varint);
          writer.WriteInt32(this.ResultLimit);
        }
        if (this.ResultOffset != 0) {
          writer.WriteTag(4, WireType.Varint);
          writer.WriteInt32(this.ResultOffset);
        }
        // Only true is written, as a varint bool after its tag; false leaves no bytes.
        if (this.OnlyDevRooms != false) {
          writer.WriteTag(5, WireType.Varint);
          writer.WriteBool(this.OnlyDevRooms);
        }
      }
      
      /// <summary>
      /// Reads headers until ReadHeader reports no more, and fills fields by tag. A scalar that
      /// appears twice keeps the last value read. A known tag with the wrong wire type throws
      /// InvalidPacketException with the field number and name. An unknown tag is skipped, so extra
      /// fields in the input don't stop decoding.
      /// </summary>
      public void Deserialize(ProtocolBuffersReader reader)
      {
        int tag;
        WireType wireType;
        
        while (reader.ReadHeader(out tag, out wireType))
        {
          switch (tag)
          {
            case 1: {
              if (wireType == WireType.LengthDelimited) {
                this.RoomType = reader.ReadString();
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(1, "RoomType");
              }
              break;
            }
            case 2: {
              if (wireType == WireType.LengthDelimited) {
                // The list is created on the first tag-2 record. With no such records,
                // SearchCriteria keeps its previous value, which is null on a new object. Entries
                // are appended, so reading into an object that already holds entries adds to them
                // rather than replacing them.
                if (this.SearchCriteria == null) {
                  this.SearchCriteria = new List<Multiplayer.DictionaryEntry>();
                }
                // Each entry is decoded into a freshly constructed DictionaryEntry before it is
                // added.
                this.SearchCriteria.Add(reader.ReadMessage<Multiplayer.DictionaryEntry>(new Multiplayer.DictionaryEntry()));
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(2, "SearchCriteria");
              }
              break;
            }
            case 3: {
              if (wireType == WireType.Varint) {
                this.ResultLimit = reader.ReadInt32();
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(3, "ResultLimit");
              }
              break;
            }
            case 4: {
              if (wireType == WireType.Varint) {
                this.ResultOffset = reader.ReadInt32();
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(4, "ResultOffset");
              }
              break;
            }
            case 5: {
              if (wireType == WireType.Varint) {
                this.OnlyDevRooms = reader.ReadBool();
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(5, "OnlyDevRooms");
              }
              break;
            }
            // Skip uses the wire type to pass over the unknown field's value, so the loop resumes
            // at the next header.
            default: reader.Skip(tag, wireType); break;
          }
        }
      }
      
      /// <summary>
      /// Returns the encoded byte count by adding tag size plus value size for exactly the fields
      /// Serialize writes, under the same conditions. Example under protocol buffers encoding:
      /// RoomType "game" gives 1 tag byte + 1 length byte + 4 bytes, and ResultLimit 10 adds 1 tag
      /// byte + 1 varint byte, so the total is 8.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        // The id is compared by reference, so only the very same object is a cache hit, and it
        // returns the stored size without walking the fields. Setters don't clear this cache, so
        // after a field changes, a new id object is needed to get a current size.
        if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
        
        int size = 0;
        if (this.RoomType != null) {
          size += ProtocolBuffersSizeCalculator.GetTagSize(1)
                  + ProtocolBuffersSizeCalculator.GetStringSize(this.RoomType);
        }
        // Null entries are skipped here as they are in Serialize, which keeps the computed size
        // equal to the bytes actually written.
        if (this.SearchCriteria != null && this.SearchCriteria.Count > 0) {
          foreach (Multiplayer.DictionaryEntry entry in this.SearchCriteria) {
            if (entry != null) {
              size += ProtocolBuffersSizeCalculator.GetTagSize(2)
                      + ProtocolBuffersSizeCalculator.GetMessageSize(entry, sizeCacheId);
            }
          }
        }
        if (this.ResultLimit != 0) {
          size += ProtocolBuffersSizeCalculator.GetTagSize(3)
                  + ProtocolBuffersSizeCalculator.GetInt32Size(this.ResultLimit);
        }
        if (this.ResultOffset != 0) {
          size += ProtocolBuffersSizeCalculator.GetTagSize(4)
                  + ProtocolBuffersSizeCalculator.GetInt32Size(this.ResultOffset);
        }
        if (this.OnlyDevRooms != false) {
          size += ProtocolBuffersSizeCalculator.GetTagSize(5)
                  + ProtocolBuffersSizeCalculator.GetBoolSize(this.OnlyDevRooms);
        }
        
        // Records the result under this id, so the next call with the same object is answered from
        // the cache.
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
      
      /// <summary>
      /// Hold the last computed size and the id object it was computed for; they start as null and
      /// 0.
      /// </summary>
      object cachedSizeId = null;
      int cachedSize = 0;
    }
    
    /// <summary>
    /// Reply to the list-rooms request: a repeated tag-1 list of RoomInfo records and nothing else.
    /// </summary>
    public class ListRoomsReplyMessage : ProtocolBuffersMessageBase
    {
      public List<Multiplayer.RoomInfo> Rooms
      {
        get => rooms;
        set => rooms = value;
      }
      
      /// <summary>
      /// Writes one tag-1 length-delimited record per non-null room; a null or empty list writes
      /// nothing.
      /// </summary>
      public void Serialize(ProtocolBuffersWriter writer, object sizeCacheId)
      {
        if (this.rooms != null && this.rooms.Count > 0) {
          foreach (Multiplayer.RoomInfo info in this.rooms) {
            if (info != null) {
              writer.WriteTag(1, WireType.LengthDelimited);
              writer.WriteMessage(info, sizeCacheId);
            }
          }
        }
      }
      
      /// <summary>
      /// Appends each tag-1 record as a new RoomInfo, creating the list on first use. If no rooms
      /// arrive, Rooms stays null rather than becoming an empty list, so readers of Rooms see null
      /// for an empty result.
      /// </summary>
      public void Deserialize(ProtocolBuffersReader reader)
      {
        int tag;
        WireType wireType;
        
        while (reader.ReadHeader(out tag, out wireType))
        {
          switch (tag)
          {
            case 1: {
              if (wireType == WireType.LengthDelimited) {
                if (this.rooms == null) {
                  this.rooms = new List<Multiplayer.RoomInfo>();
                }
                this.rooms.Add(reader.ReadMessage<Multiplayer.RoomInfo>(new Multiplayer.RoomInfo()));
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(1, "Rooms");
              }
              break;
            }
            default: reader.Skip(tag, wireType); break;
          }
        }
      }
      
      /// <summary>
      /// Sums tag size plus nested message size for each non-null room, mirroring Serialize, and
      /// caches the sum against the sizeCacheId reference.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
        
        int size = 0;
        if (this.rooms != null && this.rooms.Count > 0) {
          foreach (Multiplayer.RoomInfo info in this.rooms) {
            if (info != null) {
              size += ProtocolBuffersSizeCalculator.GetTagSize(1)
                      + ProtocolBuffersSizeCalculator.GetMessageSize(info, sizeCacheId);
            }
          }
        }
        
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
      
      List<Multiplayer.RoomInfo> rooms;
      object cachedSizeId = null;
      int cachedSize = 0;
    }
    
    /// <summary>
    /// One room in a list-rooms reply: tag 1 id, tag 2 room type, tag 3 online user count and
    /// repeated tag 4 room data entries.
    /// </summary>
    public class RoomInfo : ProtocolBuffersMessageBase
    {
      public string Id
      {
        get => id;
        set => id = value;
      }
      
      public string RoomType
      {
        get => roomType;
        set => roomType = value;
      }
      
      public int OnlineUsers
      {
        get => onlineUsers;
        set => onlineUsers = value;
      }
      
      public List<Multiplayer.DictionaryEntry> RoomData
      {
        get => roomData;
        set => roomData = value;
      }
      
      /// <summary>
      /// Writes only non-default fields, in tag order. A room with 0 online users sends no tag 3,
      /// which decodes back as 0.
      /// </summary>
      public void Serialize(ProtocolBuffersWriter writer, object sizeCacheId)
      {
        if (this.id != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(this.id);
        }
        if (this.roomType != null) {
          writer.WriteTag(2, WireType.LengthDelimited);
          writer.WriteString(this.roomType);
        }
        if (this.onlineUsers != 0) {
          writer.WriteTag(3, WireType.Varint);
          writer.WriteInt32(this.onlineUsers);
        }
        if (this.roomData != null && this.roomData.Count > 0) {
          foreach (Multiplayer.DictionaryEntry entry in this.roomData) {
            if (entry != null) {
              writer.WriteTag(4, WireType.LengthDelimited);
              writer.WriteMessage(entry, sizeCacheId);
            }
          }
        }
      }
      
      /// <summary>
      /// Decodes fields by tag into the backing fields. Repeated tag-4 entries are appended to
      /// roomData, which is created on the first one. A known tag with the wrong wire type throws,
      /// and unknown tags are skipped.
      /// </summary>
      public void Deserialize(ProtocolBuffersReader reader)
      {
        int tag;
        WireType wireType;
        
        while (reader.ReadHeader(out tag, out wireType))
        {
          switch (tag)
          {
            case 1: {
              if (wireType == WireType.LengthDelimited) {
                this.id = reader.ReadString();
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(1, "Id");
              }
              break;
            }
            case 2: {
              if (wireType == WireType.LengthDelimited) {
                this.roomType = reader.ReadString();
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(2, "RoomType");
              }
              break;
            }
            case 3: {
              if (wireType == WireType.Varint) {
                this.onlineUsers = reader.ReadInt32();
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(3, "OnlineUsers");
              }
              break;
            }
            case 4: {
              if (wireType == WireType.LengthDelimited) {
                if (this.roomData == null) {
                  this.roomData = new List<Multiplayer.DictionaryEntry>();
                }
                this.roomData.Add(reader.ReadMessage<Multiplayer.DictionaryEntry>(new Multiplayer.DictionaryEntry()));
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(4, "RoomData");
              }
              break;
            }
            default: reader.Skip(tag, wireType); break;
          }
        }
      }
      
      /// <summary>
      /// Must count the same fields under the same conditions as Serialize. Example: Id "r1" gives
      /// 1 + 1 + 2 and OnlineUsers 5 gives 1 + 1, so the total is 6 bytes.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
        
        int size = 0;
        if (this.id != null) {
          size += ProtocolBuffersSizeCalculator.GetTagSize(1)
                  + ProtocolBuffersSizeCalculator.GetStringSize(this.id);
        }
        if (this.roomType != null) {
          size += ProtocolBuffersSizeCalculator.GetTagSize(2)
                  + ProtocolBuffersSizeCalculator.GetStringSize(this.roomType);
        }
        if (this.onlineUsers != 0) {
          size += ProtocolBuffersSizeCalculator.GetTagSize(3)
                  + ProtocolBuffersSizeCalculator.GetInt32Size(this.onlineUsers);
        }
        if (this.roomData != null && this.roomData.Count > 0) {
          foreach (Multiplayer.DictionaryEntry entry in this.roomData) {
            if (entry != null) {
              size += ProtocolBuffersSizeCalculator.GetTagSize(4)
                      + ProtocolBuffersSizeCalculator.GetMessageSize(entry, sizeCacheId);
            }
          }
        }
        
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
      
      string id;
      string roomType;
      int onlineUsers;
      List<Multiplayer.DictionaryEntry> roomData;
      object cachedSizeId = null;
      int cachedSize = 0;
    }
    
    /// <summary>
    /// Base for list-rooms callers. Subclasses supply Convert to turn the reply into T, and the
    /// public fields set before a call become the request.
    /// </summary>
    public abstract class ListRoomsCaller<T>
    {
      /// <summary>
      /// Connection that carries the request; it has to be set before Call or CallAsync.
      /// </summary>
      public Multiplayer Channel;
      Callback<T> onSuccess;
      
      /// <summary>
      /// Set by the first CallAsync and not cleared in this class, so each instance serves at most
      /// one asynchronous call.
      /// </summary>
      bool inUse = false;
      public string RoomType;
      /// <summary>
      /// Plain key/value pairs, turned into the DictionaryEntry list the message carries when a
      /// call is made.
      /// </summary>
      public Dictionary<string, string> SearchCriteria;
      public int ResultLimit;
      public int ResultOffset;
      public bool OnlyDevRooms;
      
      public abstract T Convert(Multiplayer.ListRoomsReplyMessage output);
      
      /// <summary>
      /// Builds the request from the current field values, sends it under method number 30 and
      /// returns Convert of the reply that Call returns. It neither checks nor sets inUse, so it
      /// can be repeated on the same instance.
      /// </summary>
      public T Call()
      {
        var output = Channel.Call<ListRoomsMessage, ListRoomsReplyMessage, PlayerIOError>(
          30,
          new ListRoomsMessage() { RoomType = RoomType, SearchCriteria = DictionaryConverter.Convert(SearchCriteria), ResultLimit = ResultLimit, ResultOffset = ResultOffset, OnlyDevRooms = OnlyDevRooms }
        );
        
        return Convert(output);
      }
      
      public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
      {
        // Checked before any state changes, so a rejected second call leaves the stored callback
        // untouched.
        if (inUse) throw new Exception("Caller already in use");
        inUse = true;
        // Kept in a field because success runs later and needs it after this method has returned.
        this.onSuccess = onSuccess;
        // Sends the same request as Call, with success as the reply handler and onError passed
        // straight through.
        Channel.Call<ListRoomsMessage, ListRoomsReplyMessage, PlayerIOError>(
          30,
          new ListRoomsMessage() { RoomType = RoomType, SearchCriteria = DictionaryConverter.Convert(SearchCriteria), ResultLimit = ResultLimit, ResultOffset = ResultOffset, OnlyDevRooms = OnlyDevRooms },
          new Callback<ListRoomsReplyMessage>(success),
          onError
        );
      }
      
      /// <summary>
      /// Runs Convert on the reply before checking onSuccess, so Convert runs even when no success
      /// callback was given.
      /// </summary>
      void success(ListRoomsReplyMessage output)
      {
        T result = Convert(output);
        if (onSuccess != null) onSuccess(result);
      }
    }
    
    /// <summary>
    /// Request sent under method number 40, carrying an extended room id (tag 1), a new player
    /// count (tag 2) and a closed flag (tag 3).
    /// </summary>
    public class ListRoomsResultAddResultMessage : ProtocolBuffersMessageBase
    {
      string extendedRoomId;
      int newPlayerCount;
      bool closed;
      
      public string ExtendedRoomId
      {
        get => extendedRoomId;
        set => extendedRoomId = value;
      }
      
      public int NewPlayerCount
      {
        get => newPlayerCount;
        set => newPlayerCount = value;
      }
      
      public bool Closed
      {
        get => closed;
        set => closed = value;
      }
      
      /// <summary>
      /// A count of 0 and a false Closed are not written, so the receiving side can't tell them
      /// apart from unset fields.
      /// </summary>
      public void Serialize(ProtocolBuffersWriter writer, object sizeCacheId)
      {
        if (this.extendedRoomId != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(this.extendedRoomId);
        }
        if (this.newPlayerCount != 0) {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteInt32(this.newPlayerCount);
        }
        if (this.closed != false) {
          writer.WriteTag(3, WireType.Varint);
          writer.WriteBool(this.closed);
        }
      }
      
      /// <summary>
      /// Reads the three fields by tag, with the last value winning on repeats. It throws on a
      /// known tag with the wrong wire type and skips unknown tags.
      /// </summary>
      public void Deserialize(ProtocolBuffersReader reader)
      {
        int tag;
        WireType wireType;
        
        while (reader.ReadHeader(out tag, out wireType))
        {
          switch (tag)
          {
            case 1: {
              if (wireType == WireType.LengthDelimited) {
                this.extendedRoomId = reader.ReadString();
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(1, "ExtendedRoomId");
              }
              break;
            }
            case 2: {
              if (wireType == WireType.Varint) {
                this.newPlayerCount = reader.ReadInt32();
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(2, "NewPlayerCount");
              }
              break;
            }
            case 3: {
              if (wireType == WireType.Varint) {
                this.closed = reader.ReadBool();
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(3, "Closed");
              }
              break;
            }
            default: reader.Skip(tag, wireType); break;
          }
        }
      }
      
      /// <summary>
      /// Example: ExtendedRoomId "abc" gives 1 + 1 + 3 and Closed true gives 1 + 1, so the total is
      /// 7 bytes; NewPlayerCount 0 adds nothing.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
        
        int size = 0;
        if (this.extendedRoomId != null) {
          size += ProtocolBuffersSizeCalculator.GetTagSize(1)
                  + ProtocolBuffersSizeCalculator.GetStringSize(this.extendedRoomId);
        }
        if (this.newPlayerCount != 0) {
          size += ProtocolBuffersSizeCalculator.GetTagSize(2)
                  + ProtocolBuffersSizeCalculator.GetInt32Size(this.newPlayerCount);
        }
        if (this.closed != false) {
          size += ProtocolBuffersSizeCalculator.GetTagSize(3)
                  + ProtocolBuffersSizeCalculator.GetBoolSize(this.closed);
        }
        
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
      
      object cachedSizeId = null;
      int cachedSize = 0;
    }
    
    /// <summary>
    /// Empty reply that carries no fields of its own.
    /// </summary>
    public class ListRoomsResultAddReplyMessage : ProtocolBuffersMessageBase
    {
      /// <summary>
      /// Writes nothing, so the encoded reply is zero bytes long.
      /// </summary>
      public void Serialize(ProtocolBuffersWriter writer, object sizeCacheId)
      {
      }
      
      /// <summary>
      /// Consumes and skips every field present, so any content in the input is read to its end and
      /// then ignored.
      /// </summary>
      public void Deserialize(ProtocolBuffersReader reader)
      {
        int tag;
        WireType wireType;
        
        while (reader.ReadHeader(out tag, out wireType))
          reader.Skip(tag, wireType);
      }
      
      /// <summary>
      /// Always 0, but still records the id, so repeat calls with the same object return straight
      /// from the cache.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
        
        int size = 0;
        
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
      
      object cachedSizeId = null;
      int cachedSize = 0;
    }
    
    /// <summary>
    /// Sends a ListRoomsResultAddResultMessage under method number 40. The reply has no content, so
    /// success is reported without a value.
    /// </summary>
    public class ListRoomsResultAddCaller
    {
      public Multiplayer Channel;
      Callback onSuccess;
      
      bool inUse = false;
      public string ExtendedRoomId;
      public int NewPlayerCount;
      public bool Closed;
      
      /// <summary>
      /// Sends the request built from the current field values and discards the reply.
      /// </summary>
      public void Call()
      {
        Channel.Call<ListRoomsResultAddResultMessage, ListRoomsResultAddReplyMessage, PlayerIOError>(
          40,
          new ListRoomsResultAddResultMessage() { ExtendedRoomId = ExtendedRoomId, NewPlayerCount = NewPlayerCount, Closed = Closed }
        );
      }
      
      /// <summary>
      /// inUse is set here and not cleared in this class, so a second CallAsync on the same
      /// instance throws before anything is sent.
      /// </summary>
      public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
      {
        if (inUse) throw new Exception("Caller already in use");
        inUse = true;
        this.onSuccess = onSuccess;
        Channel.Call<ListRoomsResultAddResultMessage, ListRoomsResultAddReplyMessage, PlayerIOError>(
          40,
          new ListRoomsResultAddResultMessage() { ExtendedRoomId = ExtendedRoomId, NewPlayerCount = NewPlayerCount, Closed = Closed },
          new Callback<ListRoomsResultAddReplyMessage>(success),
          onError
        );
      }
      
      /// <summary>
      /// The empty reply is ignored; only its arrival is passed on, and only when a success
      /// callback was given.
      /// </summary>
      void success(ListRoomsResultAddReplyMessage output)
      {
        if (onSuccess != null) onSuccess();
      }
    }
    
    /// <summary>
    /// Error report sent under method number 50. It carries source, error, details and stack trace
    /// as strings in tags 1 to 4, and repeated extra data entries in tag 5.
    /// </summary>
    public class RemoteErrorMessage : ProtocolBuffersMessageBase
    {
      string source;
      string error;
      string details;
      string stacktrace;
      
      public string Source
      {
        get => source;
        set => source = value;
      }
      
      public string Error
      {
        get => error;
        set => error = value;
      }
      
      public string Details
      {
        get => details;
        set => details = value;
      }
      
      public string Stacktrace
      {
        get => stacktrace;
        set => stacktrace = value;
      }
      
      public List<Multiplayer.DictionaryEntry> ExtraData
      {
        get => extraData;
        set => extraData = value;
      }
      
      List<Multiplayer.DictionaryEntry> extraData;
      
      /// <summary>
      /// Null strings are left out, so they decode as null on a new object. Each non-null extra
      /// data entry becomes its own tag-5 record.
      /// </summary>
      public void Serialize(ProtocolBuffersWriter writer, object sizeCacheId)
      {
        if (this.source != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(this.source);
        }
        if (this.error != null) {
          writer.WriteTag(2, WireType.LengthDelimited);
          writer.WriteString(this.error);
        }
        if (this.details != null) {
          writer.WriteTag(3, WireType.LengthDelimited);
          writer.WriteString(this.details);
        }
        if (this.stacktrace != null) {
          writer.WriteTag(4, WireType.LengthDelimited);
          writer.WriteString(this.stacktrace);
        }
        if (this.extraData != null && this.extraData.Count > 0) {
          foreach (Multiplayer.DictionaryEntry entry in this.extraData) {
            if (entry != null) {
              writer.WriteTag(5, WireType.LengthDelimited);
              writer.WriteMessage(entry, sizeCacheId);
            }
          }
        }
      }
      
      /// <summary>
      /// Decodes tags 1 to 4 as strings and appends each tag-5 record to extraData, creating the
      /// list on the first one. A wrong wire type on a known tag throws.
      /// </summary>
      public void Deserialize(ProtocolBuffersReader reader)
      {
        int tag;
        WireType wireType;
        
        while (reader.ReadHeader(out tag, out wireType))
        {
          switch (tag)
          {
            case 1: {
              if (wireType == WireType.LengthDelimited) {
                this.source = reader.ReadString();
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(1, "Source");
              }
              break;
            }
            case 2: {
              if (wireType == WireType.LengthDelimited) {
                this.error = reader.ReadString();
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(2, "Error");
              }
              break;
            }
            case 3: {
              if (wireType == WireType.LengthDelimited) {
                this.details = reader.ReadString();
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(3, "Details");
              }
              break;
            }
            case 4: {
              if (wireType == WireType.LengthDelimited) {
                this.stacktrace = reader.ReadString();
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(4, "Stacktrace");
              }
              break;
            }
            case 5: {
              if (wireType == WireType.LengthDelimited) {
                if (this.extraData == null) {
                  this.extraData = new List<Multiplayer.DictionaryEntry>();
                }
                this.extraData.Add(reader.ReadMessage<Multiplayer.DictionaryEntry>(new Multiplayer.DictionaryEntry()));
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(5, "ExtraData");
              }
              break;
            }
            default: reader.Skip(tag, wireType); break;
          }
        }
      }
      
      /// <summary>
      /// Mirrors Serialize field by field. If the two drift apart, the size computed here won't
      /// match the bytes written.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
        int size = 0;

        if (this.source != null) {
          size += ProtocolBuffersSizeCalculator.GetTagSize(1)
                  + ProtocolBuffersSizeCalculator.GetStringSize(this.source);
        }
        if (this.error != null) {
          size += ProtocolBuffersSizeCalculator.GetTagSize(2)
                  + ProtocolBuffersSizeCalculator.GetStringSize(this.error);
        }
        if (this.details != null) {
          size += ProtocolBuffersSizeCalculator.GetTagSize(3)
                  + ProtocolBuffersSizeCalculator.GetStringSize(this.details);
        }
        if (this.stacktrace != null) {
          size += ProtocolBuffersSizeCalculator.GetTagSize(4)
                  + ProtocolBuffersSizeCalculator.GetStringSize(this.stacktrace);
        }
        if (this.extraData != null && this.extraData.Count > 0) {
          foreach (Multiplayer.DictionaryEntry entry in this.extraData) {
            if (entry != null) {
              size += ProtocolBuffersSizeCalculator.GetTagSize(5)
                      + ProtocolBuffersSizeCalculator.GetMessageSize(entry, sizeCacheId);
            }
          }
        }
        
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
      
      object cachedSizeId = null;
      int cachedSize = 0;
    }
    
    /// <summary>
    /// Empty reply to the error report: nothing is written, every field is skipped on read, and the
    /// size is always 0.
    /// </summary>
    public class RemoteErrorReplyMessage : ProtocolBuffersMessageBase
    {
      public void Serialize(ProtocolBuffersWriter writer, object sizeCacheId)
      {
      }
      
      public void Deserialize(ProtocolBuffersReader reader)
      {
        int tag;
        WireType wireType;
        
        while (reader.ReadHeader(out tag, out wireType))
          reader.Skip(tag, wireType);
      }
      
      public int CalculateSize(object sizeCacheId)
      {
        if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
        
        int size = 0;
        
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
      
      object cachedSizeId = null;
      int cachedSize = 0;
    }
    
    /// <summary>
    /// Sends a RemoteErrorMessage under method number 50 built from its public fields; ExtraData is
    /// converted when the call is made.
    /// </summary>
    public class RemoteErrorCaller
    {
      public Multiplayer Channel;
      Callback onSuccess;
      bool inUse = false;

      public string Source;
      public string Error;
      public string Details;
      public string Stacktrace;
      public Dictionary<string, string> ExtraData;
      
      /// <summary>
      /// Blocking form; the reply carries nothing and is discarded.
      /// </summary>
      public void Call()
      {
        Channel.Call<RemoteErrorMessage, RemoteErrorReplyMessage, PlayerIOError>(
          50,
          new RemoteErrorMessage() { Source = Source, Error = Error, Details = Details, Stacktrace = Stacktrace, ExtraData = DictionaryConverter.Convert(ExtraData) }
        );
      }
      
      /// <summary>
      /// Single-use like the other callers: a second CallAsync on the same instance throws before
      /// sending.
      /// </summary>
      public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
      {
        if (inUse) throw new Exception("Caller already in use");
        inUse = true;
        this.onSuccess = onSuccess;
        Channel.Call<RemoteErrorMessage, RemoteErrorReplyMessage, PlayerIOError>(
          50,
          new RemoteErrorMessage() { Source = Source, Error = Error, Details = Details, Stacktrace = Stacktrace, ExtraData = DictionaryConverter.Convert(ExtraData) },
          new Callback<RemoteErrorReplyMessage>(success),
          onError
        );
      }
      
      /// <summary>
      /// Calls onSuccess with no arguments, if one was given.
      /// </summary>
      void success(RemoteErrorReplyMessage output)
      {
        if (onSuccess != null) onSuccess();
      }
    }
    
    /// <summary>
    /// Room update sent under method number 53: extended room id (tag 1), Visible as a varint int
    /// (tag 2) and repeated room data entries (tag 3).
    /// </summary>
    public class UpdateRoomMessage : ProtocolBuffersMessageBase
    {
      string extendedRoomId;
      int visible;
      List<Multiplayer.DictionaryEntry> roomData;
      
      public string ExtendedRoomId
      {
        get => extendedRoomId;
        set => extendedRoomId = value;
      }
      
      /// <summary>
      /// An int rather than a bool. Only non-zero values are sent, so 0 and unset are the same on
      /// the wire.
      /// </summary>
      public int Visible
      {
        get => visible;
        set => visible = value;
      }
      
      public List<Multiplayer.DictionaryEntry> RoomData
      {
        get => roomData;
        set => roomData = value;
      }
      
      /// <summary>
      /// Writes the three fields in tag order, leaving out a null id, a zero Visible and a null or
      /// empty room data list, and skipping null entries.
      /// </summary>
      public void Serialize(ProtocolBuffersWriter writer, object sizeCacheId)
      {
        if (this.extendedRoomId != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(this.extendedRoomId);
        }
        if (this.visible != 0) {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteInt32(this.visible);
        }
        if (this.roomData != null && this.roomData.Count > 0) {
          foreach (Multiplayer.DictionaryEntry entry in this.roomData) {
            if (entry != null) {
              writer.WriteTag(3, WireType.LengthDelimited);
              writer.WriteMessage(entry, sizeCacheId);
            }
          }
        }
      }
      
      /// <summary>
      /// Tag 2 must be a varint and tags 1 and 3 length-delimited, or the read throws. Unknown tags
      /// are skipped, and room data entries are appended to the existing list.
      /// </summary>
      public void Deserialize(ProtocolBuffersReader reader)
      {
        int tag;
        WireType wireType;
        
        while (reader.ReadHeader(out tag, out wireType))
        {
          switch (tag)
          {
            case 1: {
              if (wireType == WireType.LengthDelimited) {
                this.extendedRoomId = reader.ReadString();
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(1, "ExtendedRoomId");
              }
              break;
            }
            case 2: {
              if (wireType == WireType.Varint) {
                this.visible = reader.ReadInt32();
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(2, "Visible");
              }
              break;
            }
            case 3: {
              if (wireType == WireType.LengthDelimited) {
                if (this.roomData == null) {
                  this.roomData = new List<Multiplayer.DictionaryEntry>();
                }
                this.roomData.Add(reader.ReadMessage<Multiplayer.DictionaryEntry>(new Multiplayer.DictionaryEntry()));
              }
              else {
                throw new ProtocolBuffersErrors.InvalidPacketException(3, "RoomData");
              }
              break;
            }
            default: reader.Skip(tag, wireType); break;
          }
        }
      }
      
      /// <summary>
      /// Example: ExtendedRoomId "x" gives 1 + 1 + 1 and Visible 1 gives 1 + 1, so with no room
      /// data the total is 5 bytes.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
        
        int size = 0;
        if (this.extendedRoomId != null) {
          size += ProtocolBuffersSizeCalculator.GetTagSize(1)
                  + ProtocolBuffersSizeCalculator.GetStringSize(this.extendedRoomId);
        }
        if (this.visible != 0) {
          size += ProtocolBuffersSizeCalculator.GetTagSize(2)
                  + ProtocolBuffersSizeCalculator.GetInt32Size(this.visible);
        }
        if (this.roomData != null && this.roomData.Count > 0) {
          foreach (Multiplayer.DictionaryEntry entry in this.roomData) {
            if (entry != null) {
              size += ProtocolBuffersSizeCalculator.GetTagSize(3)
                      + ProtocolBuffersSizeCalculator.GetMessageSize(entry, sizeCacheId);
            }
          }
        }
        
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
      
      object cachedSizeId = null;
      int cachedSize = 0;
    }
    
    public class UpdateRoomReplyMessage : ProtocolBuffersMessageBase
    {
      public void Serialize(ProtocolBuffersWriter writer, object sizeCacheId)
      {
      }
      
      public void Deserialize(ProtocolBuffersReader reader)
      {
        int tag;
        WireType wireType;
        
        while (reader.ReadHeader(out tag, out wireType))
          reader.Skip(tag, wireType);
      }
      
      public int CalculateSize(object sizeCacheId)
      {
        if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
        
        int size = 0;
        
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = size;
        return size;
      }
      
      object cachedSizeId = null;
      int cachedSize = 0;
    }
    
    /// <summary>
    /// Sends an UpdateRoomMessage under method number 53; RoomData is converted from a plain
    /// dictionary when the call is made.
    /// </summary>
    public class UpdateRoomCaller
    {
      public Multiplayer Channel;
      Callback onSuccess;
      bool inUse = false;

      public string ExtendedRoomId;
      public int Visible;
      public Dictionary<string, string> RoomData;
      
      /// <summary>
      /// Blocking form with no result; the empty reply is discarded.
      /// </summary>
      public void Call()
      {
        Channel.Call<UpdateRoomMessage, UpdateRoomReplyMessage, PlayerIOError>(
          53,
          new UpdateRoomMessage() { ExtendedRoomId = ExtendedRoomId, Visible = Visible, RoomData = DictionaryConverter.Convert(RoomData) }
        );
      }
      
      /// <summary>
      /// Throws on a second use of the same instance. Otherwise it stores onSuccess and sends with
      /// success as the reply handler.
      /// </summary>
      public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
      {
        if (inUse) throw new Exception("Caller already in use");
        inUse = true;
        this.onSuccess = onSuccess;
        Channel.Call<UpdateRoomMessage, UpdateRoomReplyMessage, PlayerIOError>(
          53,
          new UpdateRoomMessage() { ExtendedRoomId = ExtendedRoomId, Visible = Visible, RoomData = DictionaryConverter.Convert(RoomData) },
          new Callback<UpdateRoomReplyMessage>(success),
          onError
        );
      }
      
      /// <summary>
      /// Calls onSuccess with no arguments, if one was given.
      /// </summary>
      void success(UpdateRoomReplyMessage output)
      {
        if (onSuccess != null) onSuccess();
      }
    }
    
    public partial class RoomListResultSetMessage : ProtocolBuffersMessageBase
    {
      /// <summary>
      /// Sent as repeated tag-1 records, one nested message per non-null entry.
      /// </summary>
      List<Multiplayer.TreeEntry> treeEntries;
      bool expectMoreUpdates;
      
      public List<Multiplayer.TreeEntry> TreeEntries
      {
        get => treeEntries;
        set => treeEntries = value;
      }
      
      public bool ExpectMoreUpdates
      {
        get => expectMoreUpdates;
        set => expectMoreUpdates = value;
      }
      
      /// <summary>
      /// Writes each non-null tree entry as a tag-1 record, then tag 2 only when ExpectMoreUpdates
      /// is true. A false flag leaves no bytes, so it reads back as false.
      /// </summary>
      public void Serialize(ProtocolBuffersWriter writer, object sizeCacheId)
      {
        if (this.treeEntries != null && this.treeEntries.Count > 0) {
          foreach (Multiplayer.TreeEntry entry in this.treeEntries) {
            if (entry != null) {
              writer.WriteTag(1, WireType.LengthDelimited);
              writer.WriteMessage(entry, sizeCacheId);
            }
          }
        }
        if (this.expectMoreUpdates != false) {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteBool(this.expectMoreUpdates);
        }
      }
    }
  }
}
