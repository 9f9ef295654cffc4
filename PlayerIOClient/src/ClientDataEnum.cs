/*
 * Defines the protocol-buffer request and response messages for adding, fetching, removing and
 * sending notifications and for reporting push notifications, plus caller objects that wrap the
 * requests. Each message writes its set fields with Serialize, rebuilds them with Deserialize by
 * switching on the field number, and reports its encoded length with CalculateSize, which caches
 * the result per sizeCacheId token. Serialize and CalculateSize skip the same null, empty and
 * false values, so the computed size matches what is written. Each caller copies its public fields
 * into a fresh request message and passes it to Channel.Call with a fixed number, either blocking
 * or with callbacks. Callers with a result type T turn the response into T through an abstract
 * Convert that a subclass supplies.
 */
namespace PlayerIOClient.Internal {
	public abstract partial class ClientDataEnum {
		public partial class Notification : NoPoolMessage {
			/// <summary>
			/// Sums tag plus payload sizes for Recipient (field 1), EndpointType (field 2) and each
			/// entry of Data (field 3) and Images (field 4). A null string or list adds nothing,
			/// and null list entries are skipped one by one, so a Data list of three with one null
			/// adds only two tagged entries. The same sizeCacheId is handed to GetMessageSize so
			/// nested messages can reuse their own cached size within the same pass.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				// Tokens are compared by reference, so the cached size is reused only for the
				// exact same object; after changing any field a new token must be used, or the old
				// size comes back.
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Recipient != null) {
					size += proto.GetTagSize(1) + proto.GetStringSize(Recipient);
				}
				if (EndpointType != null) {
					size += proto.GetTagSize(2) + proto.GetStringSize(EndpointType);
				}
				if (Data != null && Data.Count > 0) {
					foreach (var field in Data) {
						if (field == null) {
							continue;
						}
						size += proto.GetTagSize(3) + proto.GetMessageSize(field, sizeCacheId);
					}
				}
				if (Images != null && Images.Count > 0) {
					foreach (var field in Images) {
						if (field == null) {
							continue;
						}
						size += proto.GetTagSize(4) + proto.GetMessageSize(field, sizeCacheId);
					}
				}
				// Token and size are stored together only after the full sum, so an exception
				// partway through leaves the previous cache as it was.
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			
			/// <summary>
			/// Token of the last completed size computation; meaningful only together with
			/// cachedSize below.
			/// </summary>
			private object cachedSizeId = null;
			private int cachedSize = 0;
		}
		/// <summary>
		/// Empty response message: it has no fields, so Serialize writes nothing, Deserialize
		/// consumes and discards whatever arrives, and CalculateSize gives 0.
		/// </summary>
		public class NotificationsAdd_Out : NoPoolMessage {
			public void Serialize(ProtoBufWriter writer, object sizeCacheId) {
			}
			
			public void Deserialize(ProtoBufReader reader) {
				int key;
				WireType wireType;
				// Reads field headers until the reader reports none left; every field goes to Skip
				// so the reader moves past it.
				while (reader.ReadHeader(out key, out wireType))
					switch (key) {
						default :
							reader.Skip(key, wireType);
							break;
					}
			}
			
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				// Records the token like the other messages do; the result is 0 for any token.
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			
			private object cachedSizeId = null;
			private int cachedSize = 0;
		}
		/// <summary>
		/// Wraps one add request: set Channel and Notifications, then use either Call or CallAsync.
		/// </summary>
		public class NotificationsAdd_Caller {
			public ClientDataEnum Channel;
			private Callback onSuccess;
			public System.Collections.Generic.List<Notification> Notifications;
			public void Call() {
				// Blocks in Channel.Call and discards the empty response. The request receives a
				// reference to the same List held in Notifications, not a copy. Call does not
				// consult inUse.
				Channel.Call<NotificationsAdd, NotificationsAdd_Out, PlayerIOError>(219, new NotificationsAdd { Notifications = this.Notifications } );
			}
			
			/// <summary>
			/// Set by the first CallAsync on this instance and checked by every later one.
			/// </summary>
			private bool inUse = false;
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
				// A second CallAsync on the same instance throws here before any request is built,
				// since onSuccess lives in one field shared by all calls on this instance.
				if (inUse)
					throw new System.Exception("Caller already in use");
					
				inUse = true;
				this.onSuccess = onSuccess;
				// The response is routed through the private success method rather than straight
				// to onSuccess, because onSuccess is a parameterless Callback while the response
				// is a NotificationsAdd_Out; onError is passed on unchanged.
				Channel.Call<NotificationsAdd, NotificationsAdd_Out, PlayerIOError>(219, new NotificationsAdd { Notifications = this.Notifications }, success, onError);
			}
			
			/// <summary>
			/// Ignores the empty response and invokes the stored callback only if one was given, so
			/// a null onSuccess is allowed.
			/// </summary>
			private void success(NotificationsAdd_Out output) {
				if (onSuccess != null) {
					onSuccess.Invoke();
				}
			}
			
		}
		
	}
	public abstract partial class ClientDataEnum {
		/// <summary>
		/// Request to fetch notification endpoints: LastVersion is field 1, each non-null Endpoints
		/// entry is a separate field 2 message, and Enabled is field 3 as a varint.
		/// </summary>
		public class NotificationsGet : NoPoolMessage {	
			private string lastVersion_;
			private System.Collections.Generic.List<NotificationsEndpointId> endpoints_;
			private bool enabled_;
			public string LastVersion {
				get { return this.lastVersion_;}
				set { this.lastVersion_ = value; }
			}
			public System.Collections.Generic.List<NotificationsEndpointId> Endpoints {
				get {
					return this.endpoints_;
				}
				set {
					endpoints_ = value;
				}
			}		
			public bool Enabled {
				get { return this.enabled_; }
				set { this.enabled_ = value; }
			}
			/// <summary>
			/// Writes fields in ascending number order. A null LastVersion, a null or empty
			/// Endpoints list and Enabled equal to false are all omitted; with all three at those
			/// values nothing is written and CalculateSize returns 0.
			/// </summary>
			public void Serialize(ProtoBufWriter writer, object sizeCacheId) {
				if (LastVersion != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(LastVersion);
				}
				if (Endpoints != null && Endpoints.Count > 0) {
					foreach (NotificationsEndpointId field in Endpoints) {
						if (field == null) {
							continue;
						}
						writer.WriteTag(2, WireType.LengthDelimited);
						writer.WriteMessage(field, sizeCacheId);
					}
				}
				// False is not sent, so on a freshly created instance an absent field 3 and a sent
				// false both end with Enabled false.
				if (Enabled) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteBool(Enabled);
				}
			}
			
			public void Deserialize(ProtoBufReader reader) {
				int key;
				WireType wireType;
				// Loops over headers until the reader reports the end. Each known field checks its
				// wire type first and throws InvalidWireTypeForFieldException on a mismatch, while
				// unknown field numbers are skipped so extra fields do not stop reading.
				while (reader.ReadHeader(out key, out wireType))
					switch (key) {
						case 1:
							if (wireType != WireType.LengthDelimited)
								throw new Deserializer.InvalidWireTypeForFieldException(1, "LastVersion");
							// A repeated field 1 simply overwrites, so the last value read wins.
							LastVersion = reader.ReadString();
							break;
						case 2:
							if (wireType != WireType.LengthDelimited)
								throw new Deserializer.InvalidWireTypeForFieldException(2, "Endpoints");
							// The list is created on first use and entries are appended, so
							// deserializing into an instance that already has Endpoints adds to
							// that list instead of replacing it.
							if (Endpoints == null)
								Endpoints = new System.Collections.Generic.List<NotificationsEndpointId>();
							// Each nested message is read into a new NotificationsEndpointId,
							// giving one list element per field 2 occurrence.
							Endpoints.Add(reader.ReadMessage<NotificationsEndpointId>(new NotificationsEndpointId()));
							break;
						case 3:
							if (wireType != WireType.Varint)
								throw new Deserializer.InvalidWireTypeForFieldException(3, "Enabled");
							Enabled = reader.ReadBool();
							break;
						default:
							reader.Skip(key, wireType);
							break;
					}
			}
			
			/// <summary>
			/// Mirrors Serialize condition by condition; a field added to one method must be added
			/// to the other, or the size reported for this message will not match what Serialize
			/// writes.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (LastVersion != null) {
					size += proto.GetTagSize(1) + proto.GetStringSize(LastVersion);
				}
				if (Endpoints != null && Endpoints.Count > 0) {
					foreach (var field in Endpoints) {
						if (field == null) {
							continue;
						}
						size += proto.GetTagSize(2) + proto.GetMessageSize(field, sizeCacheId);
					}
				}
				// Counted only when true, matching the write condition in Serialize.
				if (Enabled) {
					size += proto.GetTagSize(3) + proto.GetBoolSize(Enabled);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			
			private object cachedSizeId = null;
			private int cachedSize = 0;
		}
		/// <summary>
		/// Pair of strings, Type (field 1) and Identifier (field 2), used as list entries in the
		/// get and remove requests; either may be null and is then neither written nor counted.
		/// </summary>
		public class NotificationsEndpointId : NoPoolMessage {
			private string type_;
			private string identifier_;
			public string Type {
				get { return this.type_;}
				set { this.type_ = value; }
			}
			public string Identifier {
				get { return this.identifier_;}
				set { this.identifier_ = value; }
			}
			public void Serialize(ProtoBufWriter writer, object sizeCacheId) {
				if (Type != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Type);
				}
				if (Identifier != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Identifier);
				}
			}
			
			public void Deserialize(ProtoBufReader reader) {
				int key;
				WireType wireType;
				while (reader.ReadHeader(out key, out wireType))
					switch (key) {
						case 1:
							if (wireType != WireType.LengthDelimited)
								throw new Deserializer.InvalidWireTypeForFieldException(1, "Type");
							Type = reader.ReadString();
							break;
						case 2:
							if (wireType != WireType.LengthDelimited)
								throw new Deserializer.InvalidWireTypeForFieldException(2, "Identifier");
							Identifier = reader.ReadString();
							break;
						default:
							reader.Skip(key, wireType);
							break;
					}
			}
			
			/// <summary>
			/// With Type set and Identifier null, the size is only the field 1 tag size plus the
			/// string size of Type.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Type != null) {
					size += proto.GetTagSize(1) + proto.GetStringSize(Type);
				}
				if (Identifier != null) {
					size += proto.GetTagSize(2) + proto.GetStringSize(Identifier);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			
			private object cachedSizeId = null;
			private int cachedSize = 0;
		}
		/// <summary>
		/// Response to the get request: a Version string (field 1) and NotificationsEndpoint
		/// messages (field 2), written and read by the same rules as the request.
		/// </summary>
		public class NotificationsGet_Out : NoPoolMessage {	
			private string version_;
			private System.Collections.Generic.List<NotificationsEndpoint> endpoints_;
			public string Version {
				get { return this.version_;}
				set { this.version_ = value; }
			}
			public System.Collections.Generic.List<NotificationsEndpoint> Endpoints {
				get {
					return this.endpoints_;
				}
				set {
					endpoints_ = value;
				}
			}		
			public void Serialize(ProtoBufWriter writer, object sizeCacheId) {
				if (Version != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Version);
				}
				if (Endpoints != null && Endpoints.Count > 0) {
					foreach (NotificationsEndpoint field in Endpoints) {	
						if (field == null) {
							continue;
						}
						writer.WriteTag(2, WireType.LengthDelimited);
						writer.WriteMessage(field, sizeCacheId);
					}
				}
			}
			
			public void Deserialize(ProtoBufReader reader) {
				int key;
				WireType wireType;
				while (reader.ReadHeader(out key, out wireType))
					switch (key) {
						case 1:
							if (wireType != WireType.LengthDelimited)
								throw new Deserializer.InvalidWireTypeForFieldException(1, "Version");
							Version = reader.ReadString();
							break;
						case 2:
							if (wireType != WireType.LengthDelimited)
								throw new Deserializer.InvalidWireTypeForFieldException(2, "Endpoints");
							// The list is created on the first field 2 seen, so on a new instance
							// a response with no endpoints leaves Endpoints null rather than
							// empty; code reading it must handle null.
							if (Endpoints == null)
								Endpoints = new System.Collections.Generic.List<NotificationsEndpoint>();
							Endpoints.Add(reader.ReadMessage<NotificationsEndpoint>(new NotificationsEndpoint()));
							break;
						default:
							reader.Skip(key, wireType);
							break;
					}
			}
			
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Version != null) {
					size += proto.GetTagSize(1) + proto.GetStringSize(Version);
				}
				if (Endpoints != null && Endpoints.Count > 0) {
					foreach (var field in Endpoints) {
						if (field == null) {
							continue;
						}
						size += proto.GetTagSize(2) + proto.GetMessageSize(field, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			
			private object cachedSizeId = null;
			private int cachedSize = 0;
		}
		/// <summary>
		/// Generic wrapper for the get request whose result type is chosen by a subclass through
		/// Convert; Endpoints, Enabled and LastVersion are copied into each new request.
		/// </summary>
		public abstract class NotificationsGet_Caller<T> {
			public ClientDataEnum Channel;
			private Callback<T> onSuccess;
			public System.Collections.Generic.List<NotificationsEndpointId> Endpoints;
			public bool Enabled;
			public string LastVersion;
			/// <summary>
			/// Applied to every successful response, on both the blocking and the async path; its
			/// return value is what the caller receives.
			/// </summary>
			public abstract T Convert(NotificationsGet_Out output);
			
			public T Call() {
				// Convert is applied directly to the value Channel.Call returns.
				return Convert(Channel.Call<NotificationsGet, NotificationsGet_Out, PlayerIOError>(222, new NotificationsGet { Endpoints = this.Endpoints, Enabled = this.Enabled, LastVersion = this.LastVersion } ));
			}
			
			private bool inUse = false;
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// Same single-use rule as the other callers: a second CallAsync on this instance
				// throws before any request is built.
				if (inUse)
					throw new System.Exception("Caller already in use");
					
				inUse = true;
				this.onSuccess = onSuccess;
				// Both paths build the request with the number 222; keep them in step if either
				// changes.
				Channel.Call<NotificationsGet, NotificationsGet_Out, PlayerIOError>(222, new NotificationsGet { Endpoints = this.Endpoints, Enabled = this.Enabled, LastVersion = this.LastVersion }, success, onError);
			}
			
			private void success(NotificationsGet_Out output) {
				// Convert runs before the null check, so the response is converted even when no
				// onSuccess was supplied, and an exception from Convert means the callback is not
				// reached.
				T result = this.Convert(output);
				if (onSuccess != null) {
					onSuccess.Invoke(result);
				}
			}
			
		}
		
	}
	public abstract partial class ClientDataEnum {
		/// <summary>
		/// Remove request with the same layout as NotificationsGet for LastVersion (field 1) and
		/// Endpoints (field 2), but without the Enabled flag.
		/// </summary>
		public class NotificationsRemove : NoPoolMessage {	
			private string lastVersion_;
			private System.Collections.Generic.List<NotificationsEndpointId> endpoints_;
			public string LastVersion {
				get { return this.lastVersion_;}
				set { this.lastVersion_ = value; }
			}
			public System.Collections.Generic.List<NotificationsEndpointId> Endpoints {
				get {
					return this.endpoints_;
				}
				set {
					endpoints_ = value;
				}
			}		
			public void Serialize(ProtoBufWriter writer, object sizeCacheId) {
				if (LastVersion != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(LastVersion);
				}
				if (Endpoints != null && Endpoints.Count > 0) {
					foreach (NotificationsEndpointId field in Endpoints) {	
						if (field == null) {
							continue;
						}
						writer.WriteTag(2, WireType.LengthDelimited);
						writer.WriteMessage(field, sizeCacheId);
					}
				}
			}
			
			public void Deserialize(ProtoBufReader reader) {
				int key;
				WireType wireType;
				while (reader.ReadHeader(out key, out wireType))
					switch (key) {
						case 1:
							if (wireType != WireType.LengthDelimited)
								throw new Deserializer.InvalidWireTypeForFieldException(1, "LastVersion");
							LastVersion = reader.ReadString();
							break;
						case 2:
							if (wireType != WireType.LengthDelimited)
								throw new Deserializer.InvalidWireTypeForFieldException(2, "Endpoints");
							// As in the get request, entries are appended to a list created on the
							// first field 2 seen.
							if (Endpoints == null)
								Endpoints = new System.Collections.Generic.List<NotificationsEndpointId>();
							Endpoints.Add(reader.ReadMessage<NotificationsEndpointId>(new NotificationsEndpointId()));
							break;
						default:
							reader.Skip(key, wireType);
							break;
					}
			}
			
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (LastVersion != null) {
					size += proto.GetTagSize(1) + proto.GetStringSize(LastVersion);
				}
				if (Endpoints != null && Endpoints.Count > 0) {
					foreach (var field in Endpoints) {
						if (field == null) {
							continue;
						}
						size += proto.GetTagSize(2) + proto.GetMessageSize(field, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			
			private object cachedSizeId = null;
			private int cachedSize = 0;
		}
		/// <summary>
		/// Same shape as NotificationsGet_Out: Version (field 1) plus NotificationsEndpoint entries
		/// (field 2), with the same write, read and size rules.
		/// </summary>
		public class NotificationsRemove_Out : NoPoolMessage {	
			private string version_;
			private System.Collections.Generic.List<NotificationsEndpoint> endpoints_;
			public string Version {
				get { return this.version_;}
				set { this.version_ = value; }
			}
			public System.Collections.Generic.List<NotificationsEndpoint> Endpoints {
				get {
					return this.endpoints_;
				}
				set {
					endpoints_ = value;
				}
			}		
			public void Serialize(ProtoBufWriter writer, object sizeCacheId) {
				if (Version != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Version);
				}
				if (Endpoints != null && Endpoints.Count > 0) {
					foreach (NotificationsEndpoint field in Endpoints) {	
						if (field == null) {
							continue;
						}
						writer.WriteTag(2, WireType.LengthDelimited);
						writer.WriteMessage(field, sizeCacheId);
					}
				}
			}
			
			public void Deserialize(ProtoBufReader reader) {
				int key;
				WireType wireType;
				while (reader.ReadHeader(out key, out wireType))
					switch (key) {
						case 1:
							if (wireType != WireType.LengthDelimited)
								throw new Deserializer.InvalidWireTypeForFieldException(1, "Version");
							Version = reader.ReadString();
							break;
						case 2:
							if (wireType != WireType.LengthDelimited)
								throw new Deserializer.InvalidWireTypeForFieldException(2, "Endpoints");
							// On a new instance, a response without field 2 leaves Endpoints null.
							if (Endpoints == null)
								Endpoints = new System.Collections.Generic.List<NotificationsEndpoint>();
							Endpoints.Add(reader.ReadMessage<NotificationsEndpoint>(new NotificationsEndpoint()));
							break;
						default:
							reader.Skip(key, wireType);
							break;
					}
			}
			
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if (Version != null) {
					size += proto.GetTagSize(1) + proto.GetStringSize(Version);
				}
				if (Endpoints != null && Endpoints.Count > 0) {
					foreach (var field in Endpoints) {
						if (field == null) {
							continue;
						}
						size += proto.GetTagSize(2) + proto.GetMessageSize(field, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			
			private object cachedSizeId = null;
			private int cachedSize = 0;
		}
		/// <summary>
		/// Like the get caller but with the number 225 and no Enabled field; the subclass decides
		/// the result type through Convert.
		/// </summary>
		public abstract class NotificationsRemove_Caller<T> {
			public ClientDataEnum Channel;
			private Callback<T> onSuccess;
			public System.Collections.Generic.List<NotificationsEndpointId> Endpoints;
			public string LastVersion;
			public abstract T Convert(NotificationsRemove_Out output);
			
			public T Call() {
				return Convert(Channel.Call<NotificationsRemove, NotificationsRemove_Out, PlayerIOError>(225, new NotificationsRemove { Endpoints = this.Endpoints, LastVersion = this.LastVersion } ));
			}
			
			private bool inUse = false;
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (inUse)
					throw new System.Exception("Caller already in use");
					
				inUse = true;
				this.onSuccess = onSuccess;
				// Both paths use 225; the response reaches onSuccess only after passing through
				// Convert in success.
				Channel.Call<NotificationsRemove, NotificationsRemove_Out, PlayerIOError>(225, new NotificationsRemove { Endpoints = this.Endpoints, LastVersion = this.LastVersion }, success, onError);
			}
			
			private void success(NotificationsRemove_Out output) {
				// Conversion happens even when onSuccess is null; only the invocation is skipped.
				T result = this.Convert(output);
				if (onSuccess != null) {
					onSuccess.Invoke(result);
				}
			}
			
		}
		
	}
	public abstract partial class ClientDataEnum {
		/// <summary>
		/// Send request: RequestType (field 1), RequestData as KeyValueEntry messages (field 2),
		/// and RequestRecipients as one field 3 string per recipient.
		/// </summary>
		public class NotificationsSend : NoPoolMessage {	
			private string requestType_;
			private System.Collections.Generic.List<KeyValueEntry> requestData_;
			private System.Collections.Generic.List<string> requestRecipients_;
			public string RequestType {
				get { return this.requestType_;}
				set { this.requestType_ = value; }
			}
			public System.Collections.Generic.List<KeyValueEntry> RequestData {
				get {
					return this.requestData_;
				}
				set {
					requestData_ = value;
				}
			}		
			public System.Collections.Generic.List<string> RequestRecipients {
				get {
					return this.requestRecipients_;
				}
				set {
					requestRecipients_ = value;
				}
			}		
			public void Serialize(ProtoBufWriter writer, object sizeCacheId) {
				if (RequestType != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(RequestType);
				}
				if (RequestData != null && RequestData.Count > 0) {
					foreach (KeyValueEntry field in RequestData) {
						if (field == null) {
							continue;
						}
						writer.WriteTag(2, WireType.LengthDelimited);
						writer.WriteMessage(field, sizeCacheId);
					}
				}
				// Each recipient is written as its own tagged string, so two recipients give two
				// field 3 entries; null entries are dropped, so the written count can be lower
				// than the list count.
				if (RequestRecipients != null && RequestRecipients.Count > 0) {
					foreach (string field in RequestRecipients) {	
						if (field == null) {
							continue;
						}
						writer.WriteTag(3, WireType.LengthDelimited);
						writer.WriteString(field);
					}
				}
			}
			
			public void Deserialize(ProtoBufReader reader) {
				int key;
				WireType wireType;
				while (reader.ReadHeader(out key, out wireType))
					switch (key) {
						case 1:
							if (wireType != WireType.LengthDelimited)
								throw new Deserializer.InvalidWireTypeForFieldException(1, "RequestType");
							RequestType = reader.ReadString();
							break;
						case 2:
							if (wireType != WireType.LengthDelimited)
								throw new Deserializer.InvalidWireTypeForFieldException(2, "RequestData");
							if (RequestData == null)
								RequestData = new System.Collections.Generic.List<KeyValueEntry>();
							RequestData.Add(reader.ReadMessage<KeyValueEntry>(new KeyValueEntry()));
							break;
						case 3:
							if (wireType != WireType.LengthDelimited)
								throw new Deserializer.InvalidWireTypeForFieldException(3, "RequestRecipients");
							if (RequestRecipients == null)
								RequestRecipients = new System.Collections.Generic.List<string>();
							// Each field 3 occurrence adds one string, rebuilding the recipient
							// list in the order read.
							RequestRecipients.Add(reader.ReadString());
							break;
						default:
							reader.Skip(key, wireType);
							break;
					}
			}
			
			/// <summary>
			/// Sums the same three parts Serialize writes; with two non-null recipients, each adds
			/// its own field 3 tag size plus its string size.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if(RequestType != null) {
					size = size+proto.GetTagSize(1) + proto.GetStringSize(RequestType);
				}
				if(RequestData != null && RequestData.Count > 0){
					foreach (var field in RequestData) {
						if (field == null) {
							continue;
						}
						size+= proto.GetTagSize(2) + proto.GetMessageSize(field, sizeCacheId);
					}
				}
				if(RequestRecipients != null && RequestRecipients.Count > 0){
					foreach (string field in RequestRecipients) {
						if (field == null) {
							continue;
						}
						size += proto.GetTagSize(3) + proto.GetStringSize(field);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			
			private object cachedSizeId = null;
			private int cachedSize = 0;
		}
		/// <summary>
		/// Empty response to the send request: nothing is written, every incoming field is skipped,
		/// and the size is 0.
		/// </summary>
		public class NotificationsSend_Out : NoPoolMessage {
			public void Serialize(ProtoBufWriter writer, object sizeCacheId) {
			}
			
			public void Deserialize(ProtoBufReader reader) {
				int key;
				WireType wireType;
				while (reader.ReadHeader(out key, out wireType))
					switch (key) {
						default :
							reader.Skip(key, wireType);
							break;
					}
			}
			
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			
			private object cachedSizeId = null;
			private int cachedSize = 0;
		}
		/// <summary>
		/// Non-generic because the response is empty; RequestData is held as a Dictionary and
		/// turned into the message's KeyValueEntry list each time a request is built.
		/// </summary>
		public class NotificationsSend_Caller {
			public ClientDataEnum Channel;
			private Callback onSuccess;
			public string RequestType;
			public System.Collections.Generic.Dictionary<string, string> RequestData;
			public System.Collections.Generic.List<string> RequestRecipients;
			public void Call() {
				// The dictionary goes through Helper_DictionaryString_String.Convert on every
				// call, while RequestRecipients is passed as the same list reference.
				Channel.Call<NotificationsSend, NotificationsSend_Out, PlayerIOError>(241, new NotificationsSend { RequestType = this.RequestType, RequestData = Helper_DictionaryString_String.Convert(this.RequestData), RequestRecipients = this.RequestRecipients } );
			}
			
			private bool inUse = false;
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
				if (inUse)
					throw new System.Exception("Caller already in use");
					
				inUse = true;
				this.onSuccess = onSuccess;
				// Uses the same number 241 as Call; the single-use check above applies only to
				// this async path.
				Channel.Call<NotificationsSend, NotificationsSend_Out, PlayerIOError>(241, new NotificationsSend { RequestType = this.RequestType, RequestData = Helper_DictionaryString_String.Convert(this.RequestData), RequestRecipients = this.RequestRecipients }, success, onError);
			}
			
			/// <summary>
			/// The empty response is ignored; only the stored callback, if any, is invoked.
			/// </summary>
			private void success(NotificationsSend_Out output) {
				if (onSuccess != null) {
					onSuccess.Invoke();
				}
			}
			
		}
		
	}
	public abstract partial class ClientDataEnum {
		/// <summary>
		/// Message with one repeated string field, PlayCodes as field 1; each non-null code is a
		/// separate entry.
		/// </summary>
		public class PushNotificationsReceived : NoPoolMessage {	
			private System.Collections.Generic.List<string> playCodes_;
			public System.Collections.Generic.List<string> PlayCodes {
				get {
					return this.playCodes_;
				}
				set {
					playCodes_ = value;
				}
			}		
			public void Serialize(ProtoBufWriter writer, object sizeCacheId) {
				if (PlayCodes != null && PlayCodes.Count > 0) {
					foreach (string field in PlayCodes) {	
						if (field == null) {
							continue;
						}
						writer.WriteTag(1, WireType.LengthDelimited);
						writer.WriteString(field);
					}
				}
			}
			
			public void Deserialize(ProtoBufReader reader) {
				int key;
				WireType wireType;
				while (reader.ReadHeader(out key, out wireType))
					switch (key) {
						case 1:
							if (wireType != WireType.LengthDelimited)
								throw new Deserializer.InvalidWireTypeForFieldException(1, "PlayCodes");
							// The list is created on the first field 1 seen and then appended to,
							// so a message without codes leaves PlayCodes null on a new instance.
							if (PlayCodes == null)
								PlayCodes = new System.Collections.Generic.List<string>();
							PlayCodes.Add(reader.ReadString());
							break;
						default:
							reader.Skip(key, wireType);
							break;
					}
			}
			
			/// <summary>
			/// Codes "a", null, "b" count as two field 1 entries; the null is skipped just as
			/// Serialize skips it.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int size = 0;
				if(PlayCodes != null && PlayCodes.Count > 0){
					foreach (string field in PlayCodes) {
						if (field == null) {
							continue;
						}
						size += proto.GetTagSize(1) + proto.GetStringSize(field);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			
			private object cachedSizeId = null;
			private int cachedSize = 0;
		}
	}
	public abstract partial class ClientDataEnum {
		public partial class PushNotificationsReceived_List : NoPoolMessage {	
			/// <summary>
			/// Message listing PushNotification entries (field 1), a MoreRequestsWaiting flag
			/// (field 2) and NewPlayCodes strings (field 3); this backing list holds the field 1
			/// entries.
			/// </summary>
			private System.Collections.Generic.List<PushNotification> requests_;
			private bool moreRequestsWaiting_;
			private System.Collections.Generic.List<string> newPlayCodes_;
			public System.Collections.Generic.List<PushNotification> Requests {
				get {
					return this.requests_;
				}
				set {
					requests_ = value;
				}
			}		
			public bool MoreRequestsWaiting {
				get { return this.moreRequestsWaiting_; }
				set { this.moreRequestsWaiting_ = value; }
			}
			public System.Collections.Generic.List<string> NewPlayCodes {
				get {
					return this.newPlayCodes_;
				}
				set {
					newPlayCodes_ = value;
				}
			}		
			public void Serialize(ProtoBufWriter writer, object sizeCacheId) {
				if (Requests != null && Requests.Count > 0) {
					foreach (PushNotification field in Requests) {	
						if (field == null) {
							continue;
						}
						writer.WriteTag(1, WireType.LengthDelimited);
						writer.WriteMessage(field, sizeCacheId);
					}
				}
				// As with Enabled above, a false flag is omitted and reads back as false on a new
				// instance.
				if (MoreRequestsWaiting) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteBool(MoreRequestsWaiting);
				}
				if (NewPlayCodes != null && NewPlayCodes.Count > 0) {
					foreach (string field in NewPlayCodes) {	
						if (field == null) {
							continue;
						}
						writer.WriteTag(3, WireType.LengthDelimited);
						writer.WriteString(field);
					}
				}
			}
			
			/// <summary>
			/// Field 2 must arrive as a varint and fields 1 and 3 as length-delimited, or
			/// InvalidWireTypeForFieldException is thrown. Repeated fields append to lists created
			/// on first use, so lists for absent fields stay null.
			/// </summary>
			public void Deserialize(ProtoBufReader reader) {
				int key;
				WireType wireType;
				while (reader.ReadHeader(out key, out wireType))
					switch (key) {
						case 1:
							if (wireType != WireType.LengthDelimited)
								throw new Deserializer.InvalidWireTypeForFieldException(1, "Requests");
							if (Requests == null)
								Requests = new System.Collections.Generic.List<PushNotification>();
							Requests.Add(reader.ReadMessage<PushNotification>(new PushNotification()));
							break;
						case 2:
							if (wireType != WireType.Varint)
								throw new Deserializer.InvalidWireTypeForFieldException(2, "MoreRequestsWaiting");
							MoreRequestsWaiting = reader.ReadBool();
							break;
						case 3:
							if (wireType != WireType.LengthDelimited)
								throw new Deserializer.InvalidWireTypeForFieldException(3, "NewPlayCodes");
							if (NewPlayCodes == null)
								NewPlayCodes = new System.Collections.Generic.List<string>();
							NewPlayCodes.Add(reader.ReadString());
							break;
						default:
							reader.Skip(key, wireType);
							break;
					}
			}
		}
	}
}
