/*
 * Defines message types that turn object records (string fields, lists of named properties and
 * typed values) to and from a tag-based binary encoding in the protocol-buffers style, plus a
 * caller class that sends one such request. Each message type works the same way: Serialize writes
 * a tag and then a value for each field that holds a non-default value, CalculateSize adds up the
 * same fields in the same order, and Deserialize reads tags until the input runs out. Values nest:
 * a property pairs a name with a value, and a value can itself hold lists of indexed values and of
 * further properties. The identifier271<T> caller puts its Objects and LoadExisting into an
 * identifier237 message, sends it through Channel as call 82, and passes the identifier263 reply
 * to the subclass's Convert.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal
{
	public abstract partial class identifier115 
	{
		#region identifier237
		public partial class identifier237 : identifier1054 
		{
			/// <summary>
			/// Fills this message from the reader; fields missing from the input keep their current
			/// values.
			/// </summary>
			public void Deserialize(identifier1078 reader) {
				int fieldNumber;
				identifier1058 wireType;
				// ReadHeader returns false when no more fields remain, which ends the loop; the
				// fields may arrive in any order.
				while(reader.ReadHeader(out fieldNumber, out wireType)) {
					switch(fieldNumber) {
						case 1:
							if(wireType == identifier1058.LengthDelimited) {
								// The list is only created when the first field-1 entry arrives,
								// so input with no objects leaves identifier238 null instead of
								// empty; each later entry is added to the end in input order.
								if(identifier238 == null) {
									identifier238 = new System.Collections.Generic.List<identifier115.identifier240>();
								}
								identifier238.Add(		reader.ReadMessage<identifier115.identifier240>(new identifier115.identifier240()));
							} else {
								// A known field number that arrives with the wrong wire type stops
								// decoding with an exception that carries the field number and
								// name.
								throw new identifier1073.identifier1074(1, "Objects");
							}
							break;
						case 2:
							if(wireType == identifier1058.Varint) {
								identifier239 = reader.ReadBool();
							} else {
								throw new identifier1073.identifier1074(2, "LoadExisting");
							}
							break;
						// Unknown field numbers are skipped instead of rejected, so input with
						// extra fields still decodes.
						default: reader.Skip(fieldNumber, wireType); break;
					}
				}
			}

			/// <summary>
			/// Stores the id of the last size calculation. Its result is reused when the same id
			/// comes back, so nested messages are not measured twice during one write.
			/// </summary>
			private object cachedSizeId = null;
			private int cachedSize = 0;

			/// <summary>
			/// Returns the encoded byte count of this message for the given cache id, counting a
			/// tag plus a value for each field that Serialize would write.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				// The id is compared by reference. A field changed after a calculation is not seen
				// until the caller passes a new id object.
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(identifier238 != null && identifier238.Count > 0) {
					foreach(identifier240 item in identifier238) {
						if(item != null) {
							size += identifier1079.GetTagSize(1) + identifier1079.GetMessageSize(item, sizeCacheId);
						}
					}
				}
				// False is the default and is left out. LoadExisting = false adds nothing, and
				// true adds one tag and one bool.
				if(identifier239 != false) {
					size += identifier1079.GetTagSize(2) + identifier1079.GetBoolSize(identifier239);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		#endregion
		#region identifier240
		/// <summary>
		/// A single object record. It has two strings, table and key, as fields 1 and 2, and a
		/// repeated list of properties as field 3.
		/// </summary>
		public class identifier240 : identifier1054 
		{
			private string _Table;
			public string identifier241 { get { return _Table; } set { _Table = value; } }
			private string _Key;
			public string identifier242 { get { return _Key; } set { _Key = value; } }
			private System.Collections.Generic.List<identifier115.identifier244> _Properties;
			public System.Collections.Generic.List<identifier115.identifier244> identifier243 { get { return _Properties; } set { _Properties = value; } }

			/// <summary>
			/// Writes the fields in number order. A null string is left out, while an empty string
			/// is still written with its tag.
			/// </summary>
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if(identifier241 != null) {
					writer.WriteTag(1, identifier1058.LengthDelimited);
					writer.WriteString(identifier241);
				}
				if(identifier242 != null) {
					writer.WriteTag(2, identifier1058.LengthDelimited);
					writer.WriteString(identifier242);
				}
				// Each list element gets its own tag-3 entry and null elements are skipped. For
				// example, [a, null, b] writes two entries and a null or empty list writes none.
				if(identifier243 != null && identifier243.Count > 0) {
					foreach(identifier244 item in identifier243) {
						if(item != null) {
							writer.WriteTag(3, identifier1058.LengthDelimited);
							writer.WriteMessage(item, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// A repeated string field keeps the last value read; properties are added to the list
			/// in the order they arrive.
			/// </summary>
			public void Deserialize(identifier1078 reader) {
				int fieldNumber;
				identifier1058 wireType;
				while(reader.ReadHeader(out fieldNumber, out wireType)) {
					switch(fieldNumber) {
						case 1:
							if(wireType == identifier1058.LengthDelimited) {
								identifier241 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(1, "Table");
							}
							break;
						case 2:
							if(wireType == identifier1058.LengthDelimited) {
								identifier242 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(2, "Key");
							}
							break;
						case 3:
							if(wireType == identifier1058.LengthDelimited) {
								if(identifier243 == null) {
									identifier243 = new System.Collections.Generic.List<identifier115.identifier244>();
								}
								identifier243.Add(		reader.ReadMessage<identifier115.identifier244>(new identifier115.identifier244()));
							} else {
								throw new identifier1073.identifier1074(3, "Properties");
							}
							break;
						default: reader.Skip(fieldNumber, wireType); break;
					}
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;

			/// <summary>
			/// Uses the same null and count checks as Serialize, so the length worked out here
			/// matches the bytes Serialize writes. If one check changes, the other must change with
			/// it.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(identifier241 != null) {
					size += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier241);
				}
				if(identifier242 != null) {
					size += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier242);
				}
				if(identifier243 != null && identifier243.Count > 0) {
					foreach(identifier244 item in identifier243) {
						if(item != null) {
							size += identifier1079.GetTagSize(3) + identifier1079.GetMessageSize(item, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		#endregion
		#region identifier244
		/// <summary>
		/// A named property: a string name as field 1 and a nested identifier247 value as field 2.
		/// </summary>
		public class identifier244 : identifier1054 
		{
			private string _Name;
			public string identifier245 { get { return _Name; } set { _Name = value; } }
			private identifier247 _Value;
			public identifier247 identifier246 { get { return _Value; } set { _Value = value; } }

			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if(identifier245 != null) {
					writer.WriteTag(1, identifier1058.LengthDelimited);
					writer.WriteString(identifier245);
				}
				// The nested value is written as a length-delimited message. The sizeCacheId is
				// passed down so its size can be taken from the same calculation pass.
				if(identifier246 != null) {
					writer.WriteTag(2, identifier1058.LengthDelimited);
					writer.WriteMessage(identifier246, sizeCacheId);
				}
			}

			public void Deserialize(identifier1078 reader) {
				int fieldNumber;
				identifier1058 wireType;
				while(reader.ReadHeader(out fieldNumber, out wireType)) {
					switch(fieldNumber) {
						case 1:
							if(wireType == identifier1058.LengthDelimited) {
								identifier245 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(1, "Name");
							}
							break;
						case 2:
							if(wireType == identifier1058.LengthDelimited) {
								// Each field-2 entry decodes into a new identifier247, which
								// replaces any value read earlier.
								identifier246 = reader.ReadMessage<identifier247>(new identifier247());
							} else {
								throw new identifier1073.identifier1074(2, "Value");
							}
							break;
						default: reader.Skip(fieldNumber, wireType); break;
					}
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;

			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(identifier245 != null) {
					size += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier245);
				}
				if(identifier246 != null) {
					size += identifier1079.GetTagSize(2) + identifier1079.GetMessageSize(identifier246, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		#endregion
		#region identifier247
		/// <summary>
		/// A typed value. Field 1 records the value type, fields 2 to 10 are one slot for each
		/// scalar kind, and fields 11 and 12 hold repeated indexed values and named properties, so
		/// values can nest to any depth.
		/// </summary>
		public class identifier247 : identifier1054 
		{
			private identifier115.identifier270 _ValueType;
			public identifier115.identifier270 identifier248 { get { return _ValueType; } set { _ValueType = value; } }
			private string _String;
			public string identifier249 { get { return _String; } set { _String = value; } }
			private int _Int = 0;
			public int identifier250 { get { return _Int; } set { _Int = value; } }
			private uint _UInt = (uint)0;
			public uint identifier251 { get { return _UInt; } set { _UInt = value; } }
			private long _Long = 0L;
			public long identifier252 { get { return _Long; } set { _Long = value; } }
			private bool _Bool;
			public bool identifier253 { get { return _Bool; } set { _Bool = value; } }
			private float _Float;
			public float identifier254 { get { return _Float; } set { _Float = value; } }
			private double _Double;
			public double identifier255 { get { return _Double; } set { _Double = value; } }
			private byte[] _ByteArray;
			public byte[] identifier256 { get { return _ByteArray; } set { _ByteArray = value; } }
			private long _DateTime = 0L;
			public long identifier257 { get { return _DateTime; } set { _DateTime = value; } }
			private System.Collections.Generic.List<identifier115.identifier260> _ArrayProperties;
			public System.Collections.Generic.List<identifier115.identifier260> identifier258 { get { return _ArrayProperties; } set { _ArrayProperties = value; } }
			private System.Collections.Generic.List<identifier115.identifier244> _ObjectProperties;
			public System.Collections.Generic.List<identifier115.identifier244> identifier259 { get { return _ObjectProperties; } set { _ObjectProperties = value; } }

			/// <summary>
			/// Each scalar is written only when it differs from its default (null, 0, false). A
			/// value set to zero therefore cannot be told apart from one that was never set.
			/// </summary>
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				// The type field is left out when it equals identifier270.String. Any other type
				// is written as its integer value.
				if(identifier248 != identifier115.identifier270.String) {
					writer.WriteTag(1, identifier1058.Varint);
					writer.WriteInt32((int)identifier248);
				}
				if(identifier249 != null) {
					writer.WriteTag(2, identifier1058.LengthDelimited);
					writer.WriteString(identifier249);
				}
				if(identifier250 != 0) {
					writer.WriteTag(3, identifier1058.Varint);
					writer.WriteInt32(identifier250);
				}
				if(identifier251 != (uint)0) {
					writer.WriteTag(4, identifier1058.Varint);
					writer.WriteUInt32(identifier251);
				}
				if(identifier252 != 0L) {
					writer.WriteTag(5, identifier1058.Varint);
					writer.WriteInt64(identifier252);
				}
				if(identifier253 != false) {
					writer.WriteTag(6, identifier1058.Varint);
					writer.WriteBool(identifier253);
				}
				// Compares with 0F, so -0.0f is also left out, while NaN is not equal to zero and
				// is written. The float uses a fixed 32-bit encoding and the double uses a fixed
				// 64-bit encoding.
				if(identifier254 != 0F) {
					writer.WriteTag(7, identifier1058.Fixed32);
					writer.WriteFloat(identifier254);
				}
				if(identifier255 != 0D) {
					writer.WriteTag(8, identifier1058.Fixed64);
					writer.WriteDouble(identifier255);
				}
				if(identifier256 != null) {
					writer.WriteTag(9, identifier1058.LengthDelimited);
					writer.WriteBytes(identifier256);
				}
				// Field 10 is a long written as a 64-bit varint, the same way as field 5.
				if(identifier257 != 0L) {
					writer.WriteTag(10, identifier1058.Varint);
					writer.WriteInt64(identifier257);
				}
				// Fields 11 and 12 are repeated. Each non-null element is written as its own
				// tagged message, and each one goes through Serialize again for its own nested
				// values.
				if(identifier258 != null && identifier258.Count > 0) {
					foreach(identifier260 item in identifier258) {
						if(item != null) {
							writer.WriteTag(11, identifier1058.LengthDelimited);
							writer.WriteMessage(item, sizeCacheId);
						}
					}
				}
				if(identifier259 != null && identifier259.Count > 0) {
					foreach(identifier244 item in identifier259) {
						if(item != null) {
							writer.WriteTag(12, identifier1058.LengthDelimited);
							writer.WriteMessage(item, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Scalar fields overwrite, so a field number seen twice keeps the last value. The two
			/// list fields append, and each list is created on its first element.
			/// </summary>
			public void Deserialize(identifier1078 reader) {
				int fieldNumber;
				identifier1058 wireType;
				while(reader.ReadHeader(out fieldNumber, out wireType)) {
					switch(fieldNumber) {
						case 1:
							if(wireType == identifier1058.Varint) {
								// The integer is cast to the enum without a range check, so a
								// number that matches no member is still stored.
								identifier248 = (identifier270)reader.ReadInt32();
							} else {
								throw new identifier1073.identifier1074(1, "ValueType");
							}
							break;
						case 2:
							if(wireType == identifier1058.LengthDelimited) {
								identifier249 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(2, "String");
							}
							break;
						case 3:
							if(wireType == identifier1058.Varint) {
								identifier250 = reader.ReadInt32();
							} else {
								throw new identifier1073.identifier1074(3, "Int");
							}
							break;
						case 4:
							if(wireType == identifier1058.Varint) {
								identifier251 = reader.ReadUInt32();
							} else {
								throw new identifier1073.identifier1074(4, "UInt");
							}
							break;
						case 5:
							if(wireType == identifier1058.Varint) {
								identifier252 = reader.ReadInt64();
							} else {
								throw new identifier1073.identifier1074(5, "Long");
							}
							break;
						case 6:
							if(wireType == identifier1058.Varint) {
								identifier253 = reader.ReadBool();
							} else {
								throw new identifier1073.identifier1074(6, "Bool");
							}
							break;
						case 7:
							if(wireType == identifier1058.Fixed32) {
								identifier254 = reader.ReadFloat();
							} else {
								throw new identifier1073.identifier1074(7, "Float");
							}
							break;
						case 8:
							if(wireType == identifier1058.Fixed64) {
								identifier255 = reader.ReadDouble();
							} else {
								throw new identifier1073.identifier1074(8, "Double");
							}
							break;
						case 9:
							if(wireType == identifier1058.LengthDelimited) {
								identifier256 = reader.ReadBytes();
							} else {
								throw new identifier1073.identifier1074(9, "ByteArray");
							}
							break;
						case 10:
							if(wireType == identifier1058.Varint) {
								identifier257 = reader.ReadInt64();
							} else {
								throw new identifier1073.identifier1074(10, "DateTime");
							}
							break;
						case 11:
							if(wireType == identifier1058.LengthDelimited) {
								if(identifier258 == null) {
									identifier258 = new System.Collections.Generic.List<identifier115.identifier260>();
								}
								identifier258.Add(		reader.ReadMessage<identifier115.identifier260>(new identifier115.identifier260()));
							} else {
								throw new identifier1073.identifier1074(11, "ArrayProperties");
							}
							break;
						case 12:
							if(wireType == identifier1058.LengthDelimited) {
								if(identifier259 == null) {
									identifier259 = new System.Collections.Generic.List<identifier115.identifier244>();
								}
								identifier259.Add(		reader.ReadMessage<identifier115.identifier244>(new identifier115.identifier244()));
							} else {
								throw new identifier1073.identifier1074(12, "ObjectProperties");
							}
							break;
						default: reader.Skip(fieldNumber, wireType); break;
					}
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;

			/// <summary>
			/// Adds tag and value sizes under the same conditions as Serialize, going into both
			/// lists with the same cache id so nested sizes are cached for this pass.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				// Must match the String check in Serialize, or the length prefix written for this
				// message would be wrong.
				if(identifier248 != identifier115.identifier270.String) {
					size += identifier1079.GetTagSize(1) + identifier1079.GetInt32Size((int)identifier248);
				}
				if(identifier249 != null) {
					size += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier249);
				}
				if(identifier250 != 0) {
					size += identifier1079.GetTagSize(3) + identifier1079.GetInt32Size(identifier250);
				}
				if(identifier251 != (uint)0) {
					size += identifier1079.GetTagSize(4) + identifier1079.GetUInt32Size(identifier251);
				}
				if(identifier252 != 0L) {
					size += identifier1079.GetTagSize(5) + identifier1079.GetInt64Size(identifier252);
				}
				if(identifier253 != false) {
					size += identifier1079.GetTagSize(6) + identifier1079.GetBoolSize(identifier253);
				}
				if(identifier254 != 0F) {
					size += identifier1079.GetTagSize(7) + identifier1079.GetFloatSize(identifier254);
				}
				if(identifier255 != 0D) {
					size += identifier1079.GetTagSize(8) + identifier1079.GetDoubleSize(identifier255);
				}
				if(identifier256 != null) {
					size += identifier1079.GetTagSize(9) + identifier1079.GetBytesSize(identifier256);
				}
				if(identifier257 != 0L) {
					size += identifier1079.GetTagSize(10) + identifier1079.GetInt64Size(identifier257);
				}
				if(identifier258 != null && identifier258.Count > 0) {
					foreach(identifier260 item in identifier258) {
						if(item != null) {
							size += identifier1079.GetTagSize(11) + identifier1079.GetMessageSize(item, sizeCacheId);
						}
					}
				}
				if(identifier259 != null && identifier259.Count > 0) {
					foreach(identifier244 item in identifier259) {
						if(item != null) {
							size += identifier1079.GetTagSize(12) + identifier1079.GetMessageSize(item, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		#endregion
		#region identifier260
		/// <summary>
		/// An indexed value: an int index as field 1 and a nested identifier247 as field 2.
		/// </summary>
		public class identifier260 : identifier1054 
		{
			private int _Index;
			public int identifier261 { get { return _Index; } set { _Index = value; } }
			private identifier247 _Value;
			public identifier247 identifier262 { get { return _Value; } set { _Value = value; } }

			public void Serialize(identifier1080 writer, object sizeCacheId) {
				// An index of 0 is not written. After decoding, a missing field 1 leaves
				// identifier261 at its default of 0, so index 0 still comes back as 0.
				if(identifier261 != 0) {
					writer.WriteTag(1, identifier1058.Varint);
					writer.WriteInt32(identifier261);
				}
				if(identifier262 != null) {
					writer.WriteTag(2, identifier1058.LengthDelimited);
					writer.WriteMessage(identifier262, sizeCacheId);
				}
			}

			public void Deserialize(identifier1078 reader) {
				int fieldNumber;
				identifier1058 wireType;
				while(reader.ReadHeader(out fieldNumber, out wireType)) {
					switch(fieldNumber) {
						case 1:
							if(wireType == identifier1058.Varint) {
								identifier261 = reader.ReadInt32();
							} else {
								throw new identifier1073.identifier1074(1, "Index");
							}
							break;
						case 2:
							if(wireType == identifier1058.LengthDelimited) {
								// Decoding into a new identifier247 can recurse into further
								// indexed values and properties.
								identifier262 = reader.ReadMessage<identifier247>(new identifier247());
							} else {
								throw new identifier1073.identifier1074(2, "Value");
							}
							break;
						default: reader.Skip(fieldNumber, wireType); break;
					}
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;

			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(identifier261 != 0) {
					size += identifier1079.GetTagSize(1) + identifier1079.GetInt32Size(identifier261);
				}
				if(identifier262 != null) {
					size += identifier1079.GetTagSize(2) + identifier1079.GetMessageSize(identifier262, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		#endregion
		#region identifier263
		/// <summary>
		/// A reply that holds a list of identifier265 records as repeated field 1. A null or empty
		/// list encodes to zero bytes.
		/// </summary>
		public class identifier263 : identifier1054 
		{
			private System.Collections.Generic.List<identifier115.identifier265> _Objects;
			public System.Collections.Generic.List<identifier115.identifier265> identifier264 { get { return _Objects; } set { _Objects = value; } }

			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if(identifier264 != null && identifier264.Count > 0) {
					foreach(identifier265 item in identifier264) {
						if(item != null) {
							writer.WriteTag(1, identifier1058.LengthDelimited);
							writer.WriteMessage(item, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize(identifier1078 reader) {
				int fieldNumber;
				identifier1058 wireType;
				while(reader.ReadHeader(out fieldNumber, out wireType)) {
					switch(fieldNumber) {
						case 1:
							if(wireType == identifier1058.LengthDelimited) {
								if(identifier264 == null) {
									identifier264 = new System.Collections.Generic.List<identifier115.identifier265>();
								}
								// Entries are added in arrival order; the list stays null if the
								// reply had no field-1 entries.
								identifier264.Add(		reader.ReadMessage<identifier115.identifier265>(new identifier115.identifier265()));
							} else {
								throw new identifier1073.identifier1074(1, "Objects");
							}
							break;
						default: reader.Skip(fieldNumber, wireType); break;
					}
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;

			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(identifier264 != null && identifier264.Count > 0) {
					foreach(identifier265 item in identifier264) {
						if(item != null) {
							size += identifier1079.GetTagSize(1) + identifier1079.GetMessageSize(item, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		#endregion
		#region identifier265
		/// <summary>
		/// A returned object record. It has key and version strings, a repeated property list and a
		/// uint in field 4 that is written only when it is not zero.
		/// </summary>
		public class identifier265 : identifier1054 
		{
			private string _Key;
			public string identifier266 { get { return _Key; } set { _Key = value; } }
			private string _Version;
			public string identifier267 { get { return _Version; } set { _Version = value; } }
			private System.Collections.Generic.List<identifier115.identifier244> _Properties;
			public System.Collections.Generic.List<identifier115.identifier244> identifier268 { get { return _Properties; } set { _Properties = value; } }
			private uint _Creator = (uint)0;
			public uint identifier269 { get { return _Creator; } set { _Creator = value; } }

			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if(identifier266 != null) {
					writer.WriteTag(1, identifier1058.LengthDelimited);
					writer.WriteString(identifier266);
				}
				if(identifier267 != null) {
					writer.WriteTag(2, identifier1058.LengthDelimited);
					writer.WriteString(identifier267);
				}
				if(identifier268 != null && identifier268.Count > 0) {
					foreach(identifier244 item in identifier268) {
						if(item != null) {
							writer.WriteTag(3, identifier1058.LengthDelimited);
							writer.WriteMessage(item, sizeCacheId);
						}
					}
				}
				// Written as an unsigned varint, so values above int.MaxValue keep their full
				// range.
				if(identifier269 != (uint)0) {
					writer.WriteTag(4, identifier1058.Varint);
					writer.WriteUInt32(identifier269);
				}
			}

			public void Deserialize(identifier1078 reader) {
				int fieldNumber;
				identifier1058 wireType;
				while(reader.ReadHeader(out fieldNumber, out wireType)) {
					switch(fieldNumber) {
						case 1:
							if(wireType == identifier1058.LengthDelimited) {
								identifier266 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(1, "Key");
							}
							break;
						case 2:
							if(wireType == identifier1058.LengthDelimited) {
								identifier267 = reader.ReadString();
							} else {
								throw new identifier1073.identifier1074(2, "Version");
							}
							break;
						case 3:
							if(wireType == identifier1058.LengthDelimited) {
								if(identifier268 == null) {
									identifier268 = new System.Collections.Generic.List<identifier115.identifier244>();
								}
								identifier268.Add(		reader.ReadMessage<identifier115.identifier244>(new identifier115.identifier244()));
							} else {
								throw new identifier1073.identifier1074(3, "Properties");
							}
							break;
						case 4:
							if(wireType == identifier1058.Varint) {
								identifier269 = reader.ReadUInt32();
							} else {
								throw new identifier1073.identifier1074(4, "Creator");
							}
							break;
						default: reader.Skip(fieldNumber, wireType); break;
					}
				}
			}

			private object cachedSizeId = null;
			private int cachedSize = 0;

			public int CalculateSize(object sizeCacheId) {
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(identifier266 != null) {
					size += identifier1079.GetTagSize(1) + identifier1079.GetStringSize(identifier266);
				}
				if(identifier267 != null) {
					size += identifier1079.GetTagSize(2) + identifier1079.GetStringSize(identifier267);
				}
				if(identifier268 != null && identifier268.Count > 0) {
					foreach(identifier244 item in identifier268) {
						if(item != null) {
							size += identifier1079.GetTagSize(3) + identifier1079.GetMessageSize(item, sizeCacheId);
						}
					}
				}
				if(identifier269 != (uint)0) {
					size += identifier1079.GetTagSize(4) + identifier1079.GetUInt32Size(identifier269);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		#endregion
		#region identifier271<T>
		/// <summary>
		/// Base class for sending the request. A subclass sets Channel, Objects and LoadExisting
		/// and implements Convert to turn the reply into T.
		/// </summary>
		public abstract class identifier271<T> 
		{
			/// <summary>
			/// The connection the request goes through; it must be set before Call or CallAsync.
			/// </summary>
			public identifier115 Channel;
			
			/// <summary>
			/// Set by the first CallAsync and not cleared again in this class, so any later
			/// CallAsync on the same instance throws. Call does not check or set this flag.
			/// </summary>
			private bool inUse = false;
			private Callback<T> onSuccess;
			
			public System.Collections.Generic.List<identifier115.identifier240> Objects;
			public bool LoadExisting;
			
			/// <summary>
			/// Turns the decoded reply into the result type; Call and the async success path both
			/// use it.
			/// </summary>
			public abstract T Convert(identifier115.identifier263 output);
			
			/// <summary>
			/// Blocking form: builds the request, waits for the reply from Channel.Call and returns
			/// the converted result. Errors come from Channel.Call itself.
			/// </summary>
			public T Call() {
				identifier115.identifier237 input;
				input = new identifier115.identifier237();
				// The list reference is passed as-is. Changes made to Objects before the message
				// is written are part of what gets sent.
				input.identifier238 = Objects;
				input.identifier239 = LoadExisting;
				// 82 selects the remote method. The request type, reply type and error type given
				// here must match what that method expects.
				identifier115.identifier263 output = Channel.Call<identifier115.identifier237, identifier115.identifier263, PlayerIOError>(82, input);
				return Convert(output);
			}

			/// <summary>
			/// Non-blocking form. It sends the same request and gets the result through onSuccess,
			/// while onError goes straight to Channel.Call without any wrapping.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if(!inUse) {
					inUse = true;
					// Saves the callback in a field because the success method that Channel calls
					// later has only the reply to work with.
					this.onSuccess = onSuccess;
					identifier115.identifier237 input;
					input = new identifier115.identifier237();
					input.identifier238 = Objects;
					input.identifier239 = LoadExisting;
					// The private success method is registered as the reply handler so the reply
					// is converted before the caller's callback runs.
					Channel.Call<identifier115.identifier237, identifier115.identifier263, PlayerIOError>(82, input, new Callback<identifier115.identifier263>(success), onError);
				} else {
					throw new System.Exception("Caller already in use");
				}
			}

			/// <summary>
			/// Converts the reply even when onSuccess is null. Any exception from Convert is not
			/// caught here.
			/// </summary>
			private void success(identifier115.identifier263 output) {
				T result = Convert(output);
				if(onSuccess != null) {
					onSuccess(result);
				}
			}
		}
		#endregion
		#region identifier272
		public partial class identifier272 : identifier1054 
		{
			/// <summary>
			/// The list of identifier274 entries for this message; it is encoded as repeated field
			/// 1.
			/// </summary>
			private System.Collections.Generic.List<identifier115.identifier274> _ObjectIds;
			public System.Collections.Generic.List<identifier115.identifier274> identifier273 { get { return _ObjectIds; } set { _ObjectIds = value; } }

			/// <summary>
			/// Writes one tag-1 message for each non-null entry; a null or empty list writes
			/// nothing.
			/// </summary>
			public void Serialize(identifier1080 writer, object sizeCacheId) {
				if(identifier273 != null && identifier273.Count > 0) {
					foreach(identifier274 item in identifier273) {
						if(item != null) {
							writer.WriteTag(1, identifier1058.LengthDelimited);
							writer.WriteMessage(item, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Adds each field-1 entry to the list, creating it on the first one. A wrong wire type
			/// throws and unknown fields are skipped, as in the other message types.
			/// </summary>
			public void Deserialize(identifier1078 reader) {
				int fieldNumber;
				identifier1058 wireType;
				while(reader.ReadHeader(out fieldNumber, out wireType)) {
					switch(fieldNumber) {
						case 1:
							if(wireType == identifier1058.LengthDelimited) {
								if(identifier273 == null) {
									identifier273 = new System.Collections.Generic.List<identifier115.identifier274>();
								}
								identifier273.Add(		reader.ReadMessage<identifier115.identifier274>(new identifier115.identifier274()));
							} else {
								throw new identifier1073.identifier1074(1, "ObjectIds");
							}
							break;
						default: reader.Skip(fieldNumber, wireType); break;
					}
				}
			}
		}
		#endregion
	}
}
