/*
 * Defines request and response messages for several remote methods, a generic caller class for
 * each method, and a channel that sends calls as HTTP requests through Unity's WWW class. Messages
 * write tagged fields through ProtocolWriter and read them back in a ReadHeader loop that skips
 * unknown field numbers. Each message caches its computed size against a token object supplied by
 * the caller. A caller class copies its public fields into a fresh args message and sends it under
 * its fixed method number through Channel.Call, then passes the decoded output through the
 * abstract Convert before giving the result to the success callback. UnityChannel supports only
 * the asynchronous Call: it queues a coroutine that posts the serialized args, reads a short
 * response header that may replace the player token, and then decodes either an error object or
 * the output message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PlayerIOClient.Internal
{
	public abstract partial class Channel
	{
		public partial class ClusterLoginArgs : Message
		{
			/// <summary>
			/// Size cache keyed by reference identity of the token passed to CalculateSize; null
			/// until the first calculation.
			/// </summary>
			private object cachedSizeId = null;
			private int cachedSize = 0;
			
			/// <summary>
			/// Reads tagged fields until ReadHeader reports no more. Field 1 fills identifier782
			/// and field 2 fills identifier783, and both must be length-delimited strings. If a
			/// field number appears twice, the later value overwrites the earlier one.
			/// </summary>
			public void Deserialize(ProtocolReader reader)
			{
				int field;
				WireType wireType;
				while(reader.ReadHeader(out field, out wireType))
				{
					switch(field)
					{
						case 1:
							if(wireType != WireType.LengthDelimited) {
								throw new ProtocolException.InvalidWireTypeException(1, "Username");
							}
							identifier782 = reader.ReadString();
							break;
						case 2:
							if(wireType != WireType.LengthDelimited) {
								throw new ProtocolException.InvalidWireTypeException(2, "Password");
							}
							identifier783 = reader.ReadString();
							break;
						default:
							// Unknown field numbers are consumed and ignored, so extra fields sent
							// by the other side do not break decoding.
							reader.Skip(field, wireType);
							break;
					}
				}
			}
			
			/// <summary>
			/// Sums tag plus string size for each non-null field; a null field adds nothing, so a
			/// message with both fields null measures 0.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				// The comparison is by reference, so the cache is hit only for the very same token
				// object. For example, two calls with token A compute once and then return the
				// stored value even if a field changed in between; a call with a new token B
				// recomputes.
				if(cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if(identifier782 != null) {
					size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetStringSize(identifier782);
				}
				if(identifier783 != null) {
					size += ProtocolSize.GetTagSize(2) + ProtocolSize.GetStringSize(identifier783);
				}
				// Stores the result together with its token so that repeated calls during one
				// serialization pass reuse it.
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		
		/// <summary>
		/// Output of the cluster login method, holding two optional strings under field numbers 1
		/// and 2.
		/// </summary>
		public class ClusterLoginOutput : Message
		{
			private string clusterAccessKey;
			private string username;
			private object cachedSizeId = null;
			private int cachedSize = 0;
			
			public string ClusterAccessKey {
				get { return clusterAccessKey; }
				set { clusterAccessKey = value; }
			}
			
			public string Username {
				get { return username; }
				set { username = value; }
			}
			
			/// <summary>
			/// Writes each field only when it is non-null, so a null property is absent on the wire
			/// rather than sent as an empty string. The token is not used here because the message
			/// has no nested messages.
			/// </summary>
			public void Serialize(ProtocolWriter writer, object sizeCacheId)
			{
				if(ClusterAccessKey != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(ClusterAccessKey);
				}
				if(Username != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Username);
				}
			}
			
			/// <summary>
			/// Decodes fields 1 and 2 into the properties and rejects any wire type other than
			/// length-delimited. Fields missing from the input keep their current values, which are
			/// null on a freshly created instance.
			/// </summary>
			public void Deserialize(ProtocolReader reader)
			{
				int field;
				WireType wireType;
				while(reader.ReadHeader(out field, out wireType))
				{
					switch(field)
					{
						case 1:
							if(wireType != WireType.LengthDelimited) {
								throw new ProtocolException.InvalidWireTypeException(1, "ClusterAccessKey");
							}
							ClusterAccessKey = reader.ReadString();
							break;
						case 2:
							if(wireType != WireType.LengthDelimited) {
								throw new ProtocolException.InvalidWireTypeException(2, "Username");
							}
							Username = reader.ReadString();
							break;
						default:
							reader.Skip(field, wireType);
							break;
					}
				}
			}
			
			/// <summary>
			/// Uses the same null checks as Serialize, so the total covers exactly the fields that
			/// Serialize writes.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if(cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if(ClusterAccessKey != null) {
					size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetStringSize(ClusterAccessKey);
				}
				if(Username != null) {
					size += ProtocolSize.GetTagSize(2) + ProtocolSize.GetStringSize(Username);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		
		/// <summary>
		/// Caller for method number 524. Set Channel, Username and Password before calling;
		/// subclasses decide through Convert what T is built from the output.
		/// </summary>
		public abstract class ClusterLoginCall<T>
		{
			public Channel Channel;
			private Callback<T> onSuccess;
			/// <summary>
			/// Set by the first CallAsync and not cleared anywhere in this class, so each instance
			/// accepts a single asynchronous call.
			/// </summary>
			private bool inUse = false;
			public string Username;
			public string Password;
			
			public abstract T Convert(ClusterLoginOutput output);
			
			/// <summary>
			/// Blocking form: builds the args from the current field values, waits on Channel.Call
			/// and converts the result. Any error raised by the channel propagates to the caller
			/// unchanged.
			/// </summary>
			public T Call()
			{
				var args = new ClusterLoginArgs { identifier782 = Username, identifier783 = Password };
				return Convert(Channel.Call<ClusterLoginArgs, ClusterLoginOutput, PlayerIOError>(524, args));
			}
			
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				// Throws on a second CallAsync on the same instance, even after the first call has
				// completed.
				if(inUse) {
					throw new Exception("Caller already in use");
				}
				inUse = true;
				this.onSuccess = onSuccess;
				var args = new ClusterLoginArgs { identifier782 = Username, identifier783 = Password };
				// The private success method is passed instead of onSuccess so that Convert runs
				// before the user callback. Errors go straight to onError without conversion.
				Channel.Call<ClusterLoginArgs, ClusterLoginOutput, PlayerIOError>(524, args, success, onError);
			}
			
			/// <summary>
			/// Converts first and then calls the stored callback if one was given; Convert still
			/// runs when onSuccess is null.
			/// </summary>
			private void success(ClusterLoginOutput output)
			{
				var result = Convert(output);
				if(onSuccess != null) {
					onSuccess(result);
				}
			}
		}
		
		/// <summary>
		/// Request for method number 533, which carries no fields.
		/// </summary>
		public class GetMessageArgs : Message
		{
			private object cachedSizeId = null;
			private int cachedSize = 0;
			
			/// <summary>
			/// Writes nothing, so the serialized args are empty.
			/// </summary>
			public void Serialize(ProtocolWriter writer, object sizeCacheId)
			{
			}
			
			/// <summary>
			/// Accepts any input by skipping every field.
			/// </summary>
			public void Deserialize(ProtocolReader reader)
			{
				int field;
				WireType wireType;
				while(reader.ReadHeader(out field, out wireType)) {
					reader.Skip(field, wireType);
				}
			}
			
			/// <summary>
			/// Always 0; the token is still recorded so that a later call with the same token
			/// returns from the cache.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if(cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				cachedSizeId = sizeCacheId;
				cachedSize = 0;
				return 0;
			}
		}
		
		/// <summary>
		/// Response holding one optional string under field 1.
		/// </summary>
		public class GetMessageOutput : Message
		{
			private string message;
			private object cachedSizeId = null;
			private int cachedSize = 0;
			
			public string Message {
				get { return message; }
				set { message = value; }
			}
			
			public void Serialize(ProtocolWriter writer, object sizeCacheId)
			{
				if(Message != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Message);
				}
			}
			
			public void Deserialize(ProtocolReader reader)
			{
				int field;
				WireType wireType;
				while(reader.ReadHeader(out field, out wireType))
				{
					// Any field other than 1 is skipped; a repeated field 1 replaces the earlier
					// value.
					if(field != 1) {
						reader.Skip(field, wireType);
						continue;
					}
					if(wireType != WireType.LengthDelimited) {
						throw new ProtocolException.InvalidWireTypeException(1, "Message");
					}
					Message = reader.ReadString();
				}
			}
			
			/// <summary>
			/// Counts field 1 only when Message is non-null, matching Serialize.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if(cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if(Message != null) {
					size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetStringSize(Message);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		
		/// <summary>
		/// Caller for method number 533; it has no inputs, so each call sends an empty args
		/// message.
		/// </summary>
		public abstract class GetMessageCall<T>
		{
			public Channel Channel;
			private Callback<T> onSuccess;
			private bool inUse = false;
			
			public abstract T Convert(GetMessageOutput output);
			
			/// <summary>
			/// Blocking form; it depends on the concrete Channel supporting synchronous calls.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<GetMessageArgs, GetMessageOutput, PlayerIOError>(533, new GetMessageArgs()));
			}
			
			/// <summary>
			/// Single-use asynchronous form, guarded by inUse like the other callers in this file.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if(inUse) {
					throw new Exception("Caller already in use");
				}
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<GetMessageArgs, GetMessageOutput, PlayerIOError>(533, new GetMessageArgs(), success, onError);
			}
			
			private void success(GetMessageOutput output)
			{
				var result = Convert(output);
				if(onSuccess != null) {
					onSuccess(result);
				}
			}
		}
		
		/// <summary>
		/// Request carrying an optional MachineId string under field 1.
		/// </summary>
		public class GetListenPortsArgs : Message
		{
			private string machineId;
			private object cachedSizeId = null;
			private int cachedSize = 0;
			
			public string MachineId {
				get { return machineId; }
				set { machineId = value; }
			}
			
			public void Serialize(ProtocolWriter writer, object sizeCacheId)
			{
				if(MachineId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(MachineId);
				}
			}
			
			/// <summary>
			/// Reads field 1 as a length-delimited string and skips everything else.
			/// </summary>
			public void Deserialize(ProtocolReader reader)
			{
				int field;
				WireType wireType;
				while(reader.ReadHeader(out field, out wireType))
				{
					if(field != 1) {
						reader.Skip(field, wireType);
						continue;
					}
					if(wireType != WireType.LengthDelimited) {
						throw new ProtocolException.InvalidWireTypeException(1, "MachineId");
					}
					MachineId = reader.ReadString();
				}
			}
			
			/// <summary>
			/// Adds tag plus string size only when MachineId is non-null.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if(cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if(MachineId != null) {
					size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetStringSize(MachineId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		
		/// <summary>
		/// Response carrying a repeated int field; every element is written under its own tag
		/// rather than in one packed block.
		/// </summary>
		public class GetListenPortsOutput : Message
		{
			private List<int> listenPorts;
			private object cachedSizeId = null;
			private int cachedSize = 0;
			
			public List<int> ListenPorts {
				get { return listenPorts; }
				set { listenPorts = value; }
			}
			
			/// <summary>
			/// Writes one Varint-tagged entry per port, in list order. For example, ports [80, 443]
			/// produce two tag and varint pairs, both under field 1.
			/// </summary>
			public void Serialize(ProtocolWriter writer, object sizeCacheId)
			{
				if(ListenPorts != null && ListenPorts.Count > 0) {
					foreach(int port in ListenPorts) {
						writer.WriteTag(1, WireType.Varint);
						writer.WriteInt32(port);
					}
				}
			}
			
			/// <summary>
			/// Appends each field 1 value to ListenPorts. Because the list is created lazily, it
			/// stays null when the input holds no ports.
			/// </summary>
			public void Deserialize(ProtocolReader reader)
			{
				int field;
				WireType wireType;
				while(reader.ReadHeader(out field, out wireType))
				{
					if(field != 1) {
						reader.Skip(field, wireType);
						continue;
					}
					// Only unpacked Varint entries are accepted; a length-delimited field 1
					// throws.
					if(wireType != WireType.Varint) {
						throw new ProtocolException.InvalidWireTypeException(1, "ListenPorts");
					}
					if(ListenPorts == null) {
						ListenPorts = new List<int>();
					}
					ListenPorts.Add(reader.ReadInt32());
				}
			}
			
			/// <summary>
			/// Adds one tag size plus the varint size of each port, mirroring Serialize's
			/// one-tag-per-element layout.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if(cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if(ListenPorts != null && ListenPorts.Count > 0) {
					foreach(int port in ListenPorts) {
						size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetInt32Size(port);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		
		/// <summary>
		/// Caller for method number 540; MachineId is copied into the args at call time, so later
		/// changes to the field do not affect a request already sent.
		/// </summary>
		public abstract class GetListenPortsCall<T>
		{
			public Channel Channel;
			private Callback<T> onSuccess;
			private bool inUse = false;
			public string MachineId;
			
			public abstract T Convert(GetListenPortsOutput output);
			
			/// <summary>
			/// Blocking form; builds a fresh args object on each call.
			/// </summary>
			public T Call()
			{
				var args = new GetListenPortsArgs { MachineId = MachineId };
				return Convert(Channel.Call<GetListenPortsArgs, GetListenPortsOutput, PlayerIOError>(540, args));
			}
			
			/// <summary>
			/// Single-use asynchronous form.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if(inUse) {
					throw new Exception("Caller already in use");
				}
				inUse = true;
				this.onSuccess = onSuccess;
				var args = new GetListenPortsArgs { MachineId = MachineId };
				Channel.Call<GetListenPortsArgs, GetListenPortsOutput, PlayerIOError>(540, args, success, onError);
			}
			
			private void success(GetListenPortsOutput output)
			{
				var result = Convert(output);
				if(onSuccess != null) {
					onSuccess(result);
				}
			}
		}
		
		/// <summary>
		/// Request for method number 601, which carries no fields.
		/// </summary>
		public class LoadSocialArgs : Message
		{
			private object cachedSizeId = null;
			private int cachedSize = 0;
			
			public void Serialize(ProtocolWriter writer, object sizeCacheId)
			{
			}
			
			public void Deserialize(ProtocolReader reader)
			{
				int field;
				WireType wireType;
				while(reader.ReadHeader(out field, out wireType)) {
					reader.Skip(field, wireType);
				}
			}
			
			/// <summary>
			/// Always 0; only the token is recorded.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if(cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				cachedSizeId = sizeCacheId;
				cachedSize = 0;
				return 0;
			}
		}
		
		/// <summary>
		/// Response combining one optional profile (field 1), repeated friend profiles (field 2)
		/// and repeated blocked strings (field 3).
		/// </summary>
		public class LoadSocialOutput : Message
		{
			private SocialProfile myProfile;
			private List<SocialProfile> friends;
			private List<string> blocked;
			private object cachedSizeId = null;
			private int cachedSize = 0;
			
			public SocialProfile MyProfile {
				get { return myProfile; }
				set { myProfile = value; }
			}
			
			public List<SocialProfile> Friends {
				get { return friends; }
				set { friends = value; }
			}
			
			public List<string> Blocked {
				get { return blocked; }
				set { blocked = value; }
			}
			
			/// <summary>
			/// Nested profiles go through WriteMessage with the same token, so their cached sizes
			/// are looked up under the token used for this message. Null list entries are skipped
			/// rather than written.
			/// </summary>
			public void Serialize(ProtocolWriter writer, object sizeCacheId)
			{
				if(MyProfile != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(MyProfile, sizeCacheId);
				}
				if(Friends != null && Friends.Count > 0) {
					foreach(SocialProfile friend in Friends) {
						if(friend != null) {
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(friend, sizeCacheId);
						}
					}
				}
				if(Blocked != null && Blocked.Count > 0) {
					foreach(string blockedUser in Blocked) {
						if(blockedUser != null) {
							writer.WriteTag(3, WireType.LengthDelimited);
							writer.WriteString(blockedUser);
						}
					}
				}
			}
			
			/// <summary>
			/// Repeated fields 2 and 3 append to lists created on first use; field 1 replaces
			/// MyProfile whenever it appears.
			/// </summary>
			public void Deserialize(ProtocolReader reader)
			{
				int field;
				WireType wireType;
				while(reader.ReadHeader(out field, out wireType))
				{
					switch(field)
					{
						case 1:
							if(wireType != WireType.LengthDelimited) {
								throw new ProtocolException.InvalidWireTypeException(1, "MyProfile");
							}
							// Each nested message is decoded into a new SocialProfile instance.
							MyProfile = reader.ReadMessage<SocialProfile>(new SocialProfile());
							break;
						case 2:
							if(wireType != WireType.LengthDelimited) {
								throw new ProtocolException.InvalidWireTypeException(2, "Friends");
							}
							if(Friends == null) {
								Friends = new List<SocialProfile>();
							}
							Friends.Add(reader.ReadMessage<SocialProfile>(new SocialProfile()));
							break;
						case 3:
							if(wireType != WireType.LengthDelimited) {
								throw new ProtocolException.InvalidWireTypeException(3, "Blocked");
							}
							if(Blocked == null) {
								Blocked = new List<string>();
							}
							Blocked.Add(reader.ReadString());
							break;
						default:
							reader.Skip(field, wireType);
							break;
					}
				}
			}
			
			/// <summary>
			/// Passes the same token into GetMessageSize, so each nested profile's own cache is
			/// filled under it. It skips the same null entries as Serialize.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if(cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if(MyProfile != null) {
					size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetMessageSize(MyProfile, sizeCacheId);
				}
				if(Friends != null && Friends.Count > 0) {
					foreach(SocialProfile friend in Friends) {
						if(friend != null) {
							size += ProtocolSize.GetTagSize(2) + ProtocolSize.GetMessageSize(friend, sizeCacheId);
						}
					}
				}
				if(Blocked != null && Blocked.Count > 0) {
					foreach(string blockedUser in Blocked) {
						if(blockedUser != null) {
							size += ProtocolSize.GetTagSize(3) + ProtocolSize.GetStringSize(blockedUser);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		
		/// <summary>
		/// Profile record with five optional strings and one 64-bit value under field numbers 1 to
		/// 6.
		/// </summary>
		public class SocialProfile : Message
		{
			private string userId;
			private string displayName;
			private string avatarUrl;
			private long lastOnline;
			private string countryCode;
			private string userToken;
			private object cachedSizeId = null;
			private int cachedSize = 0;
			
			public string UserId {
				get { return userId; }
				set { userId = value; }
			}
			
			public string DisplayName {
				get { return displayName; }
				set { displayName = value; }
			}
			
			public string AvatarUrl {
				get { return avatarUrl; }
				set { avatarUrl = value; }
			}
			
			public long LastOnline {
				get { return lastOnline; }
				set { lastOnline = value; }
			}
			
			public string CountryCode {
				get { return countryCode; }
				set { countryCode = value; }
			}
			
			public string UserToken {
				get { return userToken; }
				set { userToken = value; }
			}
			
			/// <summary>
			/// Writes the string fields only when they are non-null and LastOnline only when it is
			/// non-zero, in ascending field order.
			/// </summary>
			public void Serialize(ProtocolWriter writer, object sizeCacheId)
			{
				if(UserId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(UserId);
				}
				if(DisplayName != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(DisplayName);
				}
				if(AvatarUrl != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(AvatarUrl);
				}
				// Zero is treated as absent: a profile with LastOnline 0 omits field 4, and on
				// reading it keeps the default 0, so the two cases cannot be told apart.
				if(LastOnline != 0L) {
					writer.WriteTag(4, WireType.Varint);
					writer.WriteInt64(LastOnline);
				}
				if(CountryCode != null) {
					writer.WriteTag(5, WireType.LengthDelimited);
					writer.WriteString(CountryCode);
				}
				if(UserToken != null) {
					writer.WriteTag(6, WireType.LengthDelimited);
					writer.WriteString(UserToken);
				}
			}
			
			/// <summary>
			/// Decodes fields 1 to 6; each must have the wire type it is written with, otherwise
			/// decoding throws with the field number and name.
			/// </summary>
			public void Deserialize(ProtocolReader reader)
			{
				int field;
				WireType wireType;
				while(reader.ReadHeader(out field, out wireType))
				{
					switch(field)
					{
						case 1:
							if(wireType != WireType.LengthDelimited) {
								throw new ProtocolException.InvalidWireTypeException(1, "UserId");
							}
							UserId = reader.ReadString();
							break;
						case 2:
							if(wireType != WireType.LengthDelimited) {
								throw new ProtocolException.InvalidWireTypeException(2, "DisplayName");
							}
							DisplayName = reader.ReadString();
							break;
						case 3:
							if(wireType != WireType.LengthDelimited) {
								throw new ProtocolException.InvalidWireTypeException(3, "AvatarUrl");
							}
							AvatarUrl = reader.ReadString();
							break;
						case 4:
							if(wireType != WireType.Varint) {
								throw new ProtocolException.InvalidWireTypeException(4, "LastOnline");
							}
							LastOnline = reader.ReadInt64();
							break;
						case 5:
							if(wireType != WireType.LengthDelimited) {
								throw new ProtocolException.InvalidWireTypeException(5, "CountryCode");
							}
							CountryCode = reader.ReadString();
							break;
						case 6:
							if(wireType != WireType.LengthDelimited) {
								throw new ProtocolException.InvalidWireTypeException(6, "UserToken");
							}
							UserToken = reader.ReadString();
							break;
						default:
							reader.Skip(field, wireType);
							break;
					}
				}
			}
			
			/// <summary>
			/// Applies the same null and non-zero tests as Serialize, so the total matches the
			/// written fields.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if(cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if(UserId != null) {
					size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetStringSize(UserId);
				}
				if(DisplayName != null) {
					size += ProtocolSize.GetTagSize(2) + ProtocolSize.GetStringSize(DisplayName);
				}
				if(AvatarUrl != null) {
					size += ProtocolSize.GetTagSize(3) + ProtocolSize.GetStringSize(AvatarUrl);
				}
				if(LastOnline != 0L) {
					size += ProtocolSize.GetTagSize(4) + ProtocolSize.GetInt64Size(LastOnline);
				}
				if(CountryCode != null) {
					size += ProtocolSize.GetTagSize(5) + ProtocolSize.GetStringSize(CountryCode);
				}
				if(UserToken != null) {
					size += ProtocolSize.GetTagSize(6) + ProtocolSize.GetStringSize(UserToken);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		
		/// <summary>
		/// Caller for method number 601, which has no inputs.
		/// </summary>
		public abstract class LoadSocialCall<T>
		{
			public Channel Channel;
			private Callback<T> onSuccess;
			private bool inUse = false;
			
			public abstract T Convert(LoadSocialOutput output);
			
			public T Call()
			{
				return Convert(Channel.Call<LoadSocialArgs, LoadSocialOutput, PlayerIOError>(601, new LoadSocialArgs()));
			}
			
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if(inUse) {
					throw new Exception("Caller already in use");
				}
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<LoadSocialArgs, LoadSocialOutput, PlayerIOError>(601, new LoadSocialArgs(), success, onError);
			}
			
			private void success(LoadSocialOutput output)
			{
				var result = Convert(output);
				if(onSuccess != null) {
					onSuccess(result);
				}
			}
		}
		
		/// <summary>
		/// Request carrying a repeated string list under field 1.
		/// </summary>
		public class LoadProfilesArgs : Message
		{
			private List<string> userIds;
			private object cachedSizeId = null;
			private int cachedSize = 0;
			
			public List<string> UserIds {
				get { return userIds; }
				set { userIds = value; }
			}
			
			/// <summary>
			/// Writes one tagged string per non-null entry, so null entries are dropped from the
			/// request. An empty or null list writes nothing.
			/// </summary>
			public void Serialize(ProtocolWriter writer, object sizeCacheId)
			{
				if(UserIds != null && UserIds.Count > 0) {
					foreach(string userId in UserIds) {
						if(userId != null) {
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteString(userId);
						}
					}
				}
			}
			
			/// <summary>
			/// Appends each field 1 string; UserIds stays null when none are present.
			/// </summary>
			public void Deserialize(ProtocolReader reader)
			{
				int field;
				WireType wireType;
				while(reader.ReadHeader(out field, out wireType))
				{
					if(field != 1) {
						reader.Skip(field, wireType);
						continue;
					}
					if(wireType != WireType.LengthDelimited) {
						throw new ProtocolException.InvalidWireTypeException(1, "UserIds");
					}
					if(UserIds == null) {
						UserIds = new List<string>();
					}
					UserIds.Add(reader.ReadString());
				}
			}
			
			/// <summary>
			/// Counts only non-null entries, like Serialize.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if(cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if(UserIds != null && UserIds.Count > 0) {
					foreach(string userId in UserIds) {
						if(userId != null) {
							size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetStringSize(userId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		
		/// <summary>
		/// Response carrying a repeated SocialProfile list under field 1.
		/// </summary>
		public class LoadProfilesOutput : Message
		{
			private List<SocialProfile> profiles;
			private object cachedSizeId = null;
			private int cachedSize = 0;
			
			public List<SocialProfile> Profiles {
				get { return profiles; }
				set { profiles = value; }
			}
			
			public void Serialize(ProtocolWriter writer, object sizeCacheId)
			{
				if(Profiles != null && Profiles.Count > 0) {
					foreach(SocialProfile profile in Profiles) {
						if(profile != null) {
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(profile, sizeCacheId);
						}
					}
				}
			}
			
			/// <summary>
			/// Each field 1 entry decodes into a new SocialProfile appended in input order.
			/// </summary>
			public void Deserialize(ProtocolReader reader)
			{
				int field;
				WireType wireType;
				while(reader.ReadHeader(out field, out wireType))
				{
					if(field != 1) {
						reader.Skip(field, wireType);
						continue;
					}
					if(wireType != WireType.LengthDelimited) {
						throw new ProtocolException.InvalidWireTypeException(1, "Profiles");
					}
					if(Profiles == null) {
						Profiles = new List<SocialProfile>();
					}
					Profiles.Add(reader.ReadMessage<SocialProfile>(new SocialProfile()));
				}
			}
			
			/// <summary>
			/// Sizes nested profiles under the same token and skips null entries.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if(cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if(Profiles != null && Profiles.Count > 0) {
					foreach(SocialProfile profile in Profiles) {
						if(profile != null) {
							size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetMessageSize(profile, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		
		/// <summary>
		/// Caller for method number 604. The UserIds list is placed in the args by reference, not
		/// copied.
		/// </summary>
		public abstract class LoadProfilesCall<T>
		{
			public Channel Channel;
			private Callback<T> onSuccess;
			private bool inUse = false;
			public List<string> UserIds;
			
			public abstract T Convert(LoadProfilesOutput output);
			
			public T Call()
			{
				var args = new LoadProfilesArgs { UserIds = UserIds };
				return Convert(Channel.Call<LoadProfilesArgs, LoadProfilesOutput, PlayerIOError>(604, args));
			}
			
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if(inUse) {
					throw new Exception("Caller already in use");
				}
				inUse = true;
				this.onSuccess = onSuccess;
				var args = new LoadProfilesArgs { UserIds = UserIds };
				Channel.Call<LoadProfilesArgs, LoadProfilesOutput, PlayerIOError>(604, args, success, onError);
			}
			
			private void success(LoadProfilesOutput output)
			{
				var result = Convert(output);
				if(onSuccess != null) {
					onSuccess(result);
				}
			}
		}
		
		/// <summary>
		/// Channel that sends each call as an HTTP request with a shared header dictionary,
		/// returning results only through callbacks.
		/// </summary>
		public class UnityChannel : PlayerIOClient.Internal.Channel
		{
			/// <summary>
			/// Sent with every request; it also stores the player token under the key
			/// "playertoken".
			/// </summary>
			private Dictionary<string, string> headers = new Dictionary<string, string>();
			
			/// <summary>
			/// Sets the endpoint URL that getRequest prefixes to each method number, and a fixed
			/// host header.
			/// </summary>
			public UnityChannel(string endpointUrl)
			{
				this.endpointUrl = endpointUrl;
				headers["host"] = "api.gameservice.example";
			}
			
			/// <summary>
			/// Backed by the header dictionary, so a new value is sent on every later request.
			/// Reading before any value is set throws KeyNotFoundException from the dictionary
			/// indexer.
			/// </summary>
			public override string playerToken {
				get {
					return headers["playertoken"];
				}
				set {
					headers["playertoken"] = value;
				}
			}
			
			/// <summary>
			/// Builds the request URL as endpoint + "/" + method number; for example, method 540
			/// becomes endpointUrl + "/540".
			/// </summary>
			private UnityEngine.WWW getRequest<A>(int method, Message args)
			{
				try { 
					var argsData = MessageSerializer.Serialize(args);
					var url = this.endpointUrl + "/" + method;
					// An empty serialization (for example, an args message with no fields) is
					// replaced by a single zero byte, so the request body is never empty.
					var body = argsData.Length > 0 ? argsData : new byte[] { 0 };
					return new UnityEngine.WWW(url, body, headers);
				} 
				catch(Exception e) {
					UnityEngine.Debug.LogError(e.ToString());
					throw;
				}
			}
			
			/// <summary>
			/// Always throws; callers on this channel must use the callback overload.
			/// </summary>
			public override O Call<A, O, E>(int method, A args) 
			{
				throw new PlayerIOError(ErrorCode.GeneralError, "Synchronous calls are not support with Unity3D, because they would stall the entire unity runtime");
			}
			
			/// <summary>
			/// Because call is an iterator, none of its body, not even building the request, runs
			/// until Processor steps the enumerator.
			/// </summary>
			public override void Call<A, O, E>(int method, A args, Callback<O> success, Callback<E> error) 
			{
				Processor.Enqueue(call(method, args, success, error));
			}
			
			/// <summary>
			/// Coroutine that sends one request and dispatches its outcome to exactly one callback,
			/// or to none if the chosen callback is null.
			/// </summary>
			IEnumerator call<A, O, E>(int method, A args, Callback<O> success, Callback<E> error) where A : Message, new() where O : Message, new() where E : Exception
			{
				var req = getRequest<A>(method, args);
				
				yield return req; // Wait until www call is due
				
				// A transport error stops the coroutine before the body is read; it is wrapped as
				// a network-issue error converted to E.
				if(!string.IsNullOrEmpty(req.error)) {
					if(error != null) {
						error(Http.Dispatch.AsError<E>(new PlayerIOError(ErrorCode.NetworkIssue, req.error)));
					}
					yield break;
				}
				
				// Response layout: a flag byte, an optional token block, a second flag byte
				// selecting error or output, and then the encoded message.
				var responseStream = new MemoryStream(req.bytes);
				
				// True means the rest of the body is an error object of type E rather than an
				// output message.
				if(readHeader(responseStream))
				{
					// E needs a parameterless constructor and is decoded as a Message through the
					// same serializer as outputs.
					var err = (E)Activator.CreateInstance(typeof(E));
					MessageSerializer.Deserialize(err as Message, responseStream);
					
					if(error != null) {
						error(err);
					}
				}
				else
				{
					// Output messages are created with new O() and filled from the remaining
					// bytes.
					var output = new O();
					
					MessageSerializer.Deserialize(output, responseStream);
					
					if(success != null) {
						success(output);
					}
				}
			}
			
			/// <summary>
			/// Consumes the header bytes from the stream and leaves it positioned at the message
			/// body.
			/// </summary>
			private bool readHeader(Stream responseStream)
			{
				// A first byte of 1 means a token block follows; any other value, including -1 at
				// end of stream, means it does not.
				var isError = responseStream.ReadByte() == 1;
				
				if(isError) 
				{
					// Two-byte big-endian length; for example, bytes 0x00 0x05 give length 5.
					ushort length = (ushort)((responseStream.ReadByte() <<  8) |
					              responseStream.ReadByte());
					
					var headerBuffer = new byte[length];
					
					responseStream.Read(headerBuffer, 0, headerBuffer.Length);
					
					// The token bytes are decoded as UTF-8 and stored through playerToken, so
					// every later request sends the new value.
					playerToken = System.Text.Encoding.UTF8.GetString(headerBuffer, 0, headerBuffer.Length);
				}
				
				// Returns true only when the next byte is 1; at end of stream ReadByte returns -1,
				// which selects the output path.
				return (responseStream.ReadByte() == 1);
			}
		}
	}
}
