// A room message, and the one codec that frames it on the room protocol for the library's
// Connection and the room server alike.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PlayerIOClient.Internal;

namespace PlayerIOClient
{
	/// <summary>A type and an ordered list of values of the kinds MessageCodec carries. Each getter
	/// takes only the exact kind stored at that index.</summary>
	public class Message
	{
		private readonly List<object> values = new List<object>();

		public Message(string type, params object[] parameters)
		{
			Type = type;
			Add(parameters);
		}

		public static Message Create(string type, params object[] parameters) { return new Message(type, parameters); }

		public string Type { get; private set; }
		public uint Count { get { return (uint)values.Count; } }
		public object this[uint index] { get { return values[(int)index]; } }

		public void Add(params object[] parameters)
		{
			foreach (var value in parameters)
			{
				if (!MessageCodec.Carries(value))
					throw new ArgumentException("A message can't hold " + (value == null ? "null" : value.GetType().Name));
				values.Add(value);
			}
		}

		public string GetString(uint index) { return (string)this[index]; }
		public int GetInt(uint index) { return (int)this[index]; }
		public long GetLong(uint index) { return (long)this[index]; }
		public bool GetBoolean(uint index) { return (bool)this[index]; }
		public float GetFloat(uint index) { return (float)this[index]; }
		public double GetDouble(uint index) { return (double)this[index]; }

		public override string ToString() { return Type + "(" + string.Join(", ", values.Select(v => v is string ? "\"" + v + "\"" : v)) + ")"; }
	}
}

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// Frames of the room protocol: a 4-byte little-endian length, then the message type, the value
	/// count and each value after a byte naming its kind. Joining and leaving are messages of the
	/// reserved types below: the client's first frame is Join (the join key), answered by JoinResult
	/// (true, or false and the reason); Disconnected (the reason) precedes the server's close.
	/// </summary>
	public static class MessageCodec
	{
		public const string Join = "playerio.join";
		public const string JoinResult = "playerio.joinresult";
		public const string Disconnected = "playerio.disconnect";

		private static readonly Type[] kinds = { typeof(string), typeof(int), typeof(uint), typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(bool), typeof(byte[]) };

		public static bool Carries(object value) { return value != null && Array.IndexOf(kinds, value.GetType()) >= 0; }

		public static void Write(Stream stream, global::PlayerIOClient.Message message)
		{
			var body = new MemoryStream();
			body.Write(new byte[4], 0, 4);
			var writer = new BinaryWriter(body);
			writer.Write(message.Type);
			writer.Write(message.Count);
			for (uint i = 0; i < message.Count; i++)
			{
				var value = message[i];
				writer.Write((byte)Array.IndexOf(kinds, value.GetType()));
				switch (value)
				{
					case string v: writer.Write(v); break;
					case int v: writer.Write(v); break;
					case uint v: writer.Write(v); break;
					case long v: writer.Write(v); break;
					case ulong v: writer.Write(v); break;
					case float v: writer.Write(v); break;
					case double v: writer.Write(v); break;
					case bool v: writer.Write(v); break;
					case byte[] v: writer.Write(v.Length); writer.Write(v); break;
				}
			}
			var frame = body.ToArray();
			BinaryPrimitives.WriteInt32LittleEndian(frame, frame.Length - 4);
			stream.Write(frame, 0, frame.Length);
		}

		/// <summary>The next message, or null when the stream ends between frames.</summary>
		public static global::PlayerIOClient.Message Read(Stream stream)
		{
			var length = new byte[4];
			if (stream.ReadAtLeast(length, 4, false) < 4)
				return null;
			var body = new byte[BinaryPrimitives.ReadInt32LittleEndian(length)];
			stream.ReadExactly(body);
			var reader = new BinaryReader(new MemoryStream(body));
			var message = new global::PlayerIOClient.Message(reader.ReadString());
			for (var count = reader.ReadUInt32(); count > 0; count--)
				message.Add(readValue(reader));
			return message;
		}

		private static object readValue(BinaryReader reader)
		{
			switch (reader.ReadByte())
			{
				case 0: return reader.ReadString();
				case 1: return reader.ReadInt32();
				case 2: return reader.ReadUInt32();
				case 3: return reader.ReadInt64();
				case 4: return reader.ReadUInt64();
				case 5: return reader.ReadSingle();
				case 6: return reader.ReadDouble();
				case 7: return reader.ReadBoolean();
				case 8: return reader.ReadBytes(reader.ReadInt32());
				default: throw new InvalidDataException("Unknown value kind in a room message");
			}
		}
	}
}
