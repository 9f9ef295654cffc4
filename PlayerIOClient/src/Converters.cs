// Between the dictionaries and arrays of the public API and the key/value and room lists of the
// wire messages. Converter is the one implementation; the pieces' other names point at it.
global using identifier29 = PlayerIOClient.Internal.Converter;
global using DictionaryConverter = PlayerIOClient.Internal.Converter;
global using KeyValueConverter = PlayerIOClient.Internal.Converter;
global using Helper_DictionaryString_String = PlayerIOClient.Internal.Converter;
global using Json = PlayerIOClient.Internal.Converter;
global using Conversion = PlayerIOClient.Internal.Converter;
global using CollectionConverter = PlayerIOClient.Internal.Converter;
global using ObjectPropertyReader = PlayerIOClient.Internal.Converter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// Static helpers with no state. Each method builds new objects from its argument and returns
	/// them, so calls don't affect each other.
	/// </summary>
	public static class Converter
	{
		/// <summary>A dictionary as whichever piece's key/value list it is assigned to.</summary>
		public static KeyValueList Convert(Dictionary<string, string> dictionary) { return new KeyValueList(dictionary); }

		/// <summary>
		/// Returns the same kind of wrapper as Convert(Dictionary). No list exists until the result
		/// is assigned to a list type or To is called.
		/// </summary>
		public static KeyValueList GetObjectProperties(Dictionary<string, string> dictionary) { return new KeyValueList(dictionary); }

		/// <summary>Any piece's key/value list as a dictionary (null for null).</summary>
		public static Dictionary<string, string> Convert(IEnumerable<identifier115.identifier127> pairs)
		{
			// Null entries are dropped before the dictionary is built. A key repeated among the
			// remaining pairs makes ToDictionary throw, and so does a null key. Empty input gives
			// an empty dictionary.
			return pairs?.Where(p => p != null).ToDictionary(p => p.identifier128, p => p.identifier129);
		}

		public static RoomInfo[] Convert(List<Multiplayer.RoomInfo> rooms)
		{
			// A null room list becomes an empty array rather than null. A room whose data converts
			// to null gets an empty dictionary, so callers can read RoomData without a null check.
			return rooms?.Select(r => new RoomInfo { Id = r.Id, RoomType = r.RoomType, OnlineUsers = r.OnlineUsers, RoomData = Convert(r.RoomData) ?? new Dictionary<string, string>() }).ToArray() ?? new RoomInfo[0];
		}

		/// <summary>A BigDB value as stored on the wire: string, int, uint, long, bool, float,
		/// double, byte[] or DateTime (as milliseconds since 1970).</summary>
		public static identifier115.identifier247 ToValue(object value)
		{
			// Matching is on the runtime type of the boxed value. Only the nine listed kinds are
			// accepted, so a short or a decimal falls through to the default case.
			switch (value)
			{
				case string v: return new identifier115.identifier247 { identifier248 = identifier115.identifier270.String, identifier249 = v };
				case int v: return new identifier115.identifier247 { identifier248 = identifier115.identifier270.Int, identifier250 = v };
				case uint v: return new identifier115.identifier247 { identifier248 = identifier115.identifier270.UInt, identifier251 = v };
				case long v: return new identifier115.identifier247 { identifier248 = identifier115.identifier270.Long, identifier252 = v };
				case bool v: return new identifier115.identifier247 { identifier248 = identifier115.identifier270.Bool, identifier253 = v };
				case float v: return new identifier115.identifier247 { identifier248 = identifier115.identifier270.Float, identifier254 = v };
				case double v: return new identifier115.identifier247 { identifier248 = identifier115.identifier270.Double, identifier255 = v };
				case byte[] v: return new identifier115.identifier247 { identifier248 = identifier115.identifier270.ByteArray, identifier256 = v };
				// The time is moved to UTC before counting milliseconds, so a local time and its
				// UTC equivalent store the same number. One second after the Unix epoch in UTC
				// stores 1000.
				case DateTime v: return new identifier115.identifier247 { identifier248 = identifier115.identifier270.DateTime, identifier257 = new DateTimeOffset(v.ToUniversalTime()).ToUnixTimeMilliseconds() };
				// Null and every unlisted type throw here, and the message names the type.
				default: throw new ArgumentException("BigDB can't store " + (value == null ? "null" : value.GetType().Name));
			}
		}

		/// <summary>The value ToValue stored; null for arrays and objects.</summary>
		public static object FromValue(identifier115.identifier247 value)
		{
			// The kind tag written by ToValue picks which single field is read; the other fields
			// are ignored.
			switch (value.identifier248)
			{
				case identifier115.identifier270.String: return value.identifier249;
				case identifier115.identifier270.Int: return value.identifier250;
				case identifier115.identifier270.UInt: return value.identifier251;
				case identifier115.identifier270.Long: return value.identifier252;
				case identifier115.identifier270.Bool: return value.identifier253;
				case identifier115.identifier270.Float: return value.identifier254;
				case identifier115.identifier270.Double: return value.identifier255;
				case identifier115.identifier270.ByteArray: return value.identifier256;
				// The result always has Kind Utc. A local DateTime passed to ToValue comes back as
				// the same instant, but in UTC.
				case identifier115.identifier270.DateTime: return DateTimeOffset.FromUnixTimeMilliseconds(value.identifier257).UtcDateTime;
				// Kinds without a case here yield null instead of throwing.
				default: return null;
			}
		}

		/// <summary>
		/// A null array gives a null list, not an empty one. ToList runs convert on every item at
		/// once.
		/// </summary>
		public static List<O> ConvertAll<I, O>(I[] items, Func<I, O> convert) { return items?.Select(convert).ToList(); }

		/// <summary>The payload of an item to buy; a BuyItemInfo carries its key only.</summary>
		public static List<AdminCalls.DatabaseProperty> GetProperties(BuyItemInfo item) { return new List<AdminCalls.DatabaseProperty>(); }
	}

	/// <summary>Key/value pairs that become the list type they are assigned to.</summary>
	public sealed class KeyValueList
	{
		/// <summary>
		/// Holds the caller's dictionary without copying it, so edits made before conversion appear
		/// in the resulting list. May be null.
		/// </summary>
		private readonly Dictionary<string, string> pairs;

		public KeyValueList(Dictionary<string, string> pairs) { this.pairs = pairs; }

		/// <summary>
		/// Builds a new list on each call, with one element per pair in the dictionary's
		/// enumeration order. The key goes to identifier128 and the value to identifier129.
		/// </summary>
		public List<T> To<T>() where T : identifier115.identifier127, new()
		{
			// A null dictionary yields a null list.
			return pairs?.Select(p => new T { identifier128 = p.Key, identifier129 = p.Value }).ToList();
		}

		/// <summary>
		/// Each operator lets a KeyValueList be assigned directly to a list of that element type.
		/// It runs To with the matching type, so one Convert call serves every listed type.
		/// </summary>
		public static implicit operator List<identifier115.identifier127>(KeyValueList list) { return list.To<identifier115.identifier127>(); }
		public static implicit operator List<AdminCalls.KeyValuePair>(KeyValueList list) { return list.To<AdminCalls.KeyValuePair>(); }
		public static implicit operator List<ClientDataEnum.KeyValueEntry>(KeyValueList list) { return list.To<ClientDataEnum.KeyValueEntry>(); }
		public static implicit operator List<Multiplayer.DictionaryEntry>(KeyValueList list) { return list.To<Multiplayer.DictionaryEntry>(); }
		public static implicit operator List<PlayerIOChannel.KeyValuePair>(KeyValueList list) { return list.To<PlayerIOChannel.KeyValuePair>(); }
		public static implicit operator List<ServiceChannel.KeyValueEntry>(KeyValueList list) { return list.To<ServiceChannel.KeyValueEntry>(); }
	}
}
