/*
 * Defines message classes that write themselves as numbered fields tagged with a wire type, and
 * caller classes that send some of them over a channel. Each message's Serialize writes only the
 * fields that are set, in tag order, through identifier1080. Deserialize loops over headers from
 * identifier1078 and fills the matching properties. CalculateSize adds up the identifier1079 tag
 * and payload sizes and caches the total against a key object supplied by the caller. The callers
 * identifier314<T>, identifier321 and identifier325<T> copy their public fields into a new request
 * and pass it with a fixed number (97, 100 or 103) to identifier115.Call. They then hand the reply
 * to a Convert override or a plain callback.
 */
using System.Collections.Generic;
using System;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
      public partial class identifier306: identifier1054 {
        /// <summary>
        /// Backs field 1, a length-delimited string; null leaves the field out of Serialize and
        /// CalculateSize, while an empty string is still written.
        /// </summary>
        public string identifier307 {
          get { return im; }
          set { im = value; }
        }
        /// <summary>
        /// Backs field 2, a length-delimited string handled the same way as field 1.
        /// </summary>
        public string identifier308 {
          get { return io; }
          set { io = value; }
        }
        /// <summary>
        /// Backs repeated field 3: each non-null element becomes its own tag-3 entry, and a null or
        /// empty list writes nothing.
        /// </summary>
        public List<identifier247> identifier309 {
          get { return ip; }
          set { ip = value; }
        }
        /// <summary>
        /// Backs repeated field 4, encoded like field 3 but under tag 4.
        /// </summary>
        public List<identifier247> identifier310 {
          get { return iq; }
          set { iq = value; }
        }
        /// <summary>
        /// Backs field 5, a varint int; zero is never written, so reading back an absent field and
        /// a zero both give 0.
        /// </summary>
        public int identifier311 {
          get { return ir; }
          set { ir = value; }
        }
    #region Serialize / Deserialize / CalculateSize
        /// <summary>
        /// Writes fields in ascending tag order, using the same skip rules CalculateSize applies,
        /// so the size it reports matches what is written here; the key is forwarded to
        /// WriteMessage for nested messages.
        /// </summary>
        public void Serialize(identifier1080 writer, object sizeCacheId) {
          if (identifier307 != null) {
            writer.WriteTag(1, identifier1058.LengthDelimited);
            writer.WriteString(identifier307);
          }
          if (identifier308 != null) {
            writer.WriteTag(2, identifier1058.LengthDelimited);
            writer.WriteString(identifier308);
          }
          // With a list of three elements where one is null, two tag-3 entries are written; the
          // null element is dropped, not encoded, so a round trip yields a shorter list.
          if (identifier309 != null && identifier309.Count > 0) {
            foreach (identifier247 i in identifier309) {
              if (i != null) {
                writer.WriteTag(3, identifier1058.LengthDelimited);
                writer.WriteMessage(i, sizeCacheId);
              }
            }
          }
          // Same per-element rule as field 3, under tag 4; both lists are written fully, one after
          // the other, never interleaved.
          if (identifier310 != null && identifier310.Count > 0) {
            foreach (identifier247 i in identifier310) {
              if (i != null) {
                writer.WriteTag(4, identifier1058.LengthDelimited);
                writer.WriteMessage(i, sizeCacheId);
              }
            }
          }
          // Only a non-zero value is sent; negative values still go through WriteInt32 with the
          // Varint wire type.
          if (identifier311 != 0) {
            writer.WriteTag(5, identifier1058.Varint);
            writer.WriteInt32(identifier311);
          }
        }

        /// <summary>
        /// Reads headers until ReadHeader returns false and dispatches on the tag. A known tag with
        /// the wrong wire type throws identifier1074 carrying the tag number and a label; unknown
        /// tags are passed to Skip rather than rejected.
        /// </summary>
        public void Deserialize(identifier1078 reader) {
          int tag;
          identifier1058 wt;
          while (reader.ReadHeader(out tag, out wt)) {
            switch (tag) {
              case 1: {
                if (wt == identifier1058.LengthDelimited) {
                  // If tag 1 appears twice, the later string overwrites the earlier one, so the
                  // last occurrence wins.
                  identifier307 = reader.ReadString();
                } else {
                  throw new identifier1073.identifier1074(1, "Table");
                }
                break;
              }
              case 2: {
                if (wt == identifier1058.LengthDelimited) {
                  identifier308 = reader.ReadString();
                } else {
                  throw new identifier1073.identifier1074(2, "Index");
                }
                break;
              }
              case 3: {
                if (wt == identifier1058.LengthDelimited) {
                  // The list is created only when the first tag-3 entry arrives, so it stays null
                  // when none is present; entries are appended to any list already on the
                  // instance.
                  if (identifier309 == null) {
                    identifier309 = new List<identifier247>();
                  }
                  // Each entry is decoded into a new identifier247 by ReadMessage and added in
                  // arrival order.
                  identifier309.Add(reader.ReadMessage(new identifier247()));
                } else {
                  throw new identifier1073.identifier1074(3, "StartIndexValue");
                }
                break;
              }
              case 4: {
                if (wt == identifier1058.LengthDelimited) {
                  // Created only when the first tag-4 entry arrives, like the list for field 3.
                  if (identifier310 == null) {
                    identifier310 = new List<identifier247>();
                  }
                  identifier310.Add(reader.ReadMessage(new identifier247()));
                } else {
                  throw new identifier1073.identifier1074(4, "StopIndexValue");
                }
                break;
              }
              case 5: {
                if (wt == identifier1058.Varint) {
                  // Overwrites any earlier tag-5 value; a value sent as zero reads back the same
                  // as one that was never sent.
                  identifier311 = reader.ReadInt32();
                } else {
                  throw new identifier1073.identifier1074(5, "Limit");
                }
                break;
              }
              default: {
                // Unknown tags of any wire type are skipped, so the loop keeps reading the
                // remaining fields.
                reader.Skip(tag, wt);
                break;
              }
            }
          }
        }

        /// <summary>
        /// Key of the last computed size; `==` on object compares references, so the cache is
        /// reused only for the very same key object.
        /// </summary>
        private object cachedSizeId = null;
        private int cachedSize = 0;
        /// <summary>
        /// Returns cachedSize when called again with the same key. Otherwise it sums tag size plus
        /// payload size for every field Serialize would write, stores the total under the key and
        /// returns it. Property changes made after that are not seen until a different key is
        /// passed. Because the key starts as null, a null key on a fresh instance returns 0 without
        /// summing.
        /// </summary>
        public int CalculateSize(object sizeCacheId) {
          if (cachedSizeId == sizeCacheId) {
            return cachedSize;
          } else {
            int size = 0;
            if (identifier307 != null) {
              // A non-null string adds GetTagSize(1) plus GetStringSize of that string; an empty
              // string still counts, because only null is skipped.
              size += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier307);
            }
            if (identifier308 != null) {
              size += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier308);
            }
            if (identifier309 != null && identifier309.Count > 0) {
              foreach (identifier247 i in identifier309) {
                if (i != null) {
                  // The same key is passed to GetMessageSize for each non-null element, matching
                  // what Serialize forwards to WriteMessage.
                  size += identifier1079.GetTagSize(3) + identifier1079.GetMessageSize(i, sizeCacheId);
                }
              }
            }
            if (identifier310 != null && identifier310.Count > 0) {
              foreach (identifier247 i in identifier310) {
                if (i != null) {
                  size += identifier1079.GetTagSize(4) + identifier1079.GetMessageSize(i, sizeCacheId);
                }
              }
            }
            // Mirrors the Serialize rule: a zero value adds nothing to the size.
            if (identifier311 != 0) {
              size += identifier1079.GetTagSize(5) + identifier1079.GetInt32Size(identifier311);
            }
            // The key and size are stored only after the full sum, so a throwing helper leaves the
            // previous cache in place.
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
          }
        }
    #endregion
      }
    }
}
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
      public partial class identifier312: identifier1054 {
        /// <summary>
        /// Holds the repeated field 1 entries; null and empty both encode to zero bytes.
        /// </summary>
        private List<identifier265> objects;
        public List<identifier265> identifier313 {
          get { return objects; }
          set { objects = value; }
        }
    #region Serialize / Deserialize / CalculateSize
        /// <summary>
        /// Writes one tag-1 entry per non-null element; null elements are dropped.
        /// </summary>
        public void Serialize(identifier1080 writer, object sizeCacheId) {
          if (identifier313 != null && identifier313.Count > 0) {
            foreach (identifier265 i in identifier313) {
              if (i != null) {
                writer.WriteTag(1, identifier1058.LengthDelimited);
                writer.WriteMessage(i, sizeCacheId);
              }
            }
          }
        }

        /// <summary>
        /// Appends each tag-1 entry to the list, creating it on the first entry; any other tag is
        /// skipped.
        /// </summary>
        public void Deserialize(identifier1078 reader) {
          int tag;
          identifier1058 wt;
          while (reader.ReadHeader(out tag, out wt)) {
            switch (tag) {
              case 1: {
                if (wt == identifier1058.LengthDelimited) {
                  if (identifier313 == null) {
                    identifier313 = new List<identifier265>();
                  }
                  // Each entry is decoded into a new identifier265 and kept in arrival order.
                  identifier313.Add(reader.ReadMessage(new identifier265()));
                } else {
                  throw new identifier1073.identifier1074(1, "Objects");
                }
                break;
              }
              default: {
                reader.Skip(tag, wt);
                break;
              }
            }
          }
        }

        private object cachedSizeId = null;
        private int cachedSize = 0;
        /// <summary>
        /// Uses the same key-based cache as the other messages; the sum covers only the non-null
        /// list elements.
        /// </summary>
        public int CalculateSize(object sizeCacheId) {
          if (cachedSizeId == sizeCacheId) {
            return cachedSize;
          } else {
            int size = 0;
            if (identifier313 != null && identifier313.Count > 0) {
              foreach (identifier265 i in identifier313) {
                if (i != null) {
                  size += identifier1079.GetTagSize(1) + identifier1079.GetMessageSize(i, sizeCacheId);
                }
              }
            }
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
          }
        }
    #endregion
      }
    }
}
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
      /// <summary>
      /// Abstract caller for call number 97. Callers set Channel and the query fields first, and
      /// subclasses supply Convert to turn the identifier312 reply into T. Channel must be
      /// non-null, or the call throws a NullReferenceException.
      /// </summary>
      public abstract class identifier314<T> {
        public identifier115 Channel;
        /// <summary>
        /// Set by CallAsync and read by success when the reply arrives.
        /// </summary>
        private Callback<T> onSuccess;
        public string Table;
        public string Index;
        /// <summary>
        /// The list is handed to the request as is, not copied, so null elements in it are dropped
        /// on the wire.
        /// </summary>
        public List<identifier247> StartIndexValue;
        public List<identifier247> StopIndexValue;
        /// <summary>
        /// Copied into field 5; left at 0, it is not sent at all.
        /// </summary>
        public int Limit;

        /// <summary>
        /// Sends a request built from the current field values with number 97 and returns Convert
        /// of the reply. It neither checks nor sets inUse, so it can run any number of times.
        /// </summary>
        public T Call() {
          return Convert(Channel.Call<identifier306, identifier312, PlayerIOError>(97, new identifier306 {
            identifier307 = Table,
            identifier308 = Index,
            identifier309 = StartIndexValue,
            identifier310 = StopIndexValue,
            identifier311 = Limit,
          } ));
        }

        /// <summary>
        /// Builds the same request as Call but passes success and onError to Channel.Call, so the
        /// reply reaches the caller through Convert and onSuccess.
        /// </summary>
        public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
          // The flag is set before the call and is not cleared anywhere in this class, so each
          // instance accepts one asynchronous call and a second throws.
          if (!inUse) {
            inUse = true;
            // Stored before Channel.Call so it is already in place whenever success runs.
            this.onSuccess = onSuccess;
            Channel.Call<
              identifier306, identifier312, PlayerIOError>(97, new identifier306 {
              identifier307 = Table,
              identifier308 = Index,
              identifier309 = StartIndexValue,
              identifier310 = StopIndexValue,
              identifier311 = Limit,
            }, success, onError);
          } else {
            // Thrown when CallAsync is reached with inUse already set; the channel is not called.
            throw new Exception("Caller already in use");
          }
        }

        /// <summary>
        /// Guards CallAsync only; Call ignores it.
        /// </summary>
        private bool inUse = false;
        /// <summary>
        /// Convert runs before the null check, so it runs even when no success callback was given;
        /// if it throws, onSuccess is not invoked.
        /// </summary>
        private void success(identifier312 output) {
          T value = Convert(output);
          if (onSuccess != null) {
            onSuccess.Invoke(value);
          }
        }

        /// <summary>
        /// Shared by Call and success, so both paths produce the same T for the same reply.
        /// </summary>
        public abstract T Convert(identifier312 output);
      }
    }
}
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
      public partial class identifier315: identifier1054 {
        /// <summary>
        /// Backing field for field 1, a length-delimited string that is omitted when null.
        /// </summary>
        private string table;
        public string identifier316 {
          get { return table; }
          set { table = value; }
        }
        /// <summary>
        /// Backing field for field 2, omitted when null.
        /// </summary>
        private string index;
        public string identifier317 {
          get { return index; }
          set { index = value; }
        }
        /// <summary>
        /// Backing list for repeated field 3; each non-null element is written as its own entry.
        /// </summary>
        private List<identifier247> startIndexValue;
        public List<identifier247> identifier318 {
          get { return startIndexValue; }
          set { startIndexValue = value; }
        }
        /// <summary>
        /// Backing list for repeated field 4, handled the same way as field 3.
        /// </summary>
        private List<identifier247> stopIndexValue;
        public List<identifier247> identifier319 {
          get { return stopIndexValue; }
          set { stopIndexValue = value; }
        }
    #region Serialize / Deserialize / CalculateSize
        /// <summary>
        /// Uses the same layout as identifier306 for tags 1 to 4 and has no tag 5, so any limit
        /// value is outside this message.
        /// </summary>
        public void Serialize(identifier1080 writer, object sizeCacheId) {
          if (identifier316 != null) {
            writer.WriteTag(1, identifier1058.LengthDelimited);
            writer.WriteString(identifier316);
          }
          if (identifier317 != null) {
            writer.WriteTag(2, identifier1058.LengthDelimited);
            writer.WriteString(identifier317);
          }
          // A null or empty list writes nothing, and null elements inside it are skipped.
          if (identifier318 != null && identifier318.Count > 0) {
            foreach (identifier247 i in identifier318) {
              if (i != null) {
                writer.WriteTag(3, identifier1058.LengthDelimited);
                writer.WriteMessage(i, sizeCacheId);
              }
            }
          }
          if (identifier319 != null && identifier319.Count > 0) {
            foreach (identifier247 i in identifier319) {
              if (i != null) {
                writer.WriteTag(4, identifier1058.LengthDelimited);
                writer.WriteMessage(i, sizeCacheId);
              }
            }
          }
        }

        /// <summary>
        /// Fills tags 1 to 4 like identifier306.Deserialize; a tag 5 from the peer falls to the
        /// default case and is skipped.
        /// </summary>
        public void Deserialize(identifier1078 reader) {
          int tag;
          identifier1058 wt;
          while (reader.ReadHeader(out tag, out wt)) {
            switch (tag) {
              case 1: {
                if (wt == identifier1058.LengthDelimited) {
                  identifier316 = reader.ReadString();
                } else {
                  throw new identifier1073.identifier1074(1, "Table");
                }
                break;
              }
              case 2: {
                if (wt == identifier1058.LengthDelimited) {
                  identifier317 = reader.ReadString();
                } else {
                  throw new identifier1073.identifier1074(2, "Index");
                }
                break;
              }
              case 3: {
                if (wt == identifier1058.LengthDelimited) {
                  if (identifier318 == null) {
                    identifier318 = new List<identifier247>();
                  }
                  // Appends to any list already set on the instance; it does not replace it.
                  identifier318.Add(reader.ReadMessage(new identifier247()));
                } else {
                  throw new identifier1073.identifier1074(3, "StartIndexValue");
                }
                break;
              }
              case 4: {
                if (wt == identifier1058.LengthDelimited) {
                  if (identifier319 == null) {
                    identifier319 = new List<identifier247>();
                  }
                  // Same lazy creation and appending as field 3.
                  identifier319.Add(reader.ReadMessage(new identifier247()));
                } else {
                  throw new identifier1073.identifier1074(4, "StopIndexValue");
                }
                break;
              }
              default: {
                reader.Skip(tag, wt);
                break;
              }
            }
          }
        }

        private object cachedSizeId = null;
        private int cachedSize = 0;
        /// <summary>
        /// Caches by key reference like the other messages; the total covers the two strings and
        /// every non-null element of both lists.
        /// </summary>
        public int CalculateSize(object sizeCacheId) {
          if (cachedSizeId == sizeCacheId) {
            return cachedSize;
          } else {
            int size = 0;
            if (identifier316 != null) {
              size += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier316);
            }
            if (identifier317 != null) {
              size += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier317);
            }
            if (identifier318 != null && identifier318.Count > 0) {
              foreach (identifier247 i in identifier318) {
                if (i != null) {
                  size += identifier1079.GetTagSize(3) + identifier1079.GetMessageSize(i, sizeCacheId);
                }
              }
            }
            if (identifier319 != null && identifier319.Count > 0) {
              foreach (identifier247 i in identifier319) {
                if (i != null) {
                  size += identifier1079.GetTagSize(4) + identifier1079.GetMessageSize(i, sizeCacheId);
                }
              }
            }
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
          }
        }
    #endregion
      }
    }
}
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
      public partial class identifier320: identifier1054 {
    #region Serialize / Deserialize / CalculateSize
        /// <summary>
        /// The message has no fields, so nothing is written and its encoded body is empty.
        /// </summary>
        public void Serialize(identifier1080 writer, object sizeCacheId) {
        }

        /// <summary>
        /// No tag is known here, so every incoming field is skipped; the loop only drains the
        /// reader.
        /// </summary>
        public void Deserialize(identifier1078 reader) {
          int tag;
          identifier1058 wt;
          while (reader.ReadHeader(out tag, out wt)) {
            switch (tag) {
              default: {
                reader.Skip(tag, wt);
                break;
              }
            }
          }
        }

        private object cachedSizeId = null;
        private int cachedSize = 0;
        /// <summary>
        /// The result is always 0; the key is still stored, so a repeat call with it returns early.
        /// </summary>
        public int CalculateSize(object sizeCacheId) {
          if (cachedSizeId == sizeCacheId) {
            return cachedSize;
          } else {
            int size = 0;
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
          }
        }
    #endregion
      }
    }
}
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
      /// <summary>
      /// Caller for call number 100. It sends identifier315 built from its public fields and gets
      /// back the empty identifier320, so success only signals completion.
      /// </summary>
      public class identifier321 {
        public identifier115 Channel;
        private Callback onSuccess;
        public string Table;
        public string Index;
        public List<identifier247> StartIndexValue;
        public List<identifier247> StopIndexValue;

        /// <summary>
        /// The identifier320 reply is discarded; returning normally is the only result.
        /// </summary>
        public void Call() {
          Channel.Call<
            identifier315, identifier320, PlayerIOError>(100, new identifier315 {
            identifier316 = Table,
            identifier317 = Index,
            identifier318 = StartIndexValue,
            identifier319 = StopIndexValue,
          } );
        }

        /// <summary>
        /// Mirrors identifier314.CallAsync: it stores the no-argument callback and sends the
        /// request with success and onError.
        /// </summary>
        public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
          // Set once and not cleared in this class, so a second CallAsync on the same instance
          // throws.
          if (!inUse) {
            inUse = true;
            this.onSuccess = onSuccess;
            Channel.Call<
              identifier315, identifier320, PlayerIOError>(100, new identifier315 {
              identifier316 = Table,
              identifier317 = Index,
              identifier318 = StartIndexValue,
              identifier319 = StopIndexValue,
            }, success, onError);
          } else {
            throw new Exception("Caller already in use");
          }
        }

        private bool inUse = false;
        /// <summary>
        /// The empty reply is ignored; only the no-argument callback runs, and only if one was
        /// given.
        /// </summary>
        private void success(identifier320 output) {
          if (onSuccess != null) {
            onSuccess.Invoke();
          }
        }
      }
    }
}
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
      public partial class identifier322: identifier1054 {
    #region Serialize / Deserialize / CalculateSize
        /// <summary>
        /// No fields, so the request body is empty.
        /// </summary>
        public void Serialize(identifier1080 writer, object sizeCacheId) {
        }

        /// <summary>
        /// Skips every field it meets, since none are defined.
        /// </summary>
        public void Deserialize(identifier1078 reader) {
          int tag;
          identifier1058 wt;
          while (reader.ReadHeader(out tag, out wt)) {
            switch (tag) {
              default: {
                reader.Skip(tag, wt);
                break;
              }
            }
          }
        }

        private object cachedSizeId = null;
        private int cachedSize = 0;
        /// <summary>
        /// The result is always 0 and is stored under the key like the other messages.
        /// </summary>
        public int CalculateSize(object sizeCacheId) {
          if (cachedSizeId == sizeCacheId) {
            return cachedSize;
          } else {
            int size = 0;
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
          }
        }
    #endregion
      }
    }
}
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
      public partial class identifier323: identifier1054 {
        /// <summary>
        /// Single nested message in field 1; null omits it.
        /// </summary>
        private identifier265 playerObject;
        public identifier265 identifier324 {
          get { return playerObject; }
          set { playerObject = value; }
        }
    #region Serialize / Deserialize / CalculateSize
        /// <summary>
        /// Writes tag 1 and the nested message only when it is non-null, forwarding the key to
        /// WriteMessage.
        /// </summary>
        public void Serialize(identifier1080 writer, object sizeCacheId) {
          if (identifier324 != null) {
            writer.WriteTag(1, identifier1058.LengthDelimited);
            writer.WriteMessage(identifier324, sizeCacheId);
          }
        }

        /// <summary>
        /// Reads field 1 as a nested message and skips every other tag.
        /// </summary>
        public void Deserialize(identifier1078 reader) {
          int tag;
          identifier1058 wt;
          while (reader.ReadHeader(out tag, out wt)) {
            switch (tag) {
              case 1: {
                if (wt == identifier1058.LengthDelimited) {
                  // A second tag 1 replaces the earlier object with a newly decoded identifier265
                  // instead of merging into it.
                  identifier324 = reader.ReadMessage(new identifier265());
                } else {
                  throw new identifier1073.identifier1074(1, "PlayerObject");
                }
                break;
              }
              default: {
                reader.Skip(tag, wt);
                break;
              }
            }
          }
        }

        private object cachedSizeId = null;
        private int cachedSize = 0;
        /// <summary>
        /// The size is zero when field 1 is null; otherwise it is GetTagSize(1) plus GetMessageSize
        /// of the nested object under the same key.
        /// </summary>
        public int CalculateSize(object sizeCacheId) {
          if (cachedSizeId == sizeCacheId) {
            return cachedSize;
          } else {
            int size = 0;
            if (identifier324 != null) {
              size += identifier1079.GetTagSize(1) + identifier1079.GetMessageSize(identifier324, sizeCacheId);
            }
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
          }
        }
    #endregion
      }
    }
}
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
      /// <summary>
      /// Caller for call number 103. It sends an empty identifier322 and relies on a subclass's
      /// Convert to turn the identifier323 reply into T.
      /// </summary>
      public abstract class identifier325<T> {
        public identifier115 Channel;
        private Callback<T> onSuccess;

        /// <summary>
        /// Returns Convert of the reply; like the other Call methods, it ignores inUse.
        /// </summary>
        public T Call() {
          return Convert(Channel.Call<
            identifier322, identifier323, PlayerIOError>(103, new identifier322 {
          } ));
        }

        /// <summary>
        /// Sends the empty request with success and onError; the inUse flag limits each instance to
        /// one asynchronous call.
        /// </summary>
        public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
          if (!inUse) {
            inUse = true;
            this.onSuccess = onSuccess;
            Channel.Call<
              identifier322, identifier323, PlayerIOError>(103, new identifier322 {
            }, success, onError);
          } else {
            throw new Exception("Caller already in use");
          }
        }

        private bool inUse = false;
        /// <summary>
        /// Converts first and then invokes onSuccess if it is set, so Convert runs even without a
        /// callback.
        /// </summary>
        private void success(identifier323 output) {
          T value = Convert(output);
          if (onSuccess != null) {
            onSuccess.Invoke(value);
          }
        }

        /// <summary>
        /// May receive a reply whose field 1 is null when the peer sent no tag 1, so overrides need
        /// to handle that case.
        /// </summary>
        public abstract T Convert(identifier323 output);
      }
    }
}
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
      public partial class identifier326: identifier1054 {
        /// <summary>
        /// Field 1, an unsigned varint; 0 is not written, so a page of 0 and no page read back the
        /// same.
        /// </summary>
        private uint page;
        public uint identifier327 {
          get { return page; }
          set { page = value; }
        }
        /// <summary>
        /// Field 2, an unsigned varint with the same zero-omission rule.
        /// </summary>
        private uint pageSize;
        public uint identifier328 {
          get { return pageSize; }
          set { pageSize = value; }
        }
        /// <summary>
        /// Field 3, a length-delimited string omitted when null.
        /// </summary>
        private string targetUserId;
        public string identifier329 {
          get { return targetUserId; }
          set { targetUserId = value; }
        }
    #region Serialize / Deserialize / CalculateSize
        /// <summary>
        /// Writes the two unsigned fields with WriteUInt32 only when they are non-zero, then the
        /// string when it is non-null.
        /// </summary>
        public void Serialize(identifier1080 writer, object sizeCacheId) {
          if (identifier327 != 0u) {
            writer.WriteTag(1, identifier1058.Varint);
            writer.WriteUInt32(identifier327);
          }
          if (identifier328 != 0u) {
            writer.WriteTag(2, identifier1058.Varint);
            writer.WriteUInt32(identifier328);
          }
          if (identifier329 != null) {
            writer.WriteTag(3, identifier1058.LengthDelimited);
            writer.WriteString(identifier329);
          }
        }

        /// <summary>
        /// Tags 1 and 2 must arrive with the Varint wire type and tag 3 as length-delimited; a
        /// mismatch throws identifier1074, and other tags are skipped.
        /// </summary>
        public void Deserialize(identifier1078 reader) {
          int tag;
          identifier1058 wt;
          while (reader.ReadHeader(out tag, out wt)) {
            switch (tag) {
              case 1: {
                if (wt == identifier1058.Varint) {
                  identifier327 = reader.ReadUInt32();
                } else {
                  throw new identifier1073.identifier1074(1, "Page");
                }
                break;
              }
              case 2: {
                if (wt == identifier1058.Varint) {
                  identifier328 = reader.ReadUInt32();
                } else {
                  throw new identifier1073.identifier1074(2, "PageSize");
                }
                break;
              }
              case 3: {
                if (wt == identifier1058.LengthDelimited) {
                  identifier329 = reader.ReadString();
                } else {
                  throw new identifier1073.identifier1074(3, "TargetUserId");
                }
                break;
              }
              default: {
                reader.Skip(tag, wt);
                break;
              }
            }
          }
        }

        private object cachedSizeId = null;
        private int cachedSize = 0;
        /// <summary>
        /// Sizes the unsigned fields with GetUInt32Size; zero fields add nothing, matching
        /// Serialize.
        /// </summary>
        public int CalculateSize(object sizeCacheId) {
          if (cachedSizeId == sizeCacheId) {
            return cachedSize;
          } else {
            int size = 0;
            if (identifier327 != 0u) {
              size += identifier1079.GetTagSize(1) + identifier1079.GetUInt32Size(identifier327);
            }
            if (identifier328 != 0u) {
              size += identifier1079.GetTagSize(2) + identifier1079.GetUInt32Size(identifier328);
            }
            if (identifier329 != null) {
              size += identifier1079.GetTagSize(3) + identifier1079.GetStringSize(identifier329);
            }
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
          }
        }
    #endregion
      }
    }
}
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
      public partial class identifier330: identifier1054 {
        /// <summary>
        /// Repeated field 1 of identifier332 entries; null or empty encodes to nothing.
        /// </summary>
        private List<identifier332> entries;
        public List<identifier332> identifier331 {
          get { return entries; }
          set { entries = value; }
        }
    #region Serialize / Deserialize / CalculateSize
        /// <summary>
        /// Writes one tag-1 entry per non-null element and passes the key to WriteMessage.
        /// </summary>
        public void Serialize(identifier1080 writer, object sizeCacheId) {
          if (identifier331 != null && identifier331.Count > 0) {
            foreach (identifier332 i in identifier331) {
              if (i != null) {
                writer.WriteTag(1, identifier1058.LengthDelimited);
                writer.WriteMessage(i, sizeCacheId);
              }
            }
          }
        }

        /// <summary>
        /// Appends each decoded identifier332 in arrival order, creating the list on the first
        /// entry.
        /// </summary>
        public void Deserialize(identifier1078 reader) {
          int tag;
          identifier1058 wt;
          while (reader.ReadHeader(out tag, out wt)) {
            switch (tag) {
              case 1: {
                if (wt == identifier1058.LengthDelimited) {
                  if (identifier331 == null) {
                    identifier331 = new List<identifier332>();
                  }
                  identifier331.Add(reader.ReadMessage(new identifier332()));
                } else {
                  throw new identifier1073.identifier1074(1, "Entries");
                }
                break;
              }
              default: {
                reader.Skip(tag, wt);
                break;
              }
            }
          }
        }

        private object cachedSizeId = null;
        private int cachedSize = 0;
        /// <summary>
        /// Caches by key reference; the total is the sum of the tag and message sizes of the
        /// non-null entries.
        /// </summary>
        public int CalculateSize(object sizeCacheId) {
          if (cachedSizeId == sizeCacheId) {
            return cachedSize;
          } else {
            int size = 0;
            if (identifier331 != null && identifier331.Count > 0) {
              foreach (identifier332 i in identifier331) {
                if (i != null) {
                  size += identifier1079.GetTagSize(1) + identifier1079.GetMessageSize(i, sizeCacheId);
                }
              }
            }
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
          }
        }
    #endregion
      }
    }
}
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
      public partial class identifier332: identifier1054 {
        /// <summary>
        /// Field 1, a signed varint; zero is omitted.
        /// </summary>
        private int amount;
        public int identifier333 {
          get { return amount; }
          set { amount = value; }
        }
        private string type;
        public string identifier334 {
          get { return type; }
          set { type = value; }
        }
        /// <summary>
        /// Field 3, a 64-bit varint written with WriteInt64; 0L is omitted.
        /// </summary>
        private long timestamp;
        public long identifier335 {
          get { return timestamp; }
          set { timestamp = value; }
        }
        /// <summary>
        /// Repeated field 4 of strings; null elements are dropped, while empty strings are kept.
        /// </summary>
        private List<string> itemKeys;
        public List<string> identifier336 {
          get { return itemKeys; }
          set { itemKeys = value; }
        }
        /// <summary>
        /// Field 5, omitted when null.
        /// </summary>
        private string reason;
        public string identifier337 {
          get { return reason; }
          set { reason = value; }
        }
        /// <summary>
        /// Field 6, omitted when null.
        /// </summary>
        private string providerTransactionId;
        public string identifier338 {
          get { return providerTransactionId; }
          set { providerTransactionId = value; }
        }
        /// <summary>
        /// Field 7, omitted when null.
        /// </summary>
        private string providerPrice;
        public string identifier339 {
          get { return providerPrice; }
          set { providerPrice = value; }
        }
    #region Serialize / Deserialize / CalculateSize
        /// <summary>
        /// Writes the seven fields in tag order, skipping a zero int, a zero long, null strings and
        /// null list elements.
        /// </summary>
        public void Serialize(identifier1080 writer, object sizeCacheId) {
          if (identifier333 != 0) {
            writer.WriteTag(1, identifier1058.Varint);
            writer.WriteInt32(identifier333);
          }
          if (identifier334 != null) {
            writer.WriteTag(2, identifier1058.LengthDelimited);
            writer.WriteString(identifier334);
          }
          if (identifier335 != 0L) {
            writer.WriteTag(3, identifier1058.Varint);
            writer.WriteInt64(identifier335);
          }
          // For keys {"a", null, "b"}, two tag-4 entries are written, in list order.
          if (identifier336 != null && identifier336.Count > 0) {
            foreach (string i in identifier336) {
              if (i != null) {
                writer.WriteTag(4, identifier1058.LengthDelimited);
                writer.WriteString(i);
              }
            }
          }
          if (identifier337 != null) {
            writer.WriteTag(5, identifier1058.LengthDelimited);
            writer.WriteString(identifier337);
          }
          if (identifier338 != null) {
            writer.WriteTag(6, identifier1058.LengthDelimited);
            writer.WriteString(identifier338);
          }
          if (identifier339 != null) {
            writer.WriteTag(7, identifier1058.LengthDelimited);
            writer.WriteString(identifier339);
          }
        }

        /// <summary>
        /// Checks the wire type for each of tags 1 to 7; varint for 1 and 3 and length-delimited
        /// for the rest. A mismatch throws with that tag, and unknown tags are skipped.
        /// </summary>
        public void Deserialize(identifier1078 reader) {
          int tag;
          identifier1058 wt;
          while (reader.ReadHeader(out tag, out wt)) {
            switch (tag) {
              case 1: {
                if (wt == identifier1058.Varint) {
                  identifier333 = reader.ReadInt32();
                } else {
                  throw new identifier1073.identifier1074(1, "Amount");
                }
                break;
              }
              case 2: {
                if (wt == identifier1058.LengthDelimited) {
                  identifier334 = reader.ReadString();
                } else {
                  throw new identifier1073.identifier1074(2, "Type");
                }
                break;
              }
              case 3: {
                if (wt == identifier1058.Varint) {
                  identifier335 = reader.ReadInt64();
                } else {
                  throw new identifier1073.identifier1074(3, "Timestamp");
                }
                break;
              }
              case 4: {
                if (wt == identifier1058.LengthDelimited) {
                  if (identifier336 == null) {
                    identifier336 = new List<string>();
                  }
                  // Each tag-4 entry appends one string, so repeated entries keep their arrival
                  // order.
                  identifier336.Add(reader.ReadString());
                } else {
                  throw new identifier1073.identifier1074(4, "ItemKeys");
                }
                break;
              }
              case 5: {
                if (wt == identifier1058.LengthDelimited) {
                  identifier337 = reader.ReadString();
                } else {
                  throw new identifier1073.identifier1074(5, "Reason");
                }
                break;
              }
              case 6: {
                if (wt == identifier1058.LengthDelimited) {
                  identifier338 = reader.ReadString();
                } else {
                  throw new identifier1073.identifier1074(6, "ProviderTransactionId");
                }
                break;
              }
              case 7: {
                if (wt == identifier1058.LengthDelimited) {
                  identifier339 = reader.ReadString();
                } else {
                  throw new identifier1073.identifier1074(7, "ProviderPrice");
                }
                break;
              }
              default: {
                reader.Skip(tag, wt);
                break;
              }
            }
          }
        }

        /// <summary>
        /// Uses the same key-based cache as the other messages. It mirrors Serialize's skip rules
        /// field by field, so the total matches the bytes written for the same property values.
        /// </summary>
        public int CalculateSize(object sizeCacheId) {
          if (cachedSizeId == sizeCacheId) {
            return cachedSize;
          } else {
            int size = 0;
            if (identifier333 != 0) {
              size += identifier1079.GetTagSize(1) + identifier1079.GetInt32Size(identifier333);
            }
            if (identifier334 != null) {
              size += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier334);
            }
            if (identifier335 != 0L) {
              size += identifier1079.GetTagSize(3) + identifier1079.GetInt64Size(identifier335);
            }
            if (identifier336 != null && identifier336.Count > 0) {
              foreach (string i in identifier336) {
                if (i != null) {
                  // Each non-null key adds its own tag size plus string size, matching its
                  // separate tag-4 entry.
                  size += identifier1079.GetTagSize(4) + identifier1079.GetStringSize(i);
                }
              }
            }
            if (identifier337 != null) {
              size += identifier1079.GetTagSize(5) + identifier1079.GetStringSize(identifier337);
            }
            if (identifier338 != null) {
              size += identifier1079.GetTagSize(6) + identifier1079.GetStringSize(identifier338);
            }
            if (identifier339 != null) {
              size += identifier1079.GetTagSize(7) + identifier1079.GetStringSize(identifier339);
            }
            // Stored only after all seven fields are summed, so a later call with the same key
            // returns this total even if properties have changed since.
            cachedSizeId = sizeCacheId;
            cachedSize = size;
            return size;
          }
        }
    #endregion
      }
    }
}
