/*
 * Declares protocol messages and two call helpers nested in identifier115. The helpers copy their
 * public fields into a request message and pass it to Channel.Call with a numeric method id: 403
 * for identifier631, with response identifier617, and 406 for identifier636, with response
 * identifier635. Each message class writes its set fields as tag/wire-type pairs in field-number
 * order, reads them back in a loop until the reader reports no more headers, and caches its
 * computed byte size per cache-id object. The size cache and the one-shot inUse flag are
 * per-instance state, so message and caller instances are not meant to be shared across
 * overlapping calls.
 */
namespace PlayerIOClient.Internal
{
    public abstract partial class identifier115
    {
        public partial class identifier605 : identifier1054
        {
            /// <summary>
            /// Reads fields until ReadHeader returns false, dispatching on the field number; the
            /// same instance is filled in place, so fields absent from the input keep whatever
            /// values they had before the call.
            /// </summary>
            public void Deserialize(identifier1078 reader)
            {
                int tag;
                identifier1058 wtype;
                // ReadHeader yields the field number and wire type of the next field; the loop
                // ends when it returns false, which is how the end of this message's data is
                // detected.
                while (reader.ReadHeader(out tag, out wtype))
                {
                    switch (tag)
                    {
                        // Every string field accepts only LengthDelimited; any other wire type
                        // throws identifier1073.identifier1074 carrying the field number and its
                        // label, here 1 and "GameId". A field that appears twice is simply
                        // overwritten, so the last value read wins.
                        case 1:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier606 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(1, "GameId");
                            break;
                        case 2:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier607 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(2, "Username");
                            break;
                        case 3:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier608 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(3, "Password");
                            break;
                        case 4:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier609 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(4, "Email");
                            break;
                        // Switch order does not matter; cases 6 and 7 are listed before 5 but each
                        // is matched purely by its field number.
                        case 6:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier610 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(6, "CaptchaKey");
                            break;
                        case 7:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier611 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(7, "CaptchaValue");
                            break;
                        case 5:
                            if (wtype == identifier1058.LengthDelimited)
                            {
                                // Field 5 is repeated: the list is created lazily on the first
                                // element, so it stays null when no such field arrives. Each later
                                // occurrence appends, and a list that already held items before
                                // the call keeps them and grows.
                                if (identifier612 == null)
                                    identifier612 = new System.Collections.Generic.List<identifier127>();
                                // A new identifier127 is constructed for each element and handed
                                // to ReadMessage, and the result is appended, so list entries
                                // never share one instance.
                                identifier612.Add(reader.ReadMessage<identifier127>(new identifier127()));
                            }
                            else
                                throw new identifier1073.identifier1074(5, "ExtraData");
                            break;
                        case 8:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier613 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(8, "PartnerId");
                            break;
                        case 9:
                            if (wtype == identifier1058.LengthDelimited)
                            {
                                if (identifier614 == null)
                                    identifier614 = new System.Collections.Generic.List<string>();
                                // Repeated string field 9 appends one string per occurrence,
                                // preserving wire order; for example, three field-9 entries "a",
                                // "b", "c" give a three-item list in that order.
                                identifier614.Add(reader.ReadString());
                            }
                            else
                                throw new identifier1073.identifier1074(9, "PlayerInsightSegments");
                            break;
                        case 10:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier615 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(10, "ClientAPI");
                            break;
                        case 11:
                            if (wtype == identifier1058.LengthDelimited)
                            {
                                if (identifier616 == null)
                                    identifier616 = new System.Collections.Generic.List<identifier127>();
                                identifier616.Add(reader.ReadMessage<identifier127>(new identifier127()));
                            }
                            else
                                throw new identifier1073.identifier1074(11, "ClientInfo");
                            break;
                        // Unknown field numbers are skipped rather than rejected, so input
                        // carrying extra fields still deserializes; only a known number with the
                        // wrong wire type throws.
                        default:
                            reader.Skip(tag, wtype);
                            break;
                    }
                }
            }
            /// <summary>
            /// Size cache: cachedSizeId holds the reference of the id object last passed to
            /// CalculateSize and cachedSize holds the total computed for it.
            /// </summary>
            private object cachedSizeId = null;
            private int cachedSize = 0;
            /// <summary>
            /// Returns the encoded byte length of the present fields, reusing the cached total when
            /// the same id object is passed again; nested message sizes are computed with that same
            /// id, so one id can cover a whole message tree in one pass.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // The comparison is by reference. A result stays cached for that id even if
                // properties change afterwards; only a different id object causes a recount.
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                // Each present field adds 1 for its tag byte plus the string's encoded size; null
                // strings add nothing, matching the fields that are left out on the wire.
                if (identifier606 != null)
                    size += 1 + identifier1079.GetStringSize(identifier606);
                if (identifier607 != null)
                    size += 1 + identifier1079.GetStringSize(identifier607);
                if (identifier608 != null)
                    size += 1 + identifier1079.GetStringSize(identifier608);
                if (identifier609 != null)
                    size += 1 + identifier1079.GetStringSize(identifier609);
                if (identifier610 != null)
                    size += 1 + identifier1079.GetStringSize(identifier610);
                if (identifier611 != null)
                    size += 1 + identifier1079.GetStringSize(identifier611);
                // Repeated fields count 1 tag byte plus the element size for every non-null
                // element, because each element carries its own tag; two entries sized 10 and 20
                // add 1+10+1+20 = 32. Null elements are skipped.
                if (identifier612 != null && (identifier612.Count > 0))
                {
                    foreach (var msg in identifier612)
                    {
                        if (msg != null)
                        {
                            size += 1 + identifier1079.GetMessageSize(msg, sizeCacheId);
                        }
                    }
                }
                if (identifier613 != null)
                    size += 1 + identifier1079.GetStringSize(identifier613);
                if (identifier614 != null && (identifier614.Count > 0))
                {
                    foreach (string val in identifier614)
                    {
                        if (val != null)
                        {
                            size += 1 + identifier1079.GetStringSize(val);
                        }
                    }
                }
                if (identifier615 != null)
                    size += 1 + identifier1079.GetStringSize(identifier615);
                if (identifier616 != null && (identifier616.Count > 0))
                {
                    foreach (var msg in identifier616)
                    {
                        if (msg != null)
                        {
                            size += 1 + identifier1079.GetMessageSize(msg, sizeCacheId);
                        }
                    }
                }
                // The id and total are stored only after the full sum is done, so the next call
                // with this id returns the value without walking the fields again.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Response message for method 403, six fields numbered 1 to 6. Its labels in Deserialize
        /// are Token, UserId, ShowBranding, GameFSRedirectMap, PartnerId and PlayerInsightState.
        /// </summary>
        public class identifier617 : identifier1054
        {
            public string identifier618 { get; set; }
            public string identifier619 { get; set; }
            public bool identifier620 { get; set; }
            public string identifier621 { get; set; }
            public string identifier622 { get; set; }
            public identifier137 identifier623 { get; set; }
            /// <summary>
            /// Writes each present field as a tag followed by its value, in ascending field order.
            /// Null strings and a null nested message are omitted entirely, and sizeCacheId is
            /// passed to WriteMessage so the nested message can reuse its cached size.
            /// </summary>
            public void Serialize(identifier1080 writer, object sizeCacheId)
            {
                if (identifier618 != null)
                {
                    writer.WriteTag(1, identifier1058.LengthDelimited);
                    writer.WriteString(identifier618);
                }
                if (identifier619 != null)
                {
                    writer.WriteTag(2, identifier1058.LengthDelimited);
                    writer.WriteString(identifier619);
                }
                // The bool is written only when true, so false never appears on the wire; a reader
                // that sees no field 3 leaves identifier620 at its default of false, so both
                // encodings round-trip.
                if (identifier620)
                {
                    writer.WriteTag(3, identifier1058.Varint);
                    writer.WriteBool(identifier620);
                }
                if (identifier621 != null)
                {
                    writer.WriteTag(4, identifier1058.LengthDelimited);
                    writer.WriteString(identifier621);
                }
                if (identifier622 != null)
                {
                    writer.WriteTag(5, identifier1058.LengthDelimited);
                    writer.WriteString(identifier622);
                }
                if (identifier623 != null)
                {
                    // Field 6 is a nested message written as LengthDelimited; WriteMessage
                    // receives the same size-cache id used for this message's own size.
                    writer.WriteTag(6, identifier1058.LengthDelimited);
                    writer.WriteMessage(identifier623, sizeCacheId);
                }
            }
            /// <summary>
            /// Same read loop as the request message: fields are matched by number, wrong wire
            /// types throw with field number and label, and unknown numbers are skipped.
            /// </summary>
            public void Deserialize(identifier1078 reader)
            {
                int tag;
                identifier1058 wtype;
                while (reader.ReadHeader(out tag, out wtype))
                {
                    switch (tag)
                    {
                        case 1:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier618 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(1, "Token");
                            break;
                        case 2:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier619 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(2, "UserId");
                            break;
                        // Field 3 is the only Varint field in this message; a LengthDelimited
                        // field 3 throws instead of being coerced to a bool.
                        case 3:
                            if (wtype == identifier1058.Varint)
                                identifier620 = reader.ReadBool();
                            else
                                throw new identifier1073.identifier1074(3, "ShowBranding");
                            break;
                        case 4:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier621 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(4, "GameFSRedirectMap");
                            break;
                        case 5:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier622 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(5, "PartnerId");
                            break;
                        case 6:
                            // The nested message is read into a new identifier137, replacing any
                            // previous value instead of merging into it.
                            if (wtype == identifier1058.LengthDelimited)
                                identifier623 = reader.ReadMessage<identifier137>(new identifier137());
                            else
                                throw new identifier1073.identifier1074(6, "PlayerInsightState");
                            break;
                        default:
                            reader.Skip(tag, wtype);
                            break;
                    }
                }
            }
            private object cachedSizeId = null;
            private int cachedSize = 0;
            /// <summary>
            /// The size rules mirror the conditions in Serialize exactly: non-null strings, a true
            /// bool and a non-null nested message. Any change to when Serialize writes a field must
            /// be matched here, or the cached size will not fit the written bytes.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (identifier618 != null)
                    size += 1 + identifier1079.GetStringSize(identifier618);
                if (identifier619 != null)
                    size += 1 + identifier1079.GetStringSize(identifier619);
                // Counted only when true, in step with Serialize; a false bool adds 0 bytes.
                if (identifier620)
                    size += 1 + identifier1079.GetBoolSize(identifier620);
                if (identifier621 != null)
                    size += 1 + identifier1079.GetStringSize(identifier621);
                if (identifier622 != null)
                    size += 1 + identifier1079.GetStringSize(identifier622);
                if (identifier623 != null)
                    size += 1 + identifier1079.GetMessageSize(identifier623, sizeCacheId);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Message with one integer field and five string fields; its Deserialize labels are
        /// ErrorCode, Message, UsernameError, PasswordError, EmailError and CaptchaError.
        /// </summary>
        public class identifier624 : identifier1054
        {
            public int identifier625 { get; set; }
            public string identifier626 { get; set; }
            public string identifier627 { get; set; }
            public string identifier628 { get; set; }
            public string identifier629 { get; set; }
            public string identifier630 { get; set; }
            public void Serialize(identifier1080 writer, object sizeCacheId)
            {
                // An int of 0 is not written, so 0 and an absent field decode the same way; for
                // example, identifier625 = 0 produces no field 1 at all.
                if (identifier625 != 0)
                {
                    writer.WriteTag(1, identifier1058.Varint);
                    writer.WriteInt32(identifier625);
                }
                if (identifier626 != null)
                {
                    writer.WriteTag(2, identifier1058.LengthDelimited);
                    writer.WriteString(identifier626);
                }
                if (identifier627 != null)
                {
                    writer.WriteTag(3, identifier1058.LengthDelimited);
                    writer.WriteString(identifier627);
                }
                if (identifier628 != null)
                {
                    writer.WriteTag(4, identifier1058.LengthDelimited);
                    writer.WriteString(identifier628);
                }
                if (identifier629 != null)
                {
                    writer.WriteTag(5, identifier1058.LengthDelimited);
                    writer.WriteString(identifier629);
                }
                if (identifier630 != null)
                {
                    writer.WriteTag(6, identifier1058.LengthDelimited);
                    writer.WriteString(identifier630);
                }
            }
            public void Deserialize(identifier1078 reader)
            {
                int tag;
                identifier1058 wtype;
                while (reader.ReadHeader(out tag, out wtype))
                {
                    switch (tag)
                    {
                        case 1:
                            // Field 1 must be Varint and is read with ReadInt32; the five string
                            // fields that follow each require LengthDelimited.
                            if (wtype == identifier1058.Varint)
                                identifier625 = reader.ReadInt32();
                            else
                                throw new identifier1073.identifier1074(1, "ErrorCode");
                            break;
                        case 2:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier626 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(2, "Message");
                            break;
                        case 3:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier627 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(3, "UsernameError");
                            break;
                        case 4:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier628 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(4, "PasswordError");
                            break;
                        case 5:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier629 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(5, "EmailError");
                            break;
                        case 6:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier630 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(6, "CaptchaError");
                            break;
                        default:
                            reader.Skip(tag, wtype);
                            break;
                    }
                }
            }
            private object cachedSizeId = null;
            private int cachedSize = 0;
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                // Adds 1 tag byte plus the Int32 varint size, under the same non-zero condition
                // Serialize uses.
                if (identifier625 != 0)
                    size += 1 + identifier1079.GetInt32Size(identifier625);
                if (identifier626 != null)
                    size += 1 + identifier1079.GetStringSize(identifier626);
                if (identifier627 != null)
                    size += 1 + identifier1079.GetStringSize(identifier627);
                if (identifier628 != null)
                    size += 1 + identifier1079.GetStringSize(identifier628);
                if (identifier629 != null)
                    size += 1 + identifier1079.GetStringSize(identifier629);
                if (identifier630 != null)
                    size += 1 + identifier1079.GetStringSize(identifier630);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Abstract helper for method 403. A subclass supplies Convert to turn the identifier617
        /// response into T; callers set the public fields and Channel, then invoke Call or
        /// CallAsync.
        /// </summary>
        public abstract class identifier631 <T>
        {
            /// <summary>
            /// Channel must be assigned before Call or CallAsync, because both dereference it
            /// directly.
            /// </summary>
            public identifier115 Channel;
            /// <summary>
            /// Holds the success callback from CallAsync so the private success method can reach it
            /// once the response arrives.
            /// </summary>
            private Callback<T> onSuccess;
            public string GameId;
            public string Username;
            public string Password;
            public string Email;
            public string CaptchaKey;
            public string CaptchaValue;
            /// <summary>
            /// ExtraData and ClientInfo are kept as dictionaries here and go through
            /// identifier29.Convert when the request is built, filling the request's identifier127
            /// list fields.
            /// </summary>
            public System.Collections.Generic.Dictionary<string, string> ExtraData;
            public string PartnerId;
            public System.Collections.Generic.List<string> PlayerInsightSegments;
            public string ClientAPI;
            public System.Collections.Generic.Dictionary<string, string> ClientInfo;
            
            /// <summary>
            /// Maps the raw response to the caller's result type; both Call and the async success
            /// path run it.
            /// </summary>
            public abstract T Convert(identifier115.identifier617 output);
            
            /// <summary>
            /// Synchronous form: builds the request from the current field values, calls method 403
            /// with PlayerIORegistrationError as the error type argument, and passes the response
            /// through Convert. It does not check or set inUse.
            /// </summary>
            public T Call()
            {
                // Field mapping: GameId to 606, Username 607, Password 608, Email 609, CaptchaKey
                // 610, CaptchaValue 611, converted ExtraData 612, PartnerId 613,
                // PlayerInsightSegments 614, ClientAPI 615, converted ClientInfo 616. The list is
                // passed by reference, not copied here.
                return Convert(Channel.Call<identifier115.identifier605, identifier115.identifier617, PlayerIORegistrationError>(403, new identifier115.identifier605 {identifier606 = GameId, identifier607 = Username, identifier608 = Password, identifier609 = Email, identifier610 = CaptchaKey, identifier611 = CaptchaValue, identifier612 = identifier29.Convert(ExtraData), identifier613 = PartnerId, identifier614 = PlayerInsightSegments, identifier615 = ClientAPI, identifier616 = identifier29.Convert(ClientInfo)}));
            }
            
            /// <summary>
            /// One-shot guard for CallAsync. Nothing in this class sets it back to false, so an
            /// instance accepts a single CallAsync and any later attempt throws.
            /// </summary>
            private bool inUse = false;
            /// <summary>
            /// Asynchronous form: marks the instance used, stores onSuccess, and sends the same
            /// request as Call. The private success method is registered as the channel's success
            /// handler; onError goes straight to the channel.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIORegistrationError> onError)
            {
                // The guard is tested before any state changes, so a rejected second call leaves
                // the stored callback from the first call untouched.
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    // The request is built from the field values at this moment; changing fields
                    // afterwards does not alter the request already sent.
                    Channel.Call<identifier115.identifier605, identifier115.identifier617, PlayerIORegistrationError>(403, new identifier115.identifier605 {identifier606 = GameId, identifier607 = Username, identifier608 = Password, identifier609 = Email, identifier610 = CaptchaKey, identifier611 = CaptchaValue, identifier612 = identifier29.Convert(ExtraData), identifier613 = PartnerId, identifier614 = PlayerInsightSegments, identifier615 = ClientAPI, identifier616 = identifier29.Convert(ClientInfo)}, success, onError);
                }
                else
                    throw new System.Exception("Caller already in use");
            }
            
            /// <summary>
            /// Channel success handler: converts the response first, then forwards it to the stored
            /// callback.
            /// </summary>
            private void success(identifier115.identifier617 output)
            {
                // Convert runs even when onSuccess is null, so any work or exception in Convert
                // still happens without a callback.
                T outputC = Convert(output);
                if (onSuccess != null)
                    onSuccess(outputC);
            }
        }
        
        /// <summary>
        /// Request message for method 406 with two strings, labelled GameId (1) and UsernameOrEmail
        /// (2) in Deserialize.
        /// </summary>
        public class identifier632 : identifier1054
        {
            public string identifier633 { get; set; }
            public string identifier634 { get; set; }
            /// <summary>
            /// Writes field 1 then field 2, each only when non-null; with both null the message
            /// encodes to zero bytes.
            /// </summary>
            public void Serialize(identifier1080 writer, object sizeCacheId)
            {
                if (identifier633 != null)
                {
                    writer.WriteTag(1, identifier1058.LengthDelimited);
                    writer.WriteString(identifier633);
                }
                if (identifier634 != null)
                {
                    writer.WriteTag(2, identifier1058.LengthDelimited);
                    writer.WriteString(identifier634);
                }
            }
            /// <summary>
            /// Both fields must be LengthDelimited; other wire types throw with the field number
            /// and label, and unknown fields are skipped.
            /// </summary>
            public void Deserialize(identifier1078 reader)
            {
                int tag;
                identifier1058 wtype;
                while (reader.ReadHeader(out tag, out wtype))
                {
                    switch (tag)
                    {
                        case 1:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier633 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(1, "GameId");
                            break;
                        case 2:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier634 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(2, "UsernameOrEmail");
                            break;
                        default:
                            reader.Skip(tag, wtype);
                            break;
                    }
                }
            }
            private object cachedSizeId = null;
            private int cachedSize = 0;
            /// <summary>
            /// Each non-null string adds 1 tag byte plus its string size; with both null the total
            /// is 0.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (identifier633 != null)
                    size += 1 + identifier1079.GetStringSize(identifier633);
                if (identifier634 != null)
                    size += 1 + identifier1079.GetStringSize(identifier634);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Message with no fields, used as the response type of method 406.
        /// </summary>
        public class identifier635 : identifier1054
        {
            /// <summary>
            /// Writes nothing; the empty body keeps the interface satisfied and agrees with a size
            /// of 0.
            /// </summary>
            public void Serialize(identifier1080 writer, object sizeCacheId)
            {
            }
            /// <summary>
            /// Consumes and skips every field present, so input containing any fields is read to
            /// the end without error and nothing is stored.
            /// </summary>
            public void Deserialize(identifier1078 reader)
            {
                int tag;
                identifier1058 wtype;
                while (reader.ReadHeader(out tag, out wtype))
                    reader.Skip(tag, wtype);
            }
            private object cachedSizeId = null;
            private int cachedSize = 0;
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                // The size is always 0; it is still stored under the id so repeat calls with that
                // id return at once.
                int size = 0;
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Helper for method 406. Unlike identifier631 it has no conversion step, because the
        /// response carries no data and success is reported by a parameterless callback.
        /// </summary>
        public class identifier636
        {
            public identifier115 Channel;
            private Callback onSuccess;
            public string GameId;
            public string UsernameOrEmail;
            /// <summary>
            /// Sends GameId and UsernameOrEmail with PlayerIOError as the error type argument and
            /// discards the empty response; it does not check or set inUse.
            /// </summary>
            public void Call()
            {
                Channel.Call<identifier115.identifier632, identifier115.identifier635, PlayerIOError>(406, new identifier115.identifier632 {identifier633 = GameId, identifier634 = UsernameOrEmail});
            }
            
            private bool inUse = false;
            /// <summary>
            /// Same one-shot rule as identifier631.CallAsync: the first call sets inUse, stores the
            /// callback and sends the request, and any later call on this instance throws.
            /// </summary>
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<identifier115.identifier632, identifier115.identifier635, PlayerIOError>(406, new identifier115.identifier632 {identifier633 = GameId, identifier634 = UsernameOrEmail}, success, onError);
                }
                else
                    throw new System.Exception("Caller already in use");
            }
            
            /// <summary>
            /// The response has no fields, so it is ignored and only the stored callback, if any,
            /// is invoked.
            /// </summary>
            private void success(identifier115.identifier635 output)
            {
                if (onSuccess != null)
                    onSuccess();
            }
        }
        
        /// <summary>
        /// Message with four single strings and two repeated fields; its Deserialize labels are
        /// GameId, UserId, GameAuthToken, PlayerInsightSegments, ClientAPI and ClientInfo.
        /// </summary>
        public class identifier637 : identifier1054
        {
            public string identifier638 { get; set; }
            public string identifier639 { get; set; }
            public string identifier640 { get; set; }
            public System.Collections.Generic.List<string> identifier641 { get; set; }
            public string identifier642 { get; set; }
            public System.Collections.Generic.List<identifier127> identifier643 { get; set; }
            /// <summary>
            /// Writes fields in number order 1 to 6. Repeated fields 4 and 6 emit one tag plus
            /// value per non-null element, and an empty or null list writes nothing.
            /// </summary>
            public void Serialize(identifier1080 writer, object sizeCacheId)
            {
                if (identifier638 != null)
                {
                    writer.WriteTag(1, identifier1058.LengthDelimited);
                    writer.WriteString(identifier638);
                }
                if (identifier639 != null)
                {
                    writer.WriteTag(2, identifier1058.LengthDelimited);
                    writer.WriteString(identifier639);
                }
                if (identifier640 != null)
                {
                    writer.WriteTag(3, identifier1058.LengthDelimited);
                    writer.WriteString(identifier640);
                }
                // The Count check and the null check on each element mean a list such as ["a",
                // null, "b"] writes two field-4 entries, so null entries do not survive a round
                // trip.
                if (identifier641 != null && (identifier641.Count > 0))
                {
                    foreach (var val in identifier641)
                    {
                        if (val != null)
                        {
                            writer.WriteTag(4, identifier1058.LengthDelimited);
                            writer.WriteString(val);
                        }
                    }
                }
                if (identifier642 != null)
                {
                    writer.WriteTag(5, identifier1058.LengthDelimited);
                    writer.WriteString(identifier642);
                }
                // Each non-null element of field 6 is written as its own LengthDelimited nested
                // message, sharing sizeCacheId with this message.
                if (identifier643 != null && (identifier643.Count > 0))
                {
                    foreach (var msg in identifier643)
                    {
                        if (msg != null)
                        {
                            writer.WriteTag(6, identifier1058.LengthDelimited);
                            writer.WriteMessage(msg, sizeCacheId);
                        }
                    }
                }
            }
            /// <summary>
            /// Reads fields into this instance; repeated fields 4 and 6 append to their lists,
            /// creating each list on its first element, and single fields are overwritten.
            /// </summary>
            public void Deserialize(identifier1078 reader)
            {
                int tag;
                identifier1058 wtype;
                while (reader.ReadHeader(out tag, out wtype))
                {
                    switch (tag)
                    {
                        case 1:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier638 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(1, "GameId");
                            break;
                        case 2:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier639 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(2, "UserId");
                            break;
                        case 3:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier640 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(3, "GameAuthToken");
                            break;
                        case 4:
                            if (wtype == identifier1058.LengthDelimited)
                            {
                                // The list stays null when no field 4 arrives, so after reading,
                                // an absent field gives null, not an empty list.
                                if (identifier641 == null)
                                    identifier641 = new System.Collections.Generic.List<string>();
                                identifier641.Add(reader.ReadString());
                            }
                            else
                                throw new identifier1073.identifier1074(4, "PlayerInsightSegments");
                            break;
                        case 5:
                            if (wtype == identifier1058.LengthDelimited)
                                identifier642 = reader.ReadString();
                            else
                                throw new identifier1073.identifier1074(5, "ClientAPI");
                            break;
                        case 6:
                            if (wtype == identifier1058.LengthDelimited)
                            {
                                if (identifier643 == null)
                                    identifier643 = new System.Collections.Generic.List<identifier127>();
                                identifier643.Add(reader.ReadMessage<identifier127>(new identifier127()));
                            }
                            else
                                throw new identifier1073.identifier1074(6, "ClientInfo");
                            break;
                        default:
                            reader.Skip(tag, wtype);
                            break;
                    }
                }
            }
            private object cachedSizeId = null;
            private int cachedSize = 0;
            /// <summary>
            /// Counts each non-null element of the repeated fields with its own tag byte, matching
            /// Serialize; for instance, two segment strings of sizes 5 and 7 add 1+5+1+7 = 14
            /// bytes.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (identifier638 != null)
                    size += 1 + identifier1079.GetStringSize(identifier638);
                if (identifier639 != null)
                    size += 1 + identifier1079.GetStringSize(identifier639);
                if (identifier640 != null)
                    size += 1 + identifier1079.GetStringSize(identifier640);
                // A null list and an empty list both add 0, just as Serialize writes nothing for
                // either.
                if (identifier641 != null && (identifier641.Count > 0))
                {
                    foreach (var val in identifier641)
                    {
                        if (val != null)
                        {
                            size += 1 + identifier1079.GetStringSize(val);
                        }
                    }
                }
                if (identifier642 != null)
                    size += 1 + identifier1079.GetStringSize(identifier642);
                if (identifier643 != null && (identifier643.Count > 0))
                {
                    foreach (var msg in identifier643)
                    {
                        if (msg != null)
                        {
                            size += 1 + identifier1079.GetMessageSize(msg, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        public partial class identifier644 : identifier1054
        {
            /// <summary>
            /// These properties have no initializers, so the strings and identifier649 start null
            /// and identifier647 starts false until set.
            /// </summary>
            public string identifier645 { get; set; }
            public string identifier646 { get; set; }
            public bool identifier647 { get; set; }
            public string identifier648 { get; set; }
            public identifier137 identifier649 { get; set; }
        }
    }
}
