#pragma warning disable 618, 612, 414
namespace PlayerIOClient.Internal
{

	public abstract partial class AdminCalls
	{

		/// <summary>
		/// A subclass supplies Convert to turn the output message into T. The public fields are
		/// read only when a request is built, so they must be set before Call or CallAsync.
		/// </summary>
		public abstract class AddUserCoins<T>
		{
			/// <summary>
			/// Must be assigned before either call path runs, since both dereference it without a
			/// check.
			/// </summary>
			public AdminCalls Channel;
			private Callback<T> onSuccess;
			/// <summary>
			/// Unsigned, so no negative amount can be expressed through this caller; it is copied
			/// into AddUserCoinsInput.Amount unchanged.
			/// </summary>
			public System.UInt32 Amount;
			public System.String Reason;
			public System.String TargetUserId;

			public abstract T Convert(AddUserCoinsOutput output);

			/// <summary>
			/// Blocking path that builds a new input from the current fields, sends it with number
			/// 172 and converts the returned output. It neither checks nor sets inUse, so it can
			/// run repeatedly on one instance.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<AddUserCoinsInput, AddUserCoinsOutput, global::PlayerIOClient.PlayerIOError>(172, new AddUserCoinsInput{ Amount = Amount, Reason = Reason, TargetUserId = TargetUserId }));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<global::PlayerIOClient.PlayerIOError> onError)
			{
				// The flag is set here and nothing in this class clears it, so each instance can
				// start one asynchronous call. A second attempt throws System.Exception before any
				// request is sent.
				if (inUse) throw new System.Exception("Caller already in use");
				inUse = true;

				// Stored before the request starts, so that the success handler finds it when the
				// channel reports back.
				this.onSuccess = onSuccess;
				// Uses the same number, 172, as Call; the two must stay equal or the blocking and
				// async paths would diverge. Errors bypass Convert and go straight to onError.
				Channel.Call<AddUserCoinsInput, AddUserCoinsOutput, global::PlayerIOClient.PlayerIOError>(172, new AddUserCoinsInput{ Amount = Amount, Reason = Reason, TargetUserId = TargetUserId }, On_AddUserCoins_Success, onError);
			}

			private void On_AddUserCoins_Success(AddUserCoinsOutput output)
			{
				// Convert runs even when no success callback was given, so any side effects in a
				// subclass's Convert happen either way.
				var result = Convert(output);
				if (onSuccess != null)
					onSuccess(result);
			}

			private bool inUse = false;
		}

		/// <summary>
		/// Request with repeated Items in field 1, a bool StoreItems in field 2 and a string
		/// TargetUserId in field 3. Serialize, Deserialize and CalculateSize must agree on these
		/// numbers and on which values are skipped.
		/// </summary>
		public class AddUserVaultItemsInput : global::PlayerIOClient.Internal.Message
		{

			private System.Collections.Generic.List<CreateVaultItemData> _Items;
			private System.Boolean _StoreItems;
			private System.String _TargetUserId;

			public System.Collections.Generic.List<CreateVaultItemData> Items
			{
				get { return _Items; }
				set { _Items = value; }
			}
			public System.Boolean StoreItems
			{
				get { return _StoreItems; }
				set { _StoreItems = value; }
			}
			public System.String TargetUserId
			{
				get { return _TargetUserId; }
				set { _TargetUserId = value; }
			}

			/// <summary>
			/// Writes fields in field-number order, and only those that carry a value. A null or
			/// empty Items list writes nothing, StoreItems false is omitted, and a null
			/// TargetUserId is omitted. Example: with Items [a, null, b], StoreItems true and
			/// TargetUserId null, the output is tag 1 + a, tag 1 + b, then tag 2 + true.
			/// </summary>
			public void Serialize(global::PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId)
			{
				if (Items != null && Items.Count > 0)
				foreach (CreateVaultItemData item in Items)
				{
					// Null entries are skipped here and in CalculateSize alike, which keeps the
					// computed size equal to the bytes written.
					if (item == null) continue;
					writer.WriteTag(1, WireType.LengthDelimited);
					// The sizeCacheId is forwarded to the nested write, matching what
					// CalculateSize forwards to GetMessageSize for the same item.
					writer.WriteMessage(item, sizeCacheId);
				}
				if (StoreItems != default)
				{
					writer.WriteTag(2, WireType.Varint);
					writer.WriteBool(StoreItems);
				}
				if (TargetUserId != null)
				{
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(TargetUserId);
				}
			}

			/// <summary>
			/// Reads headers until ReadHeader returns false. Unknown field numbers are skipped
			/// rather than rejected, while a known field with the wrong wire type throws
			/// WireTypeException naming that field. Scalar fields keep the last value read.
			/// </summary>
			public void Deserialize(global::PlayerIOClient.Internal.MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				switch (fieldNumber)
				{
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					case 1:
						if (wireType != WireType.LengthDelimited) throw new WireFormat.WireTypeException(1, "Items");
						// Created on the first field-1 record, so a message with no items leaves
						// Items null rather than empty. Items are appended to any list already
						// present, so reusing an instance adds to its old items.
						if (Items == null) Items = new System.Collections.Generic.List<CreateVaultItemData>();
						Items.Add(reader.ReadMessage<CreateVaultItemData>(new CreateVaultItemData()));
						break;
					case 2:
						if (wireType != WireType.Varint) throw new WireFormat.WireTypeException(2, "StoreItems");
						StoreItems = reader.ReadBool();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited) throw new WireFormat.WireTypeException(3, "TargetUserId");
						TargetUserId = reader.ReadString();
						break;
				}
			}

			/// <summary>
			/// The sizeCacheId last used and the size computed for it; the id is compared by
			/// reference.
			/// </summary>
			private object cachedSizeId = null;
			private int cachedSize = 0;

			/// <summary>
			/// A second call with the same sizeCacheId object returns the cached size even if
			/// fields changed in between, so after mutating the message pass a new id. Otherwise it
			/// adds tag size plus value size for each field Serialize would write, under the same
			/// checks. Example: Items [a, null, b] with StoreItems true gives 2 × GetTagSize(1) +
			/// size(a) + size(b) + GetTagSize(2) + GetBoolSize(true).
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				if (Items != null && Items.Count > 0)
				foreach (CreateVaultItemData item in Items)
				{
					if (item == null) continue;
					size += MessageSize.GetTagSize(1) +
						MessageSize.GetMessageSize(item, sizeCacheId);
				}
				if (StoreItems != default)
				{
					size += MessageSize.GetTagSize(2) +
						MessageSize.GetBoolSize(StoreItems);
				}
				if (TargetUserId != null)
				{
					size += MessageSize.GetTagSize(3) +
						MessageSize.GetStringSize(TargetUserId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Nested message holding a string ItemKey in field 1 and repeated DatabaseProperty entries
		/// in field 2. It is the element type of the Items lists in three request messages here.
		/// </summary>
		public class CreateVaultItemData : global::PlayerIOClient.Internal.Message
		{

			private System.String _ItemKey;
			private System.Collections.Generic.List<DatabaseProperty> _Payload;

			public System.String ItemKey
			{
				get { return _ItemKey; }
				set { _ItemKey = value; }
			}
			public System.Collections.Generic.List<DatabaseProperty> Payload
			{
				get { return _Payload; }
				set { _Payload = value; }
			}

			/// <summary>
			/// A null ItemKey is omitted, and each non-null Payload entry becomes its own tag-2
			/// record, so an item with neither writes zero bytes.
			/// </summary>
			public void Serialize(global::PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId)
			{
				if (ItemKey != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(ItemKey);
				}
				if (Payload != null && Payload.Count > 0)
				foreach (DatabaseProperty item in Payload)
				{
					if (item == null) continue;
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteMessage(item, sizeCacheId);
				}
			}

			public void Deserialize(global::PlayerIOClient.Internal.MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				switch (fieldNumber)
				{
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					case 1:
						if (wireType != WireType.LengthDelimited) throw new WireFormat.WireTypeException(1, "ItemKey");
						ItemKey = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited) throw new WireFormat.WireTypeException(2, "Payload");
						if (Payload == null) Payload = new System.Collections.Generic.List<DatabaseProperty>();
						// Each field-2 record becomes a new DatabaseProperty appended in arrival
						// order.
						Payload.Add(reader.ReadMessage<DatabaseProperty>(new DatabaseProperty()));
						break;
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;

			/// <summary>
			/// Mirrors Serialize: ItemKey counts only when non-null, and each non-null Payload
			/// entry adds its tag plus its nested size under the same sizeCacheId.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				if (ItemKey != null)
				{
					size += MessageSize.GetTagSize(1) +
						MessageSize.GetStringSize(ItemKey);
				}
				if (Payload != null && Payload.Count > 0)
				foreach (DatabaseProperty item in Payload)
				{
					if (item == null) continue;
					size += MessageSize.GetTagSize(2) +
						MessageSize.GetMessageSize(item, sizeCacheId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Response holding a single VaultContents message in field 1; if the field is absent, the
		/// property stays null after Deserialize.
		/// </summary>
		public class AddUserVaultItemsOutput : global::PlayerIOClient.Internal.Message
		{

			private VaultContents _VaultContents;

			public VaultContents VaultContents
			{
				get { return _VaultContents; }
				set { _VaultContents = value; }
			}

			public void Serialize(global::PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId)
			{
				if (VaultContents != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(VaultContents, sizeCacheId);
				}
			}

			public void Deserialize(global::PlayerIOClient.Internal.MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				switch (fieldNumber)
				{
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					case 1:
						if (wireType != WireType.LengthDelimited) throw new WireFormat.WireTypeException(1, "VaultContents");
						// A repeated field 1 replaces the earlier value instead of merging,
						// because each read starts from a new VaultContents.
						VaultContents = reader.ReadMessage<VaultContents>(new VaultContents());
						break;
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				if (VaultContents != null)
				{
					size += MessageSize.GetTagSize(1) +
						MessageSize.GetMessageSize(VaultContents, sizeCacheId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Caller sent with number 175. It follows the same single-use CallAsync rule and the same
		/// Convert-before-callback order as AddUserCoins&lt;T&gt;.
		/// </summary>
		public abstract class AddUserVaultItems<T>
		{
			public AdminCalls Channel;
			private Callback<T> onSuccess;
			/// <summary>
			/// Placed in the input message by reference, not copied, so the request and this field
			/// share one list.
			/// </summary>
			public System.Collections.Generic.List<CreateVaultItemData> Items;
			/// <summary>
			/// When false, the default, AddUserVaultItemsInput.Serialize leaves field 2 out
			/// entirely.
			/// </summary>
			public bool StoreItems;
			public System.String TargetUserId;

			public abstract T Convert(AddUserVaultItemsOutput output);

			public T Call()
			{
				// Builds the input from the current field values on every call, so field changes
				// between calls are picked up.
				return Convert(Channel.Call<AddUserVaultItemsInput, AddUserVaultItemsOutput, global::PlayerIOClient.PlayerIOError>(175, new AddUserVaultItemsInput{ Items = Items, StoreItems = StoreItems, TargetUserId = TargetUserId }));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<global::PlayerIOClient.PlayerIOError> onError)
			{
				if (inUse) throw new System.Exception("Caller already in use");
				// Single-use guard: a second CallAsync on this instance throws before sending.
				inUse = true;

				this.onSuccess = onSuccess;
				// Same number, 175, as Call; keep the two in step.
				Channel.Call<AddUserVaultItemsInput, AddUserVaultItemsOutput, global::PlayerIOClient.PlayerIOError>(175, new AddUserVaultItemsInput{ Items = Items, StoreItems = StoreItems, TargetUserId = TargetUserId }, On_AddUserVaultItems_Success, onError);
			}

			private void On_AddUserVaultItems_Success(AddUserVaultItemsOutput output)
			{
				// The result is computed before the null check, so Convert runs even without a
				// callback.
				var result = Convert(output);
				if (onSuccess != null)
					onSuccess(result);
			}

			private bool inUse = false;
		}

		/// <summary>
		/// Same shape as AddUserVaultItemsInput but without StoreItems, so TargetUserId is field 2
		/// here, not 3; field numbers must not be copied between the two classes.
		/// </summary>
		public class CreateVaultItemsInput : global::PlayerIOClient.Internal.Message
		{

			private System.Collections.Generic.List<CreateVaultItemData> _Items;
			private System.String _TargetUserId;

			public System.Collections.Generic.List<CreateVaultItemData> Items
			{
				get { return _Items; }
				set { _Items = value; }
			}
			public System.String TargetUserId
			{
				get { return _TargetUserId; }
				set { _TargetUserId = value; }
			}

			/// <summary>
			/// Each non-null item becomes one tag-1 record, and a null TargetUserId is left out.
			/// </summary>
			public void Serialize(global::PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId)
			{
				if (Items != null && Items.Count > 0)
				foreach (CreateVaultItemData item in Items)
				{
					if (item == null) continue;
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(item, sizeCacheId);
				}
				if (TargetUserId != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(TargetUserId);
				}
			}

			/// <summary>
			/// Items are appended to any existing list and TargetUserId takes the last value;
			/// unknown fields are skipped.
			/// </summary>
			public void Deserialize(global::PlayerIOClient.Internal.MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				switch (fieldNumber)
				{
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					case 1:
						if (wireType != WireType.LengthDelimited) throw new WireFormat.WireTypeException(1, "Items");
						if (Items == null) Items = new System.Collections.Generic.List<CreateVaultItemData>();
						Items.Add(reader.ReadMessage<CreateVaultItemData>(new CreateVaultItemData()));
						break;
					case 2:
						if (wireType != WireType.LengthDelimited) throw new WireFormat.WireTypeException(2, "TargetUserId");
						TargetUserId = reader.ReadString();
						break;
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;

			/// <summary>
			/// Cached per sizeCacheId object like the other messages; the fresh sum follows the
			/// same null and empty checks as Serialize.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				if (Items != null && Items.Count > 0)
				foreach (CreateVaultItemData item in Items)
				{
					if (item == null) continue;
					size += MessageSize.GetTagSize(1) +
						MessageSize.GetMessageSize(item, sizeCacheId);
				}
				if (TargetUserId != null)
				{
					size += MessageSize.GetTagSize(2) +
						MessageSize.GetStringSize(TargetUserId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Response with one VaultContents in field 1; a later field-1 record replaces an earlier
		/// one.
		/// </summary>
		public class CreateVaultItemsOutput : global::PlayerIOClient.Internal.Message
		{

			private VaultContents _VaultContents;

			public VaultContents VaultContents
			{
				get { return _VaultContents; }
				set { _VaultContents = value; }
			}

			public void Serialize(global::PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId)
			{
				if (VaultContents != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(VaultContents, sizeCacheId);
				}
			}

			public void Deserialize(global::PlayerIOClient.Internal.MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				switch (fieldNumber)
				{
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					case 1:
						if (wireType != WireType.LengthDelimited) throw new WireFormat.WireTypeException(1, "VaultContents");
						VaultContents = reader.ReadMessage<VaultContents>(new VaultContents());
						break;
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				if (VaultContents != null)
				{
					size += MessageSize.GetTagSize(1) +
						MessageSize.GetMessageSize(VaultContents, sizeCacheId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Caller sent with number 178; only Items and TargetUserId go into the request.
		/// </summary>
		public abstract class CreateVaultItems<T>
		{
			public AdminCalls Channel;
			private Callback<T> onSuccess;
			public System.Collections.Generic.List<CreateVaultItemData> Items;
			public System.String TargetUserId;

			public abstract T Convert(CreateVaultItemsOutput output);

			public T Call()
			{
				// Blocking path; it does not touch inUse.
				return Convert(Channel.Call<CreateVaultItemsInput, CreateVaultItemsOutput, global::PlayerIOClient.PlayerIOError>(178, new CreateVaultItemsInput{ Items = Items, TargetUserId = TargetUserId }));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<global::PlayerIOClient.PlayerIOError> onError)
			{
				if (inUse) throw new System.Exception("Caller already in use");
				// Set once and never cleared in this class, so only one CallAsync per instance.
				inUse = true;

				this.onSuccess = onSuccess;
				// Same number, 178, as Call.
				Channel.Call<CreateVaultItemsInput, CreateVaultItemsOutput, global::PlayerIOClient.PlayerIOError>(178, new CreateVaultItemsInput{ Items = Items, TargetUserId = TargetUserId }, On_CreateVaultItems_Success, onError);
			}

			private void On_CreateVaultItems_Success(CreateVaultItemsOutput output)
			{
				// Convert runs before the callback check, as in the other callers.
				var result = Convert(output);
				if (onSuccess != null)
					onSuccess(result);
			}

			private bool inUse = false;
		}

		/// <summary>
		/// Request with Provider in field 1, PurchaseArguments as repeated KeyValuePair messages in
		/// field 2, and Items in field 3.
		/// </summary>
		public class StoreVaultPurchaseRewardInput : global::PlayerIOClient.Internal.Message
		{

			private System.String _Provider;
			private System.Collections.Generic.List<KeyValuePair> _PurchaseArguments;
			private System.Collections.Generic.List<CreateVaultItemData> _Items;

			public System.String Provider
			{
				get { return _Provider; }
				set { _Provider = value; }
			}
			public System.Collections.Generic.List<KeyValuePair> PurchaseArguments
			{
				get { return _PurchaseArguments; }
				set { _PurchaseArguments = value; }
			}
			public System.Collections.Generic.List<CreateVaultItemData> Items
			{
				get { return _Items; }
				set { _Items = value; }
			}

			/// <summary>
			/// Writes Provider, then each non-null argument, then each non-null item. Entries in
			/// each list keep their list order, and null lists write nothing.
			/// </summary>
			public void Serialize(global::PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId)
			{
				if (Provider != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Provider);
				}
				if (PurchaseArguments != null && PurchaseArguments.Count > 0)
				foreach (KeyValuePair item in PurchaseArguments)
				{
					if (item == null) continue;
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteMessage(item, sizeCacheId);
				}
				if (Items != null && Items.Count > 0)
				foreach (CreateVaultItemData item in Items)
				{
					if (item == null) continue;
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteMessage(item, sizeCacheId);
				}
			}

			/// <summary>
			/// Both repeated fields are appended to existing lists in arrival order, and Provider
			/// keeps the last value read.
			/// </summary>
			public void Deserialize(global::PlayerIOClient.Internal.MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				switch (fieldNumber)
				{
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					case 1:
						if (wireType != WireType.LengthDelimited) throw new WireFormat.WireTypeException(1, "Provider");
						Provider = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited) throw new WireFormat.WireTypeException(2, "PurchaseArguments");
						if (PurchaseArguments == null) PurchaseArguments = new System.Collections.Generic.List<KeyValuePair>();
						PurchaseArguments.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
						break;
					case 3:
						if (wireType != WireType.LengthDelimited) throw new WireFormat.WireTypeException(3, "Items");
						if (Items == null) Items = new System.Collections.Generic.List<CreateVaultItemData>();
						Items.Add(reader.ReadMessage<CreateVaultItemData>(new CreateVaultItemData()));
						break;
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;

			/// <summary>
			/// Adds tag plus nested size per non-null argument and item under the same sizeCacheId,
			/// after Provider's tag and string size when Provider is set.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				if (Provider != null)
				{
					size += MessageSize.GetTagSize(1) +
						MessageSize.GetStringSize(Provider);
				}
				if (PurchaseArguments != null && PurchaseArguments.Count > 0)
				foreach (KeyValuePair item in PurchaseArguments)
				{
					if (item == null) continue;
					size += MessageSize.GetTagSize(2) +
						MessageSize.GetMessageSize(item, sizeCacheId);
				}
				if (Items != null && Items.Count > 0)
				foreach (CreateVaultItemData item in Items)
				{
					if (item == null) continue;
					size += MessageSize.GetTagSize(3) +
						MessageSize.GetMessageSize(item, sizeCacheId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Response holding only repeated KeyValuePair messages in field 1.
		/// </summary>
		public class StoreVaultPurchaseRewardOutput : global::PlayerIOClient.Internal.Message
		{

			private System.Collections.Generic.List<KeyValuePair> _ProviderArguments;

			public System.Collections.Generic.List<KeyValuePair> ProviderArguments
			{
				get { return _ProviderArguments; }
				set { _ProviderArguments = value; }
			}

			public void Serialize(global::PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId)
			{
				if (ProviderArguments != null && ProviderArguments.Count > 0)
				foreach (KeyValuePair item in ProviderArguments)
				{
					if (item == null) continue;
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(item, sizeCacheId);
				}
			}

			public void Deserialize(global::PlayerIOClient.Internal.MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				switch (fieldNumber)
				{
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					case 1:
						if (wireType != WireType.LengthDelimited) throw new WireFormat.WireTypeException(1, "ProviderArguments");
						// Created on first use, so a response with no field-1 records leaves
						// ProviderArguments null.
						if (ProviderArguments == null) ProviderArguments = new System.Collections.Generic.List<KeyValuePair>();
						ProviderArguments.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
						break;
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;

			/// <summary>
			/// Cached per sizeCacheId; the fresh sum counts the tag plus nested size of every
			/// non-null entry.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				if (ProviderArguments != null && ProviderArguments.Count > 0)
				foreach (KeyValuePair item in ProviderArguments)
				{
					if (item == null) continue;
					size += MessageSize.GetTagSize(1) +
						MessageSize.GetMessageSize(item, sizeCacheId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Exposes PurchaseArguments as a Dictionary while the wire message needs a List of
		/// KeyValuePair, and Converter.Convert bridges the two each time a request is built. Sent
		/// with number 181.
		/// </summary>
		public abstract class StoreVaultPurchaseReward<T>
		{
			public AdminCalls Channel;
			private Callback<T> onSuccess;
			public System.String Provider;
			/// <summary>
			/// Read and converted afresh on every Call or CallAsync, so edits between calls are
			/// picked up.
			/// </summary>
			public System.Collections.Generic.Dictionary<System.String, System.String> PurchaseArguments;
			public System.Collections.Generic.List<CreateVaultItemData> Items;

			public abstract T Convert(StoreVaultPurchaseRewardOutput output);

			public T Call()
			{
				// Blocking path; it does not check or set inUse.
				return Convert(Channel.Call<StoreVaultPurchaseRewardInput, StoreVaultPurchaseRewardOutput, global::PlayerIOClient.PlayerIOError>(181, new StoreVaultPurchaseRewardInput{ Provider = Provider, PurchaseArguments = Converter.Convert(PurchaseArguments), Items = Items }));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<global::PlayerIOClient.PlayerIOError> onError)
			{
				if (inUse) throw new System.Exception("Caller already in use");
				// Set and never cleared in this class, so a second CallAsync throws.
				inUse = true;

				this.onSuccess = onSuccess;
				// Same number, 181, and the same conversion as Call.
				Channel.Call<StoreVaultPurchaseRewardInput, StoreVaultPurchaseRewardOutput, global::PlayerIOClient.PlayerIOError>(181, new StoreVaultPurchaseRewardInput{ Provider = Provider, PurchaseArguments = Converter.Convert(PurchaseArguments), Items = Items }, On_StoreVaultPurchaseReward_Success, onError);
			}

			private void On_StoreVaultPurchaseReward_Success(StoreVaultPurchaseRewardOutput output)
			{
				// Convert runs even when no success callback was supplied.
				var result = Convert(output);
				if (onSuccess != null)
					onSuccess(result);
			}

			private bool inUse = false;
		}

		/// <summary>
		/// Request holding Provider in field 1 and ProviderArguments as repeated KeyValuePair
		/// messages in field 2.
		/// </summary>
		public class VerifyVaultPurchaseRewardInput : global::PlayerIOClient.Internal.Message
		{

			private System.String _Provider;
			private System.Collections.Generic.List<KeyValuePair> _ProviderArguments;

			public System.String Provider
			{
				get { return _Provider; }
				set { _Provider = value; }
			}
			public System.Collections.Generic.List<KeyValuePair> ProviderArguments
			{
				get { return _ProviderArguments; }
				set { _ProviderArguments = value; }
			}

			/// <summary>
			/// Provider is written only when non-null, followed by one tag-2 record per non-null
			/// argument.
			/// </summary>
			public void Serialize(global::PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId)
			{
				if (Provider != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Provider);
				}
				if (ProviderArguments != null && ProviderArguments.Count > 0)
				foreach (KeyValuePair item in ProviderArguments)
				{
					if (item == null) continue;
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteMessage(item, sizeCacheId);
				}
			}

			/// <summary>
			/// Wrong wire types throw and unknown fields are skipped; arguments are appended in
			/// arrival order.
			/// </summary>
			public void Deserialize(global::PlayerIOClient.Internal.MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				switch (fieldNumber)
				{
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					case 1:
						if (wireType != WireType.LengthDelimited) throw new WireFormat.WireTypeException(1, "Provider");
						Provider = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited) throw new WireFormat.WireTypeException(2, "ProviderArguments");
						if (ProviderArguments == null) ProviderArguments = new System.Collections.Generic.List<KeyValuePair>();
						ProviderArguments.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
						break;
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;

			/// <summary>
			/// Mirrors Serialize's checks; the cached size is reused for the same sizeCacheId
			/// object.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				if (Provider != null)
				{
					size += MessageSize.GetTagSize(1) +
						MessageSize.GetStringSize(Provider);
				}
				if (ProviderArguments != null && ProviderArguments.Count > 0)
				foreach (KeyValuePair item in ProviderArguments)
				{
					if (item == null) continue;
					size += MessageSize.GetTagSize(2) +
						MessageSize.GetMessageSize(item, sizeCacheId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Response holding repeated ProviderResults in field 1 and a single VaultContents in field
		/// 2; either may be absent.
		/// </summary>
		public class VerifyVaultPurchaseRewardOutput : global::PlayerIOClient.Internal.Message
		{

			private System.Collections.Generic.List<KeyValuePair> _ProviderResults;
			private VaultContents _VaultContents;

			public System.Collections.Generic.List<KeyValuePair> ProviderResults
			{
				get { return _ProviderResults; }
				set { _ProviderResults = value; }
			}
			public VaultContents VaultContents
			{
				get { return _VaultContents; }
				set { _VaultContents = value; }
			}

			/// <summary>
			/// Results are written before VaultContents, each non-null result as its own tag-1
			/// record.
			/// </summary>
			public void Serialize(global::PlayerIOClient.Internal.MessageWriter writer, object sizeCacheId)
			{
				if (ProviderResults != null && ProviderResults.Count > 0)
				foreach (KeyValuePair item in ProviderResults)
				{
					if (item == null) continue;
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(item, sizeCacheId);
				}
				if (VaultContents != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteMessage(VaultContents, sizeCacheId);
				}
			}

			/// <summary>
			/// ProviderResults accumulates across field-1 records, while a repeated field 2
			/// replaces VaultContents with the newest one read.
			/// </summary>
			public void Deserialize(global::PlayerIOClient.Internal.MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				switch (fieldNumber)
				{
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					case 1:
						if (wireType != WireType.LengthDelimited) throw new WireFormat.WireTypeException(1, "ProviderResults");
						if (ProviderResults == null) ProviderResults = new System.Collections.Generic.List<KeyValuePair>();
						ProviderResults.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
						break;
					case 2:
						if (wireType != WireType.LengthDelimited) throw new WireFormat.WireTypeException(2, "VaultContents");
						VaultContents = reader.ReadMessage<VaultContents>(new VaultContents());
						break;
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;

			/// <summary>
			/// Sums each non-null result's tag and nested size, then VaultContents' if present,
			/// caching the total per sizeCacheId.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int size = 0;
				if (ProviderResults != null && ProviderResults.Count > 0)
				foreach (KeyValuePair item in ProviderResults)
				{
					if (item == null) continue;
					size += MessageSize.GetTagSize(1) +
						MessageSize.GetMessageSize(item, sizeCacheId);
				}
				if (VaultContents != null)
				{
					size += MessageSize.GetTagSize(2) +
						MessageSize.GetMessageSize(VaultContents, sizeCacheId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		public abstract partial class VerifyVaultPurchaseReward<T>
		{
			public AdminCalls Channel;
			private Callback<T> onSuccess;
			public System.String Provider;
			/// <summary>
			/// Converted to a List of KeyValuePair by Converter.Convert each time a request is
			/// built.
			/// </summary>
			public System.Collections.Generic.Dictionary<System.String, System.String> ProviderArguments;

			public abstract T Convert(VerifyVaultPurchaseRewardOutput output);

			/// <summary>
			/// Blocking path sent with number 184; it builds a fresh input from Provider and the
			/// converted arguments, then passes the output to Convert.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<VerifyVaultPurchaseRewardInput, VerifyVaultPurchaseRewardOutput, global::PlayerIOClient.PlayerIOError>(184, new VerifyVaultPurchaseRewardInput{ Provider = Provider, ProviderArguments = Converter.Convert(ProviderArguments) }));
			}
		}
	}
}
