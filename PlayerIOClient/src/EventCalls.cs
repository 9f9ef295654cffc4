/*
 * Defines the request and response messages for several remote calls, and a caller class for each
 * call that sends it over an EventCalls channel. Each message writes its non-default fields as
 * tagged protocol-buffer fields. It reads them back, skipping unknown tags, and counts its encoded
 * size with a cache keyed by a caller-supplied token. Each caller copies its public fields into a
 * fresh request and passes it to Channel.Call with a fixed numeric id and the matching response
 * type. The generic callers run the response through Convert to produce a result. The others only
 * signal completion, and their response types have no fields, so any body received is read and
 * discarded.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
public abstract partial class EventCalls {
public partial class InsightSegmentsSetRes : Streamer {
  /// <summary>
  /// Returns the encoded byte count, reusing the last result when called again with the same
  /// sizeCacheId object. The comparison is by reference, so any new token object forces a recount.
  /// The size is the tag for field 1 plus the nested State size, or 0 when State is null.
  /// </summary>
  public int CalculateSize(object sizeCacheId) {
    // The cache is keyed only by the token, not by field values. If State is replaced or changed
    // after a count, the caller must pass a new token or the old size is returned.
    if (cachedSizeId == sizeCacheId) return cachedSize;
    int size = 0;
    if (State != null) {
      // The same token is passed down, so the nested message's cached size belongs to the same
      // sizing pass as this one.
      size += WireSize.GetTagSize(1) + WireSize.GetMessageSize(State, sizeCacheId);
    }
    cachedSizeId = sizeCacheId;
    cachedSize = size;
    return cachedSize;
  }

  private object cachedSizeId = null;
  private int cachedSize = 0;
}

/// <summary>
/// Generic caller for id 304. Subclasses supply Convert to turn the raw response into T, which Call
/// returns and CallAsync delivers to onSuccess.
/// </summary>
abstract public class InsightSegmentsSetCaller<T> {
  /// <summary>
  /// Must be set before Call or CallAsync, since both dereference it with no null check.
  /// </summary>
  public EventCalls Channel;
  private Callback<T> onSuccess = null;
  /// <summary>
  /// Read each time Call or CallAsync runs, so the request carries the current value, not the value
  /// at construction.
  /// </summary>
  public List<string> Segments;
  abstract public T Convert(InsightSegmentsSetRes output);
  /// <summary>
  /// Passes the response from Channel.Call straight into Convert. It is not guarded by inUse, so
  /// one instance can run it repeatedly.
  /// </summary>
  public T Call() {
    return Convert(Channel.Call<InsightSegmentsSet,InsightSegmentsSetRes,PlayerIOError>(304, new InsightSegmentsSet { Segments=Segments }));
  }
  /// <summary>
  /// Set by the first CallAsync and not cleared anywhere in this class, so one instance serves at
  /// most one asynchronous call.
  /// </summary>
  private bool inUse = false;
  /// <summary>
  /// A second CallAsync on the same instance throws before anything is sent, so use a new caller
  /// for each asynchronous request. onError goes to Channel unchanged, so the error path never
  /// touches Convert or onSuccess.
  /// </summary>
  public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
    if (!inUse) {
      inUse = true;
      this.onSuccess = onSuccess;
      Channel.Call<InsightSegmentsSet,InsightSegmentsSetRes,PlayerIOError>(304, new InsightSegmentsSet { Segments=Segments }, new Callback<InsightSegmentsSetRes>(success), onError);
    } else {
      throw new Exception("Caller already in use");
    }
  }
  /// <summary>
  /// Runs when Channel reports success. Convert runs even when onSuccess is null, and if Convert
  /// throws, onSuccess is not reached.
  /// </summary>
  private void success(InsightSegmentsSetRes output) {
    T res = Convert(output);
    if (onSuccess!=null) { onSuccess(res); }
  }
}

/// <summary>
/// Request with two optional strings in fields 1 and 2. A null string is left out and arrives as
/// absent, while an empty string is still written.
/// </summary>
public class InsightInvitedByTrack : Streamer {
  private string invitingUserId;
  private string invitationChannel;
  public string InvitingUserId { get { return invitingUserId; } set { invitingUserId = value; } }
  public string InvitationChannel { get { return invitationChannel; } set { invitationChannel = value; } }

  /// <summary>
  /// Writes fields in tag order, each as a tag followed by a length-delimited string. With both
  /// values null nothing is written and the body is empty.
  /// </summary>
  public void Serialize(Writer writer, object sizeCacheId) {
    if (invitingUserId != null) {
      writer.WriteTag(1, WireType.LengthDelimited);
      writer.WriteString(invitingUserId);
    }
    if (invitationChannel != null) {
      writer.WriteTag(2, WireType.LengthDelimited);
      writer.WriteString(invitationChannel);
    }
  }

  /// <summary>
  /// Reads headers until the reader reports none left, and a repeated tag overwrites the earlier
  /// value. Unknown tags are skipped, so extra fields from the sender do not fail the read. A known
  /// tag with the wrong wire type throws, naming the field number and property.
  /// </summary>
  public void Deserialize(Reader reader) {
    int tag;
    WireType wtype;
    while (reader.ReadHeader(out tag, out wtype)) {
      switch (tag) {
        case 1:
          if (wtype == WireType.LengthDelimited) {
            invitingUserId = reader.ReadString();
          } else {
            throw new ProtocolBufferErrors.InvalidProtocolBufferException(1, "InvitingUserId");
          }
          break;
        case 2:
          if (wtype == WireType.LengthDelimited) {
            invitationChannel = reader.ReadString();
          } else {
            throw new ProtocolBufferErrors.InvalidProtocolBufferException(2, "InvitationChannel");
          }
          break;
        default:
          reader.Skip(tag, wtype);
          break;
      }
    }
  }

  /// <summary>
  /// Mirrors Serialize field by field. Any change to which fields Serialize writes must be made
  /// here too, or the counted length will not match the bytes written.
  /// </summary>
  public int CalculateSize(object sizeCacheId) {
    if (cachedSizeId == sizeCacheId) return cachedSize;
    int size = 0;
    if (invitingUserId != null) {
      size += WireSize.GetTagSize(1) + WireSize.GetStringSize(invitingUserId);
    }
    if (invitationChannel != null) {
      size += WireSize.GetTagSize(2) + WireSize.GetStringSize(invitationChannel);
    }
    cachedSizeId = sizeCacheId;
    cachedSize = size;
    return cachedSize;
  }

  private object cachedSizeId = null;
  private int cachedSize = 0;
}

/// <summary>
/// Response with no fields: Serialize writes nothing, and Deserialize reads and discards every
/// field in the body.
/// </summary>
public class InsightInvitedByTrackRes : Streamer {

  public void Serialize(Writer writer, object sizeCacheId) {
  }

  public void Deserialize(Reader reader) {
    int tag;
    WireType wtype;
    while (reader.ReadHeader(out tag, out wtype)) reader.Skip(tag, wtype);
  }

  /// <summary>
  /// Yields 0 for every token, since there are no fields to count.
  /// </summary>
  public int CalculateSize(object sizeCacheId) {
    if (cachedSizeId == sizeCacheId) return cachedSize;
    int size = 0;
    cachedSizeId = sizeCacheId;
    cachedSize = size;
    return cachedSize;
  }

  private object cachedSizeId = null;
  private int cachedSize = 0;
}

/// <summary>
/// Caller for id 307 with no result value: success only signals completion through a parameterless
/// callback. The public fields are copied into a new request on every Call or CallAsync.
/// </summary>
public class InsightInvitedByTrackCaller {
  public EventCalls Channel;
  private Callback onSuccess = null;
  public string InvitingUserId;
  public string InvitationChannel;
  /// <summary>
  /// The response from Channel.Call is discarded and nothing is returned.
  /// </summary>
  public void Call() {
    Channel.Call<InsightInvitedByTrack,InsightInvitedByTrackRes,PlayerIOError>(307, new InsightInvitedByTrack { InvitingUserId=InvitingUserId, InvitationChannel=InvitationChannel });
  }
  private bool inUse = false;
  /// <summary>
  /// Uses the same one-shot guard as the generic callers, so a second CallAsync on this instance
  /// throws.
  /// </summary>
  public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
    if (!inUse) {
      inUse = true;
      this.onSuccess = onSuccess;
      Channel.Call<InsightInvitedByTrack,InsightInvitedByTrackRes,PlayerIOError>(307, new InsightInvitedByTrack { InvitingUserId=InvitingUserId, InvitationChannel=InvitationChannel }, new Callback<InsightInvitedByTrackRes>(success), onError);
    } else {
      throw new Exception("Caller already in use");
    }
  }
  /// <summary>
  /// The response has no fields and is ignored. If onSuccess is null, completion passes silently.
  /// </summary>
  private void success(InsightInvitedByTrackRes output) {
    if (onSuccess!=null) { onSuccess(); }
  }
}

/// <summary>
/// Request carrying a repeated list of events as field 1, each element encoded as a nested message.
/// </summary>
public class InsightEventsTrack : Streamer {
  private List<InsightEvent> events;
  public List<InsightEvent> Events { get { return events; } set { events = value; } }

  public void Serialize(Writer writer, object sizeCacheId) {
    // Null entries are skipped, so [a, null, b] sends two events. A null or empty list sends
    // nothing, and the receiver's Events then stays null rather than empty.
    if (events != null && events.Count > 0) {
      foreach (InsightEvent i in events) {
        if (i != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          // Forwards the token so each nested event's size matches the count CalculateSize made
          // with it.
          writer.WriteMessage(i, sizeCacheId);
        }
      }
    }
  }

  public void Deserialize(Reader reader) {
    int tag;
    WireType wtype;
    while (reader.ReadHeader(out tag, out wtype)) {
      switch (tag) {
        case 1:
          if (wtype == WireType.LengthDelimited) {
            // Creates the list on the first event, and later events append to it. Deserializing
            // into an instance that already holds a list adds to that list instead of replacing
            // it.
            if (events == null) events = new List<InsightEvent>() ;
            // Each element is a fresh InsightEvent that ReadMessage fills from the nested bytes.
            events.Add(reader.ReadMessage<InsightEvent>(new InsightEvent()));
          } else {
            throw new ProtocolBufferErrors.InvalidProtocolBufferException(1, "Events");
          }
          break;
        default:
          reader.Skip(tag, wtype);
          break;
      }
    }
  }

  public int CalculateSize(object sizeCacheId) {
    if (cachedSizeId == sizeCacheId) return cachedSize;
    int size = 0;
    if (events != null && events.Count > 0) {
      foreach (InsightEvent i in events) {
        if (i != null) {
          // Counts each non-null event as its own tag plus nested size, matching the per-element
          // writes in Serialize. Nulls are skipped here as well, so the two stay equal.
          size += WireSize.GetTagSize(1) + WireSize.GetMessageSize(i, sizeCacheId);
        }
      }
    }
    cachedSizeId = sizeCacheId;
    cachedSize = size;
    return cachedSize;
  }

  private object cachedSizeId = null;
  private int cachedSize = 0;
}

/// <summary>
/// Single event: a string type in field 1 and an int value in field 2 as a varint.
/// </summary>
public class InsightEvent : Streamer {
  private string eventType;
  private int value;
  public string EventType { get { return eventType; } set { eventType = value; } }
  public int Value { get { return this.value; } set { this.value = value; } }

  public void Serialize(Writer writer, object sizeCacheId) {
    if (eventType != null) {
      writer.WriteTag(1, WireType.LengthDelimited);
      writer.WriteString(eventType);
    }
    // Zero is the default and is not written, so Value 0 and an absent value read back the same.
    // For example, EventType "x" with Value 0 sends only field 1, and the receiver's Value stays
    // 0.
    if (value != 0) {
      writer.WriteTag(2, WireType.Varint);
      writer.WriteInt32(value);
    }
  }

  public void Deserialize(Reader reader) {
    int tag;
    WireType wtype;
    while (reader.ReadHeader(out tag, out wtype)) {
      switch (tag) {
        case 1:
          if (wtype == WireType.LengthDelimited) {
            eventType = reader.ReadString();
          } else {
            throw new ProtocolBufferErrors.InvalidProtocolBufferException(1, "EventType");
          }
          break;
        case 2:
          // Field 2 must arrive as a varint; any other wire type throws instead of being
          // converted.
          if (wtype == WireType.Varint) {
            value = reader.ReadInt32();
          } else {
            throw new ProtocolBufferErrors.InvalidProtocolBufferException(2, "Value");
          }
          break;
        default:
          reader.Skip(tag, wtype);
          break;
      }
    }
  }

  public int CalculateSize(object sizeCacheId) {
    if (cachedSizeId == sizeCacheId) return cachedSize;
    int size = 0;
    if (eventType != null) {
      size += WireSize.GetTagSize(1) + WireSize.GetStringSize(eventType);
    }
    // The same zero test as Serialize, so an omitted field adds nothing to the size.
    if (value != 0) {
      size += WireSize.GetTagSize(2) + WireSize.GetInt32Size(value);
    }
    cachedSizeId = sizeCacheId;
    cachedSize = size;
    return cachedSize;
  }

  private object cachedSizeId = null;
  private int cachedSize = 0;
}

/// <summary>
/// Empty response: every field received is skipped and the size is always 0.
/// </summary>
public class InsightEventsTrackRes : Streamer {

  public void Serialize(Writer writer, object sizeCacheId) {
  }

  public void Deserialize(Reader reader) {
    int tag;
    WireType wtype;
    while (reader.ReadHeader(out tag, out wtype)) reader.Skip(tag, wtype);
  }

  public int CalculateSize(object sizeCacheId) {
    if (cachedSizeId == sizeCacheId) return cachedSize;
    int size = 0;
    cachedSizeId = sizeCacheId;
    cachedSize = size;
    return cachedSize;
  }

  private object cachedSizeId = null;
  private int cachedSize = 0;
}

/// <summary>
/// Caller for id 311 that sends the current Events list and reports only completion.
/// </summary>
public class InsightEventsTrackCaller {
  public EventCalls Channel;
  private Callback onSuccess = null;
  public List<InsightEvent> Events;
  public void Call() {
    // The request holds the caller's list object itself, not a copy.
    Channel.Call<InsightEventsTrack,InsightEventsTrackRes,PlayerIOError>(311, new InsightEventsTrack { Events=Events });
  }
  private bool inUse = false;
  public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
    if (!inUse) {
      inUse = true;
      this.onSuccess = onSuccess;
      Channel.Call<InsightEventsTrack,InsightEventsTrackRes,PlayerIOError>(311, new InsightEventsTrack { Events=Events }, new Callback<InsightEventsTrackRes>(success), onError);
    } else {
      throw new Exception("Caller already in use");
    }
  }
  private void success(InsightEventsTrackRes output) {
    if (onSuccess!=null) { onSuccess(); }
  }
}

/// <summary>
/// Payment request: a currency string in field 1 and an integer amount in field 2.
/// </summary>
public class InsightPaymentTrack : Streamer {
  private string currency;
  private int amount;
  public string Currency { get { return currency; } set { currency = value; } }
  public int Amount { get { return amount; } set { amount = value; } }

  public void Serialize(Writer writer, object sizeCacheId) {
    if (currency != null) {
      writer.WriteTag(1, WireType.LengthDelimited);
      writer.WriteString(currency);
    }
    // An amount of 0 is omitted. For example, Currency "abc" with Amount 0 writes only field 1,
    // and the receiver's amount stays 0.
    if (amount != 0) {
      writer.WriteTag(2, WireType.Varint);
      writer.WriteInt32(amount);
    }
  }

  public void Deserialize(Reader reader) {
    int tag;
    WireType wtype;
    while (reader.ReadHeader(out tag, out wtype)) {
      switch (tag) {
        case 1:
          if (wtype == WireType.LengthDelimited) {
            currency = reader.ReadString();
          } else {
            throw new ProtocolBufferErrors.InvalidProtocolBufferException(1, "Currency");
          }
          break;
        case 2:
          // A negative amount is read back as written, because the varint path is the same as
          // Serialize's WriteInt32.
          if (wtype == WireType.Varint) {
            amount = reader.ReadInt32();
          } else {
            throw new ProtocolBufferErrors.InvalidProtocolBufferException(2, "Amount");
          }
          break;
        default:
          reader.Skip(tag, wtype);
          break;
      }
    }
  }

  public int CalculateSize(object sizeCacheId) {
    if (cachedSizeId == sizeCacheId) return cachedSize;
    int size = 0;
    if (currency != null) {
      size += WireSize.GetTagSize(1) + WireSize.GetStringSize(currency);
    }
    if (amount != 0) {
      size += WireSize.GetTagSize(2) + WireSize.GetInt32Size(amount);
    }
    cachedSizeId = sizeCacheId;
    cachedSize = size;
    return cachedSize;
  }

  private object cachedSizeId = null;
  private int cachedSize = 0;
}

/// <summary>
/// Empty response: any body is read and thrown away.
/// </summary>
public class InsightPaymentTrackRes : Streamer {

  public void Serialize(Writer writer, object sizeCacheId) {
  }

  public void Deserialize(Reader reader) {
    int tag;
    WireType wtype;
    while (reader.ReadHeader(out tag, out wtype)) reader.Skip(tag, wtype);
  }

  public int CalculateSize(object sizeCacheId) {
    if (cachedSizeId == sizeCacheId) return cachedSize;
    int size = 0;
    cachedSizeId = sizeCacheId;
    cachedSize = size;
    return cachedSize;
  }

  private object cachedSizeId = null;
  private int cachedSize = 0;
}

/// <summary>
/// Caller for id 314. It sends Currency and Amount exactly as set, with no checks on either value.
/// </summary>
public class InsightPaymentTrackCaller {
  public EventCalls Channel;
  private Callback onSuccess = null;
  public string Currency;
  public int Amount;
  public void Call() {
    Channel.Call<InsightPaymentTrack,InsightPaymentTrackRes,PlayerIOError>(314, new InsightPaymentTrack { Currency=Currency, Amount=Amount });
  }
  private bool inUse = false;
  public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
    if (!inUse) {
      inUse = true;
      this.onSuccess = onSuccess;
      Channel.Call<InsightPaymentTrack,InsightPaymentTrackRes,PlayerIOError>(314, new InsightPaymentTrack { Currency=Currency, Amount=Amount }, new Callback<InsightPaymentTrackRes>(success), onError);
    } else {
      throw new Exception("Caller already in use");
    }
  }
  private void success(InsightPaymentTrackRes output) {
    if (onSuccess!=null) { onSuccess(); }
  }
}

/// <summary>
/// Request with no fields: Serialize writes nothing, so a call with id 317 carries an empty body.
/// </summary>
public class InsightRefresh : Streamer {

  public void Serialize(Writer writer, object sizeCacheId) {
  }

  public void Deserialize(Reader reader) {
    int tag;
    WireType wtype;
    while (reader.ReadHeader(out tag, out wtype)) reader.Skip(tag, wtype);
  }

  public int CalculateSize(object sizeCacheId) {
    if (cachedSizeId == sizeCacheId) return cachedSize;
    int size = 0;
    cachedSizeId = sizeCacheId;
    cachedSize = size;
    return cachedSize;
  }

  private object cachedSizeId = null;
  private int cachedSize = 0;
}

/// <summary>
/// Empty response paired with InsightRefresh.
/// </summary>
public class InsightRefreshRes : Streamer {

  public void Serialize(Writer writer, object sizeCacheId) {
  }

  public void Deserialize(Reader reader) {
    int tag;
    WireType wtype;
    while (reader.ReadHeader(out tag, out wtype)) reader.Skip(tag, wtype);
  }

  public int CalculateSize(object sizeCacheId) {
    if (cachedSizeId == sizeCacheId) return cachedSize;
    int size = 0;
    cachedSizeId = sizeCacheId;
    cachedSize = size;
    return cachedSize;
  }

  private object cachedSizeId = null;
  private int cachedSize = 0;
}

/// <summary>
/// Caller for id 317 that sends the empty request and reports only completion.
/// </summary>
public class InsightRefreshCaller {
  public EventCalls Channel;
  private Callback onSuccess = null;
  public void Call() {
    Channel.Call<InsightRefresh,InsightRefreshRes,PlayerIOError>(317, new InsightRefresh());
  }
  private bool inUse = false;
  public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
    if (!inUse) {
      inUse = true;
      this.onSuccess = onSuccess;
      Channel.Call<InsightRefresh,InsightRefreshRes,PlayerIOError>(317, new InsightRefresh(), new Callback<InsightRefreshRes>(success), onError);
    } else {
      throw new Exception("Caller already in use");
    }
  }
  private void success(InsightRefreshRes output) {
    if (onSuccess!=null) { onSuccess(); }
  }
}

/// <summary>
/// Request with no fields, sent with id 320.
/// </summary>
public class InsightClose : Streamer {

  public void Serialize(Writer writer, object sizeCacheId) {
  }

  public void Deserialize(Reader reader) {
    int tag;
    WireType wtype;
    while (reader.ReadHeader(out tag, out wtype)) reader.Skip(tag, wtype);
  }

  public int CalculateSize(object sizeCacheId) {
    if (cachedSizeId == sizeCacheId) return cachedSize;
    int size = 0;
    cachedSizeId = sizeCacheId;
    cachedSize = size;
    return cachedSize;
  }

  private object cachedSizeId = null;
  private int cachedSize = 0;
}

/// <summary>
/// Empty response paired with InsightClose.
/// </summary>
public class InsightCloseRes : Streamer {

  public void Serialize(Writer writer, object sizeCacheId) {
  }

  public void Deserialize(Reader reader) {
    int tag;
    WireType wtype;
    while (reader.ReadHeader(out tag, out wtype)) reader.Skip(tag, wtype);
  }

  public int CalculateSize(object sizeCacheId) {
    if (cachedSizeId == sizeCacheId) return cachedSize;
    int size = 0;
    cachedSizeId = sizeCacheId;
    cachedSize = size;
    return cachedSize;
  }

  private object cachedSizeId = null;
  private int cachedSize = 0;
}

/// <summary>
/// Caller for id 320. Like the other callers, it allows one CallAsync per instance, while Call is
/// unguarded.
/// </summary>
public class InsightCloseCaller {
  public EventCalls Channel;
  private Callback onSuccess = null;
  public void Call() {
    Channel.Call<InsightClose,InsightCloseRes,PlayerIOError>(320, new InsightClose());
  }
  private bool inUse = false;
  public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
    if (!inUse) {
      inUse = true;
      this.onSuccess = onSuccess;
      Channel.Call<InsightClose,InsightCloseRes,PlayerIOError>(320, new InsightClose(), new Callback<InsightCloseRes>(success), onError);
    } else {
      throw new Exception("Caller already in use");
    }
  }
  private void success(InsightCloseRes output) {
    if (onSuccess!=null) { onSuccess(); }
  }
}

/// <summary>
/// Request listing user ids as repeated strings in field 1.
/// </summary>
public class OneScoreLoad : Streamer {
  private List<string> userIds;
  public List<string> UserIds { get { return userIds; } set { userIds = value; } }

  public void Serialize(Writer writer, object sizeCacheId) {
    // Null ids are skipped, and a null or empty list writes nothing, so the receiver's UserIds
    // stays null.
    if (userIds != null && userIds.Count > 0) {
      foreach (string i in userIds) {
        if (i != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(i);
        }
      }
    }
  }

  public void Deserialize(Reader reader) {
    int tag;
    WireType wtype;
    while (reader.ReadHeader(out tag, out wtype)) {
      switch (tag) {
        case 1:
          if (wtype == WireType.LengthDelimited) {
            // Creates the list on the first id and appends each later one, so order on the wire is
            // kept in the list.
            if (userIds == null) userIds = new List<string>() ;
            userIds.Add(reader.ReadString());
          } else {
            throw new ProtocolBufferErrors.InvalidProtocolBufferException(1, "UserIds");
          }
          break;
        default:
          reader.Skip(tag, wtype);
          break;
      }
    }
  }

  public int CalculateSize(object sizeCacheId) {
    if (cachedSizeId == sizeCacheId) return cachedSize;
    int size = 0;
    // Skips null entries exactly as Serialize does, keeping the counted size equal to the bytes
    // written.
    if (userIds != null && userIds.Count > 0) {
      foreach (string i in userIds) {
        if (i != null) {
          size += WireSize.GetTagSize(1) + WireSize.GetStringSize(i);
        }
      }
    }
    cachedSizeId = sizeCacheId;
    cachedSize = size;
    return cachedSize;
  }

  private object cachedSizeId = null;
  private int cachedSize = 0;
}

/// <summary>
/// Response holding repeated OneScoreValue messages in field 1.
/// </summary>
public class OneScoreLoadRes : Streamer {
  private List<OneScoreValue> oneScores;
  public List<OneScoreValue> OneScores { get { return oneScores; } set { oneScores = value; } }

  public void Serialize(Writer writer, object sizeCacheId) {
    if (oneScores != null && oneScores.Count > 0) {
      foreach (OneScoreValue i in oneScores) {
        if (i != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteMessage(i, sizeCacheId);
        }
      }
    }
  }

  public void Deserialize(Reader reader) {
    int tag;
    WireType wtype;
    while (reader.ReadHeader(out tag, out wtype)) {
      switch (tag) {
        case 1:
          if (wtype == WireType.LengthDelimited) {
            // Creates the list on the first entry. A response with no entries leaves OneScores
            // null, so readers must handle null as well as empty.
            if (oneScores == null) oneScores = new List<OneScoreValue>() ;
            // Each entry is a fresh OneScoreValue filled from its own nested bytes.
            oneScores.Add(reader.ReadMessage<OneScoreValue>(new OneScoreValue()));
          } else {
            throw new ProtocolBufferErrors.InvalidProtocolBufferException(1, "OneScores");
          }
          break;
        default:
          reader.Skip(tag, wtype);
          break;
      }
    }
  }

  public int CalculateSize(object sizeCacheId) {
    if (cachedSizeId == sizeCacheId) return cachedSize;
    int size = 0;
    if (oneScores != null && oneScores.Count > 0) {
      foreach (OneScoreValue i in oneScores) {
        if (i != null) {
          size += WireSize.GetTagSize(1) + WireSize.GetMessageSize(i, sizeCacheId);
        }
      }
    }
    cachedSizeId = sizeCacheId;
    cachedSize = size;
    return cachedSize;
  }

  private object cachedSizeId = null;
  private int cachedSize = 0;
}

/// <summary>
/// Per-user score record with four optional fields. Each field is written only when it differs from
/// its default, so a zero score, percentile or rank is indistinguishable from a missing one.
/// </summary>
public class OneScoreValue : Streamer {
  private string userId;
  private int score;
  private float percentile;
  private int topRank;
  public string UserId { get { return userId; } set { userId = value; } }
  public int Score { get { return score; } set { score = value; } }
  public float Percentile { get { return percentile; } set { percentile = value; } }
  public int TopRank { get { return topRank; } set { topRank = value; } }

  public void Serialize(Writer writer, object sizeCacheId) {
    if (userId != null) {
      writer.WriteTag(1, WireType.LengthDelimited);
      writer.WriteString(userId);
    }
    if (score != 0) {
      writer.WriteTag(2, WireType.Varint);
      writer.WriteInt32(score);
    }
    // C# treats -0f as equal to 0f, so -0f is omitted and reads back as 0. NaN is not equal to 0f,
    // so it is written as a 4-byte fixed field.
    if (percentile != 0f) {
      writer.WriteTag(3, WireType.Fixed32);
      writer.WriteFloat(percentile);
    }
    if (topRank != 0) {
      writer.WriteTag(4, WireType.Varint);
      writer.WriteInt32(topRank);
    }
  }

  public void Deserialize(Reader reader) {
    int tag;
    WireType wtype;
    while (reader.ReadHeader(out tag, out wtype)) {
      switch (tag) {
        case 1:
          if (wtype == WireType.LengthDelimited) {
            userId = reader.ReadString();
          } else {
            throw new ProtocolBufferErrors.InvalidProtocolBufferException(1, "UserId");
          }
          break;
        case 2:
          if (wtype == WireType.Varint) {
            score = reader.ReadInt32();
          } else {
            throw new ProtocolBufferErrors.InvalidProtocolBufferException(2, "Score");
          }
          break;
        case 3:
          // Percentile must arrive as Fixed32; a varint in field 3 throws rather than being
          // converted.
          if (wtype == WireType.Fixed32) {
            percentile = reader.ReadFloat();
          } else {
            throw new ProtocolBufferErrors.InvalidProtocolBufferException(3, "Percentile");
          }
          break;
        case 4:
          if (wtype == WireType.Varint) {
            topRank = reader.ReadInt32();
          } else {
            throw new ProtocolBufferErrors.InvalidProtocolBufferException(4, "TopRank");
          }
          break;
        default:
          reader.Skip(tag, wtype);
          break;
      }
    }
  }

  public int CalculateSize(object sizeCacheId) {
    if (cachedSizeId == sizeCacheId) return cachedSize;
    int size = 0;
    if (userId != null) {
      size += WireSize.GetTagSize(1) + WireSize.GetStringSize(userId);
    }
    if (score != 0) {
      size += WireSize.GetTagSize(2) + WireSize.GetInt32Size(score);
    }
    // Uses the same float test as Serialize, so -0f adds nothing and NaN adds a tag plus its fixed
    // size.
    if (percentile != 0f) {
      size += WireSize.GetTagSize(3) + WireSize.GetFloatSize(percentile);
    }
    if (topRank != 0) {
      size += WireSize.GetTagSize(4) + WireSize.GetInt32Size(topRank);
    }
    cachedSizeId = sizeCacheId;
    cachedSize = size;
    return cachedSize;
  }

  private object cachedSizeId = null;
  private int cachedSize = 0;
}

/// <summary>
/// Generic caller for id 351. It sends the current UserIds and hands the OneScoreLoadRes to the
/// subclass's Convert, both synchronously and through CallAsync.
/// </summary>
abstract public class OneScoreLoadCaller<T> {
  public EventCalls Channel;
  private Callback<T> onSuccess = null;
  public List<string> UserIds;
  abstract public T Convert(OneScoreLoadRes output);
  public T Call() {
    // Convert receives whatever Channel.Call returns, including a response whose OneScores is
    // null.
    return Convert(Channel.Call<OneScoreLoad,OneScoreLoadRes,PlayerIOError>(351, new OneScoreLoad { UserIds=UserIds }));
  }
  private bool inUse = false;
  public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
    if (!inUse) {
      inUse = true;
      this.onSuccess = onSuccess;
      Channel.Call<OneScoreLoad,OneScoreLoadRes,PlayerIOError>(351, new OneScoreLoad { UserIds=UserIds }, new Callback<OneScoreLoadRes>(success), onError);
    } else {
      throw new Exception("Caller already in use");
    }
  }
  /// <summary>
  /// Runs on success. Convert always runs, and onSuccess is called with its result only when it is
  /// not null.
  /// </summary>
  private void success(OneScoreLoadRes output) {
    T res = Convert(output);
    if (onSuccess!=null) { onSuccess(res); }
  }
}

/// <summary>
/// Request carrying a single score in field 1 as a varint.
/// </summary>
public class ScoreInsert : Streamer {
  private int score;
  public int Score { get { return score; } set { score = value; } }

  public void Serialize(Writer writer, object sizeCacheId) {
    // A score of 0 is not written, so the body is empty and the receiver reads score as 0.
    if (score != 0) {
      writer.WriteTag(1, WireType.Varint);
      writer.WriteInt32(score);
    }
  }

  public void Deserialize(Reader reader) {
    int tag;
    WireType wtype;
    while (reader.ReadHeader(out tag, out wtype)) {
      switch (tag) {
        case 1:
          if (wtype == WireType.Varint) {
            score = reader.ReadInt32();
          } else {
            throw new ProtocolBufferErrors.InvalidProtocolBufferException(1, "Score");
          }
          break;
        default:
          reader.Skip(tag, wtype);
          break;
      }
    }
  }

  public int CalculateSize(object sizeCacheId) {
    if (cachedSizeId == sizeCacheId) return cachedSize;
    int size = 0;
    // Matches Serialize: a zero score counts 0 bytes.
    if (score != 0) {
      size += WireSize.GetTagSize(1) + WireSize.GetInt32Size(score);
    }
    cachedSizeId = sizeCacheId;
    cachedSize = size;
    return cachedSize;
  }

  private object cachedSizeId = null;
  private int cachedSize = 0;
}

public partial class ScoreInserted : Streamer {
  private OneScoreValue oneScore;
  public OneScoreValue OneScore { get { return oneScore; } set { oneScore = value; } }

  /// <summary>
  /// Writes OneScore as nested message 1 only when it is set, forwarding the token so the nested
  /// size matches the count from the same pass.
  /// </summary>
  public void Serialize(Writer writer, object sizeCacheId) {
    if (oneScore != null) {
      writer.WriteTag(1, WireType.LengthDelimited);
      writer.WriteMessage(oneScore, sizeCacheId);
    }
  }
}
}
}
