/*
 * Defines request and response messages and caller helpers for three remote calls, nested in
 * PlayerIOChannel: a game file-system session, captcha creation and a Facebook OAuth connect, plus
 * the serializer of an access-token connect request. Each message writes its set fields as
 * tag-and-value pairs and reads them back by tag, checking the wire type. It also computes its
 * encoded size and caches that size against a caller-supplied sizeCacheId object. Each caller
 * copies its public fields into an input message and sends it through Channel.Call with a numeric
 * method id (412, 415 or 418). The output then goes through the subclass's abstract Convert. The
 * inUse flag is set and never cleared in these classes, so each caller instance accepts one
 * CallAsync.
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace PlayerIOClient.Internal
{
   public abstract partial class PlayerIOChannel
   {
      public partial class GetUserGameFSSessionOutput : IMessage
      {
         /// <summary>
         /// Writes only fields that carry a value: null strings, a null nested state and a false
         /// ShowBranding are left out. The field numbers 1 to 5 and their wire types must stay the
         /// same as in Deserialize and CalculateSize, or a peer reads fields into the wrong
         /// members.
         /// </summary>
         public void Serialize(FieldWriter writer, object sizeCacheId)
         {
            if (Token != null)
            {
               writer.WriteTag(1, WireType.LengthDelimited);
               writer.WriteString(this.Token);
            }
            if (UserId != null)
            {
               writer.WriteTag(2, WireType.LengthDelimited);
               writer.WriteString(this.UserId);
            }
            // False is never written, so on the wire false and absent are the same. A freshly
            // constructed instance that receives no field 3 keeps its default of false.
            if (ShowBranding)
            {
               writer.WriteTag(3, WireType.Varint);
               writer.WriteBool(this.ShowBranding);
            }
            if (GameFSRedirectMap != null)
            {
               writer.WriteTag(4, WireType.LengthDelimited);
               writer.WriteString(this.GameFSRedirectMap);
            }
            // The nested state is written as a length-delimited field with the same sizeCacheId,
            // so its size cache is keyed to the same sizing pass as this message.
            if (PlayerInsightState != null)
            {
               writer.WriteTag(5, WireType.LengthDelimited);
               writer.WriteMessage(PlayerInsightState, sizeCacheId); }
         }
         /// <summary>
         /// Reads headers until ReadHeader returns false. Each known tag must arrive with its
         /// expected wire type, or a MalformedFieldException naming the field is thrown. A scalar
         /// tag that appears twice keeps the later value. Unknown tags are skipped, so extra fields
         /// from a peer do not stop decoding.
         /// </summary>
         public void Deserialize(FieldReader reader)
         {
            int tag;
            WireType type;
            while (reader.ReadHeader(out tag, out type))
            {
               switch (tag)
               {
                  case 1: if(type == WireType.LengthDelimited)
                     this.Token = reader.ReadString();
                     else
                        throw new ProtocolErrors.MalformedFieldException(1, "Token");
                     break;
                  case 2: if(type == WireType.LengthDelimited)
                     this.UserId = reader.ReadString();
                     else
                        throw new ProtocolErrors.MalformedFieldException(2, "UserId");
                     break;
                  case 3: if(type == WireType.Varint)
                     this.ShowBranding = reader.ReadBool();
                     else
                        throw new ProtocolErrors.MalformedFieldException(3, "ShowBranding");
                     break;
                  case 4: if(type == WireType.LengthDelimited)
                     this.GameFSRedirectMap = reader.ReadString();
                     else
                        throw new ProtocolErrors.MalformedFieldException(4, "GameFSRedirectMap");
                     break;
                  case 5: if(type == WireType.LengthDelimited) {
                        // A new PlayerInsightState is built for each occurrence, so a repeated tag
                        // 5 replaces the earlier state instead of merging into it.
                        this.PlayerInsightState = reader.ReadMessage<PlayerIOChannel.PlayerInsightState>(new PlayerIOChannel.PlayerInsightState()); }
                     else
                        throw new ProtocolErrors.MalformedFieldException(5, "PlayerInsightState");
                     break;
                  // An unrecognised tag is consumed with Skip so the reader stays aligned on the
                  // next header.
                  default:
                     reader.Skip(tag, type);
                     break;
               }

            }

         }
         /// <summary>
         /// Sums a tag size plus a value size for each field, under the same conditions Serialize
         /// uses to write it, so the total matches the bytes written. For example, with Token and
         /// UserId null, ShowBranding false and no redirect map or state, every branch is skipped
         /// and the result is 0.
         /// </summary>
         public int CalculateSize (object sizeCacheId)
         {
            // The comparison is by reference, because both sides are typed object. Passing the
            // same id object again returns the stored size without recounting. Because
            // cachedSizeId starts as null, each sizing pass needs a fresh non-null id object.
            if (cachedSizeId == sizeCacheId)
               return this.cachedSize;
            int size = 0;
            if (Token != null)
            {
               size += FieldSizeCalculator.GetTagSize(1) + FieldSizeCalculator.GetStringSize(this.Token);
            }
            if (UserId != null)
            {
               size += FieldSizeCalculator.GetTagSize(2) + FieldSizeCalculator.GetStringSize(this.UserId);
            }
            if (ShowBranding)
            {
               size += FieldSizeCalculator.GetTagSize(3) + FieldSizeCalculator.GetBoolSize(this.ShowBranding);
            }
            if (GameFSRedirectMap != null)
            {
               size += FieldSizeCalculator.GetTagSize(4) + FieldSizeCalculator.GetStringSize(this.GameFSRedirectMap);
            }
            if (this.PlayerInsightState != null)
            {
               size += FieldSizeCalculator.GetTagSize(5) + FieldSizeCalculator.GetMessageSize(this.PlayerInsightState, sizeCacheId); }
            // The size is stored with the id that produced it. Changing a property afterwards does
            // not clear the cache, so a later pass must use a new id to see the change.
            this.cachedSizeId = sizeCacheId;
            this.cachedSize = size;

            return size;
         }
         /// <summary>
         /// Reference of the last sizing pass; together with cachedSize it forms a one-entry cache.
         /// </summary>
         object cachedSizeId = null;
         int cachedSize = 0;


      }


      /// <summary>
      /// Subclasses choose the result type T by implementing Convert. Set Channel and the request
      /// fields before calling Call or CallAsync, because they are read only when the request is
      /// built.
      /// </summary>
      public abstract class AbstractGetUserGameFSSessionCaller<T>
      {
         public PlayerIOChannel Channel;
         public string GameId;
         public string UserId;
         public string GameAuthToken;
         public System.Collections.Generic.List<string> PlayerInsightSegments;
         public string ClientAPI;
         public System.Collections.Generic.Dictionary<string, string> ClientInfo;
         public abstract T Convert(GetUserGameFSSessionOutput output);

         /// <summary>
         /// Builds the input at call time and sends it synchronously as method 412. The channel's
         /// output is then passed through Convert. ClientInfo is a dictionary here, but the message
         /// needs a list of KeyValuePair entries, so Converter.Convert adapts it.
         /// </summary>
         public T Call()
         {
            var _output = Channel.Call<GetUserGameFSSessionInput, GetUserGameFSSessionOutput, PlayerIOError>(412, new GetUserGameFSSessionInput()
            {
                 GameId =  GameId,
                 UserId =  UserId,
                 GameAuthToken =  GameAuthToken,
                 PlayerInsightSegments =  PlayerInsightSegments,
                 ClientAPI =  ClientAPI,
                 ClientInfo =  Converter.Convert(ClientInfo)
            });
			return Convert(_output);
         }

         /// <summary>
         /// Guards CallAsync: it becomes true on the first asynchronous call and is not reset here,
         /// so a second CallAsync on the same instance throws.
         /// </summary>
         private bool inUse = false;
         private Callback<T> onSuccess;
         /// <summary>
         /// Stores onSuccess before sending, because the private success handler reads it when the
         /// channel reports a result. onError goes straight to the channel, so failures bypass
         /// Convert.
         /// </summary>
         public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
         {
             if (!inUse)
             {
                 inUse = true;
                 this.onSuccess = onSuccess;
                 // The same request shape as Call, but the private success method is passed as the
                 // channel's completion callback instead of the result being returned.
                 Channel.Call<GetUserGameFSSessionInput, GetUserGameFSSessionOutput, PlayerIOError>(412, new GetUserGameFSSessionInput()
                {
                     GameId =  GameId,
                     UserId =  UserId,
                     GameAuthToken =  GameAuthToken,
					PlayerInsightSegments = PlayerInsightSegments,
					ClientAPI =  ClientAPI,
                     ClientInfo =  Converter.Convert(ClientInfo)
                }, success, onError);
             }
             else throw new Exception("Caller already in use");
         }

         /// <summary>
         /// Converts before checking onSuccess, so Convert runs even when no callback was supplied.
         /// </summary>
         private void success (GetUserGameFSSessionOutput output)
         {
             var _output = Convert(output);
             if (onSuccess != null) onSuccess(_output);
         }
      }

      /// <summary>
      /// Captcha request with a game id and pixel dimensions. A null id or a zero dimension is
      /// simply left off the wire.
      /// </summary>
      public class CreateCaptchaInput :  IMessage
      {
         private string gameId;
         private int width;
         private int height;
         public string GameId
         {
            get { return gameId; }
            set { gameId = value; }
         }
         public int Width
         {
            get { return width; }
            set { width = value; }
         }
         public int Height
         {
            get { return height; }
            set { height = value; }
         }
         /// <summary>
         /// Field 1 is length-delimited text, and fields 2 and 3 are varint integers. A zero Width
         /// or Height is not written, so a reader leaves that property at its default of 0.
         /// </summary>
         public void Serialize(FieldWriter writer, object sizeCacheId)
         {
            if (GameId != null)
            {
               writer.WriteTag(1, WireType.LengthDelimited);
               writer.WriteString(this.GameId);
            }
            if (Width !=  0)
            {
               writer.WriteTag(2, WireType.Varint);
               writer.WriteInt32(this.Width);
            }
            if (Height !=  0)
            {
               writer.WriteTag(3, WireType.Varint);
               writer.WriteInt32(this.Height);
            }
         }
         /// <summary>
         /// Same tag loop as the other messages: the wire type is checked per field, unknown tags
         /// are skipped, and a repeated tag overwrites the earlier value.
         /// </summary>
         public void Deserialize(FieldReader reader)
         {
            int tag;
            WireType type;
            while (reader.ReadHeader(out tag, out type))
            {
               switch (tag)
               {
                  case 1: if(type == WireType.LengthDelimited)
                     this.GameId = reader.ReadString();
                     else
                        throw new ProtocolErrors.MalformedFieldException(1, "GameId");
                     break;
                  case 2: if(type == WireType.Varint)
                     this.Width = reader.ReadInt32();
                     else
                        throw new ProtocolErrors.MalformedFieldException(2, "Width");
                     break;
                  case 3: if(type == WireType.Varint)
                     this.Height = reader.ReadInt32();
                     else
                        throw new ProtocolErrors.MalformedFieldException(3, "Height");
                     break;
                  default:
                     reader.Skip(tag, type);
                     break;
               }

            }

         }
         /// <summary>
         /// Uses the same null and non-zero conditions as Serialize. With GameId null and both
         /// dimensions 0, the result is 0. With only Width set, it is GetTagSize(2) plus
         /// GetInt32Size(Width).
         /// </summary>
         public int CalculateSize (object sizeCacheId)
         {
            if (cachedSizeId == sizeCacheId)
               return this.cachedSize;
            int size = 0;
            if (GameId != null)
            {
               size += FieldSizeCalculator.GetTagSize(1) + FieldSizeCalculator.GetStringSize(this.GameId);
            }
            if (Width !=  0)
            {
               size += FieldSizeCalculator.GetTagSize(2) + FieldSizeCalculator.GetInt32Size(this.Width);
            }
            if (Height !=  0)
            {
               size += FieldSizeCalculator.GetTagSize(3) + FieldSizeCalculator.GetInt32Size(this.Height);
            }
            // The size is cached under the pass id. Later edits to the dimensions need a new id to
            // be counted.
            this.cachedSizeId = sizeCacheId;
            this.cachedSize = size;

            return size;
         }
         object cachedSizeId = null;
         int cachedSize = 0;


      }

      /// <summary>
      /// Captcha reply carrying a key and an image URL, both optional strings on fields 1 and 2.
      /// </summary>
      public class CreateCaptchaOutput :  IMessage
      {
         private string captchaKey;
         private string captchaImageUrl;
         public string CaptchaKey
         {
            get { return captchaKey; }
            set { captchaKey = value; }
         }
         public string CaptchaImageUrl
         {
            get { return captchaImageUrl; }
            set { captchaImageUrl = value; }
         }
         /// <summary>
         /// A null key or URL is not written, so the reader's property stays null.
         /// </summary>
         public void Serialize(FieldWriter writer, object sizeCacheId)
         {
            if (CaptchaKey != null)
            {
               writer.WriteTag(1, WireType.LengthDelimited);
               writer.WriteString(this.CaptchaKey);
            }
            if (CaptchaImageUrl != null)
            {
               writer.WriteTag(2, WireType.LengthDelimited);
               writer.WriteString(this.CaptchaImageUrl);
            }
         }
         /// <summary>
         /// Tags 1 and 2 must be length-delimited; anything else at those numbers throws, and other
         /// tags are skipped.
         /// </summary>
         public void Deserialize(FieldReader reader)
         {
            int tag;
            WireType type;
            while (reader.ReadHeader(out tag, out type))
            {
               switch (tag)
               {
                  case 1: if(type == WireType.LengthDelimited)
                     this.CaptchaKey = reader.ReadString();
                     else
                        throw new ProtocolErrors.MalformedFieldException(1, "CaptchaKey");
                     break;
                  case 2: if(type == WireType.LengthDelimited)
                     this.CaptchaImageUrl = reader.ReadString();
                     else
                        throw new ProtocolErrors.MalformedFieldException(2, "CaptchaImageUrl");
                     break;
                  default:
                     reader.Skip(tag, type);
                     break;
               }

            }

         }
         /// <summary>
         /// Counts the tag and string size only for non-null fields, matching what Serialize
         /// writes.
         /// </summary>
         public int CalculateSize (object sizeCacheId)
         {
            if (cachedSizeId == sizeCacheId)
               return this.cachedSize;
            int size = 0;
            if (CaptchaKey != null)
            {
               size += FieldSizeCalculator.GetTagSize(1) + FieldSizeCalculator.GetStringSize(this.CaptchaKey);
            }
            if (CaptchaImageUrl != null)
            {
               size += FieldSizeCalculator.GetTagSize(2) + FieldSizeCalculator.GetStringSize(this.CaptchaImageUrl);
            }
            this.cachedSizeId = sizeCacheId;
            this.cachedSize = size;

            return size;
         }
         object cachedSizeId = null;
         int cachedSize = 0;


      }


      /// <summary>
      /// Caller for method 415. The Width and Height ints are copied into the request as they are,
      /// so 0 means the field is not sent.
      /// </summary>
      public abstract class AbstractCreateCaptchaCaller<T>
      {
         public PlayerIOChannel Channel;
         public string GameId;
         public int Width;
         public int Height;
         public abstract T Convert(CreateCaptchaOutput output);

         /// <summary>
         /// Synchronous path: the request is built from the current field values, and the output
         /// goes through the subclass's Convert.
         /// </summary>
         public T Call()
         {
            var _output = Channel.Call<CreateCaptchaInput, CreateCaptchaOutput, PlayerIOError>(415, new CreateCaptchaInput()
            {
                 GameId =  GameId,
                 Width =  Width,
                 Height =  Height
            });
			return Convert(_output);
         }

         private bool inUse = false;
         private Callback<T> onSuccess;
         /// <summary>
         /// One asynchronous call per instance. After the first, inUse stays true and later calls
         /// throw.
         /// </summary>
         public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
         {
             if (!inUse)
             {
                 inUse = true;
                 this.onSuccess = onSuccess;
                 Channel.Call<CreateCaptchaInput, CreateCaptchaOutput, PlayerIOError>(415, new CreateCaptchaInput()
                {
                     GameId =  GameId,
                     Width =  Width,
                     Height =  Height
                }, success, onError);
             }
             else throw new Exception("Caller already in use");
         }

         /// <summary>
         /// Adapts the raw output with Convert, then hands it to the stored callback when one was
         /// given.
         /// </summary>
         private void success (CreateCaptchaOutput output)
         {
             var _output = Convert(output);
             if (onSuccess != null) onSuccess(_output);
         }
      }

      /// <summary>
      /// Facebook connect request. Fields 4 and 6 are repeated, so each list element becomes its
      /// own tagged entry rather than one packed field.
      /// </summary>
      public class FacebookOAuthConnectInput :  IMessage
      {
         private string gameId;
         private string accessToken;
         private string partnerId;
         private System.Collections.Generic.List<string> playerInsightSegments;
         private string clientAPI;
         private System.Collections.Generic.List<PlayerIOChannel.KeyValuePair> clientInfo;
         public string GameId
         {
            get { return gameId; }
            set { gameId = value; }
         }
         public string AccessToken
         {
            get { return accessToken; }
            set { accessToken = value; }
         }
         public string PartnerId
         {
            get { return partnerId; }
            set { partnerId = value; }
         }
         public System.Collections.Generic.List<string> PlayerInsightSegments
         {
            get { return playerInsightSegments; }
            set { playerInsightSegments = value; }
         }
         public string ClientAPI
         {
            get { return clientAPI; }
            set { clientAPI = value; }
         }
         public System.Collections.Generic.List<PlayerIOChannel.KeyValuePair> ClientInfo
         {
            get { return clientInfo; }
            set { clientInfo = value; }
         }
         /// <summary>
         /// Scalar strings are written when non-null. The two lists write one entry per non-null
         /// element, and a null list and an empty list both write nothing.
         /// </summary>
         public void Serialize(FieldWriter writer, object sizeCacheId)
         {
            if (GameId != null)
            {
               writer.WriteTag(1, WireType.LengthDelimited);
               writer.WriteString(this.GameId);
            }
            if (AccessToken != null)
            {
               writer.WriteTag(2, WireType.LengthDelimited);
               writer.WriteString(this.AccessToken);
            }
            if (PartnerId != null)
            {
               writer.WriteTag(3, WireType.LengthDelimited);
               writer.WriteString(this.PartnerId);
            }
            // Null elements are dropped. For example, a segment list of "a", null and "b" writes
            // two tag 4 entries, and a reader rebuilds a two-item list.
            if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0)
               foreach (var i in PlayerInsightSegments)
               {
                  if (i != null)
                  {
                     writer.WriteTag(4, WireType.LengthDelimited);
                     writer.WriteString(i);
                  }
               }
            if (ClientAPI != null)
            {
               writer.WriteTag(5, WireType.LengthDelimited);
               writer.WriteString(this.ClientAPI);
            }
            // Each non-null KeyValuePair is written as a nested message under tag 6, with the same
            // sizeCacheId so its size cache lines up with this pass.
            if (ClientInfo != null && ClientInfo.Count > 0)
               foreach (var i in ClientInfo)
               {
                  if (i != null)
                  {
                     writer.WriteTag(6, WireType.LengthDelimited);
                     writer.WriteMessage(i, sizeCacheId); }
               }
         }
         /// <summary>
         /// Scalar tags overwrite earlier values. Repeated tags 4 and 6 append to their lists
         /// instead.
         /// </summary>
         public void Deserialize(FieldReader reader)
         {
            int tag;
            WireType type;
            while (reader.ReadHeader(out tag, out type))
            {
               switch (tag)
               {
                  case 1: if(type == WireType.LengthDelimited)
                     this.GameId = reader.ReadString();
                     else
                        throw new ProtocolErrors.MalformedFieldException(1, "GameId");
                     break;
                  case 2: if(type == WireType.LengthDelimited)
                     this.AccessToken = reader.ReadString();
                     else
                        throw new ProtocolErrors.MalformedFieldException(2, "AccessToken");
                     break;
                  case 3: if(type == WireType.LengthDelimited)
                     this.PartnerId = reader.ReadString();
                     else
                        throw new ProtocolErrors.MalformedFieldException(3, "PartnerId");
                     break;
                  // The list is created on the first entry and then appended to, so it is not
                  // cleared first. Decoding into an instance that already holds segments adds to
                  // the old ones.
                  case 4: if(type == WireType.LengthDelimited) {
                        if (this.PlayerInsightSegments == null)
                           this.PlayerInsightSegments = new System.Collections.Generic.List<string>();
                        this.PlayerInsightSegments.Add(reader.ReadString()); }
                     else
                        throw new ProtocolErrors.MalformedFieldException(4, "PlayerInsightSegments");
                     break;
                  case 5: if(type == WireType.LengthDelimited)
                     this.ClientAPI = reader.ReadString();
                     else
                        throw new ProtocolErrors.MalformedFieldException(5, "ClientAPI");
                     break;
                  // A new KeyValuePair is decoded for each tag 6 entry and added to the lazily
                  // created list. Existing entries are kept.
                  case 6: if(type == WireType.LengthDelimited) {
                        if (this.ClientInfo == null)
                           this.ClientInfo = new System.Collections.Generic.List<PlayerIOChannel.KeyValuePair>();
                        this.ClientInfo.Add(reader.ReadMessage<PlayerIOChannel.KeyValuePair>(new PlayerIOChannel.KeyValuePair())); }
                     else
                        throw new ProtocolErrors.MalformedFieldException(6, "ClientInfo");
                     break;
                  default:
                     reader.Skip(tag, type);
                     break;
               }

            }

         }
         /// <summary>
         /// The loops must skip null elements exactly as Serialize does, or the computed size would
         /// count bytes that are never written.
         /// </summary>
         public int CalculateSize (object sizeCacheId)
         {
            if (cachedSizeId == sizeCacheId)
               return this.cachedSize;
            int size = 0;
            if (GameId != null)
            {
               size += FieldSizeCalculator.GetTagSize(1) + FieldSizeCalculator.GetStringSize(this.GameId);
            }
            if (AccessToken != null)
            {
               size += FieldSizeCalculator.GetTagSize(2) + FieldSizeCalculator.GetStringSize(this.AccessToken);
            }
            if (PartnerId != null)
            {
               size += FieldSizeCalculator.GetTagSize(3) + FieldSizeCalculator.GetStringSize(this.PartnerId);
            }
            if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0)
               foreach (var i in PlayerInsightSegments)
               {
                  if (i != null)
                  {
                     size += FieldSizeCalculator.GetTagSize(4) + FieldSizeCalculator.GetStringSize(i);
                  }
               }
            if (ClientAPI != null)
            {
               size += FieldSizeCalculator.GetTagSize(5) + FieldSizeCalculator.GetStringSize(this.ClientAPI);
            }
            // Each nested pair adds its tag size plus GetMessageSize under the same id, which also
            // fills that pair's own cache for the same pass.
            if (ClientInfo != null && ClientInfo.Count > 0)
               foreach (var i in ClientInfo)
               {
                  if (i != null)
                  {
                     size += FieldSizeCalculator.GetTagSize(6) + FieldSizeCalculator.GetMessageSize(i, sizeCacheId);
                  }
               }
            // The size is cached for this id. Adding to either list afterwards needs a new id to
            // be counted.
            this.cachedSizeId = sizeCacheId;
            this.cachedSize = size;

            return size;
         }
         object cachedSizeId = null;
         int cachedSize = 0;


      }

      /// <summary>
      /// Connect reply. It is shaped like the file-system session output, with a Facebook user id
      /// on 5 and a partner id on 6, and the insight state moved to field 7.
      /// </summary>
      public class FacebookOAuthConnectOutput :  IMessage
      {
         private string token;
         private string userId;
         private bool showBranding;
         private string gameFSRedirectMap;
         private string facebookUserId;
         private string partnerId;
         private PlayerIOChannel.PlayerInsightState playerInsightState;
         public string Token
         {
            get { return token; }
            set { token = value; }
         }
         public string UserId
         {
            get { return userId; }
            set { userId = value; }
         }
         public bool ShowBranding
         {
            get { return showBranding; }
            set { showBranding = value; }
         }
         public string GameFSRedirectMap
         {
            get { return gameFSRedirectMap; }
            set { gameFSRedirectMap = value; }
         }
         public string FacebookUserId
         {
            get { return facebookUserId; }
            set { facebookUserId = value; }
         }
         public string PartnerId
         {
            get { return partnerId; }
            set { partnerId = value; }
         }
         public PlayerIOChannel.PlayerInsightState PlayerInsightState
         {
            get { return playerInsightState; }
            set { playerInsightState = value; }
         }
         /// <summary>
         /// Writes only non-null strings, a true ShowBranding and a non-null state. Field numbers
         /// here differ from GetUserGameFSSessionOutput from 5 onward, so the two replies are not
         /// interchangeable on the wire.
         /// </summary>
         public void Serialize(FieldWriter writer, object sizeCacheId)
         {
            if (Token != null)
            {
               writer.WriteTag(1, WireType.LengthDelimited);
               writer.WriteString(this.Token);
            }
            if (UserId != null)
            {
               writer.WriteTag(2, WireType.LengthDelimited);
               writer.WriteString(this.UserId);
            }
            // default(bool) is false, so this is the same rule as elsewhere: only true is written.
            if (ShowBranding != default(bool))
            {
               writer.WriteTag(3, WireType.Varint);
               writer.WriteBool(this.ShowBranding);
            }
            if (GameFSRedirectMap != null)
            {
               writer.WriteTag(4, WireType.LengthDelimited);
               writer.WriteString(this.GameFSRedirectMap);
            }
            if (FacebookUserId != null)
            {
               writer.WriteTag(5, WireType.LengthDelimited);
               writer.WriteString(this.FacebookUserId);
            }
            if (PartnerId != null)
            {
               writer.WriteTag(6, WireType.LengthDelimited);
               writer.WriteString(this.PartnerId);
            }
            if (PlayerInsightState != null)
            {
               writer.WriteTag(7, WireType.LengthDelimited);
               writer.WriteMessage(PlayerInsightState, sizeCacheId); }
         }
         /// <summary>
         /// Tags 1 to 7 are checked for their wire type and assigned, a repeated scalar keeps the
         /// last value, and unknown tags are skipped.
         /// </summary>
         public void Deserialize(FieldReader reader)
         {
            int tag;
            WireType type;
            while (reader.ReadHeader(out tag, out type))
            {
               switch (tag)
               {
                  case 1: if(type == WireType.LengthDelimited)
                     this.Token = reader.ReadString();
                     else
                        throw new ProtocolErrors.MalformedFieldException(1, "Token");
                     break;
                  case 2: if(type == WireType.LengthDelimited)
                     this.UserId = reader.ReadString();
                     else
                        throw new ProtocolErrors.MalformedFieldException(2, "UserId");
                     break;
                  case 3: if(type == WireType.Varint)
                     this.ShowBranding = reader.ReadBool();
                     else
                        throw new ProtocolErrors.MalformedFieldException(3, "ShowBranding");
                     break;
                  case 4: if(type == WireType.LengthDelimited)
                     this.GameFSRedirectMap = reader.ReadString();
                     else
                        throw new ProtocolErrors.MalformedFieldException(4, "GameFSRedirectMap");
                     break;
                  case 5: if(type == WireType.LengthDelimited)
                     this.FacebookUserId = reader.ReadString();
                     else
                        throw new ProtocolErrors.MalformedFieldException(5, "FacebookUserId");
                     break;
                  case 6: if(type == WireType.LengthDelimited)
                     this.PartnerId = reader.ReadString();
                     else
                        throw new ProtocolErrors.MalformedFieldException(6, "PartnerId");
                     break;
                  case 7: if(type == WireType.LengthDelimited) {
                        // A new state object is decoded for each tag 7, replacing any earlier one.
                        this.PlayerInsightState = reader.ReadMessage<PlayerIOChannel.PlayerInsightState>(new PlayerIOChannel.PlayerInsightState()); }
                     else
                        throw new ProtocolErrors.MalformedFieldException(7, "PlayerInsightState");
                     break;
                  default:
                     reader.Skip(tag, type);
                     break;
               }

            }

         }
         /// <summary>
         /// Mirrors Serialize's conditions field by field. For example, with only Token and UserId
         /// set, it is two tag sizes plus two string sizes.
         /// </summary>
         public int CalculateSize (object sizeCacheId)
         {
            if (cachedSizeId == sizeCacheId)
               return this.cachedSize;
            int size = 0;
            if (Token != null)
            {
               size += FieldSizeCalculator.GetTagSize(1) + FieldSizeCalculator.GetStringSize(this.Token);
            }
            if (UserId != null)
            {
               size += FieldSizeCalculator.GetTagSize(2) + FieldSizeCalculator.GetStringSize(this.UserId);
            }
            if (ShowBranding != default(bool))
            {
               size += FieldSizeCalculator.GetTagSize(3) + FieldSizeCalculator.GetBoolSize(this.ShowBranding);
            }
            if (GameFSRedirectMap != null)
            {
               size += FieldSizeCalculator.GetTagSize(4) + FieldSizeCalculator.GetStringSize(this.GameFSRedirectMap);
            }
            if (FacebookUserId != null)
            {
               size += FieldSizeCalculator.GetTagSize(5) + FieldSizeCalculator.GetStringSize(this.FacebookUserId);
            }
            if (PartnerId != null)
            {
               size += FieldSizeCalculator.GetTagSize(6) + FieldSizeCalculator.GetStringSize(this.PartnerId);
            }
            if (this.PlayerInsightState != null)
            {
               size += FieldSizeCalculator.GetTagSize(7) + FieldSizeCalculator.GetMessageSize(this.PlayerInsightState, sizeCacheId); }
            // The cache is keyed by the pass id. Changing fields later requires a new id for a
            // correct size.
            this.cachedSizeId = sizeCacheId;
            this.cachedSize = size;

            return size;
         }
         object cachedSizeId = null;
         int cachedSize = 0;


      }


      /// <summary>
      /// Caller for method 418. The request fields are read when Call or CallAsync runs.
      /// </summary>
      public abstract class AbstractFacebookOAuthConnectCaller<T>
      {
         public PlayerIOChannel Channel;
         public string GameId;
         public string AccessToken;
         public string PartnerId;
         public System.Collections.Generic.List<string> PlayerInsightSegments;
         public string ClientAPI;
         public System.Collections.Generic.Dictionary<string, string> ClientInfo;
         public abstract T Convert(FacebookOAuthConnectOutput output);

         /// <summary>
         /// Sends the request synchronously. ClientInfo is turned from a dictionary into the list
         /// form the message needs.
         /// </summary>
         public T Call()
         {
            var _output = Channel.Call<FacebookOAuthConnectInput, FacebookOAuthConnectOutput, PlayerIOError>(418, new FacebookOAuthConnectInput()
            {
                 GameId =  GameId,
                 AccessToken =  AccessToken,
                 PartnerId =  PartnerId,
                 PlayerInsightSegments =  PlayerInsightSegments,
                 ClientAPI =  ClientAPI,
                 ClientInfo =  Converter.Convert(ClientInfo)
            });
			return Convert(_output);
         }

         private bool inUse = false;
         private Callback<T> onSuccess;
         /// <summary>
         /// Single-use asynchronous entry: the first call sets inUse and the callback, and any
         /// later call on the same instance throws.
         /// </summary>
         public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
         {
             if (!inUse)
             {
                 inUse = true;
                 this.onSuccess = onSuccess;
                 Channel.Call<FacebookOAuthConnectInput, FacebookOAuthConnectOutput, PlayerIOError>(418, new FacebookOAuthConnectInput()
                {
                     GameId =  GameId,
                     AccessToken =  AccessToken,
                     PartnerId =  PartnerId,
					PlayerInsightSegments = PlayerInsightSegments,
					ClientAPI =  ClientAPI,
                     ClientInfo =  Converter.Convert(ClientInfo)
                }, success, onError);
             }
             else throw new Exception("Caller already in use");
         }

         /// <summary>
         /// Converts the raw reply, then invokes the stored success callback only when it is
         /// non-null.
         /// </summary>
         private void success (FacebookOAuthConnectOutput output)
         {
             var _output = Convert(output);
             if (onSuccess != null) onSuccess(_output);
         }
      }

      public partial class AccessTokenConnectInput :  IMessage
      {
         /// <summary>
         /// Access-token connect request. Its field layout and numbers match
         /// FacebookOAuthConnectInput: three strings, repeated segments, a client API string and
         /// repeated info pairs.
         /// </summary>
         private string gameId;
         private string accessToken;
         private string partnerId;
         private System.Collections.Generic.List<string> playerInsightSegments;
         private string clientAPI;
         private System.Collections.Generic.List<PlayerIOChannel.KeyValuePair> clientInfo;
         public string GameId
         {
            get { return gameId; }
            set { gameId = value; }
         }
         public string AccessToken
         {
            get { return accessToken; }
            set { accessToken = value; }
         }
         public string PartnerId
         {
            get { return partnerId; }
            set { partnerId = value; }
         }
         public System.Collections.Generic.List<string> PlayerInsightSegments
         {
            get { return playerInsightSegments; }
            set { playerInsightSegments = value; }
         }
         public string ClientAPI
         {
            get { return clientAPI; }
            set { clientAPI = value; }
         }
         public System.Collections.Generic.List<PlayerIOChannel.KeyValuePair> ClientInfo
         {
            get { return clientInfo; }
            set { clientInfo = value; }
         }
         /// <summary>
         /// Same write rules as FacebookOAuthConnectInput: non-null scalars on tags 1, 2, 3 and 5,
         /// and one tag 4 or tag 6 entry per non-null list element.
         /// </summary>
         public void Serialize(FieldWriter writer, object sizeCacheId)
         {
            if (GameId != null)
            {
               writer.WriteTag(1, WireType.LengthDelimited);
               writer.WriteString(this.GameId);
            }
            if (AccessToken != null)
            {
               writer.WriteTag(2, WireType.LengthDelimited);
               writer.WriteString(this.AccessToken);
            }
            if (PartnerId != null)
            {
               writer.WriteTag(3, WireType.LengthDelimited);
               writer.WriteString(this.PartnerId);
            }
            // An empty or null segment list writes nothing, and null elements inside the list are
            // dropped.
            if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0)
               foreach (var i in PlayerInsightSegments)
               {
                  if (i != null)
                  {
                     writer.WriteTag(4, WireType.LengthDelimited);
                     writer.WriteString(i);
                  }
               }
            if (ClientAPI != null)
            {
               writer.WriteTag(5, WireType.LengthDelimited);
               writer.WriteString(this.ClientAPI);
            }
            // Each non-null pair is nested under tag 6 with the shared sizeCacheId, so its cached
            // size belongs to the same pass as this message.
            if (ClientInfo != null && ClientInfo.Count > 0)
               foreach (var i in ClientInfo)
               {
                  if (i != null)
                  {
                     writer.WriteTag(6, WireType.LengthDelimited);
                     writer.WriteMessage(i, sizeCacheId); }
               }
         }
      }
   }
}
