// The protobuf runtime the generated messages are written against: one writer, one reader, one size
// helper, one wire-type error and one serializer, doing the wire work through Google.Protobuf. Each
// piece of the library named these roles its own way; the names below all point at this one code.
global using ProtocolWriter = PlayerIOClient.Internal.MessageWriter;
global using FieldWriter = PlayerIOClient.Internal.MessageWriter;
global using ProtoBufWriter = PlayerIOClient.Internal.MessageWriter;
global using Writer = PlayerIOClient.Internal.MessageWriter;
global using ProtocolBuffersWriter = PlayerIOClient.Internal.MessageWriter;
global using ProtocolReader = PlayerIOClient.Internal.MessageReader;
global using FieldReader = PlayerIOClient.Internal.MessageReader;
global using ProtoBufReader = PlayerIOClient.Internal.MessageReader;
global using Reader = PlayerIOClient.Internal.MessageReader;
global using ProtocolBuffersReader = PlayerIOClient.Internal.MessageReader;
global using Serializable = PlayerIOClient.Internal.IProtoMessage;
global using IClass = PlayerIOClient.Internal.IProtoMessage;
global using SerializableMessage = PlayerIOClient.Internal.IProtoMessage;
global using MessageSerializer = PlayerIOClient.Internal.ProtoSerializer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.Protobuf;
using PbWireFormat = Google.Protobuf.WireFormat;

namespace PlayerIOClient.Internal
{
	/// <summary>What every message is to the runtime; the family interfaces below bridge to it.</summary>
	public interface IProtoMessage
	{
		int CalculateSize(object sizeCacheId);
		void WriteTo(IProtoWriter writer, object sizeCacheId);
		void ReadFrom(IProtoReader reader);
	}

	/// <summary>A message family: its own writer and reader names, bridged to the one runtime.</summary>
	public interface IProtoMessage<W, R> : IProtoMessage
	{
		void Serialize(W writer, object sizeCacheId);
		void Deserialize(R reader);
		void IProtoMessage.WriteTo(IProtoWriter writer, object sizeCacheId) => Serialize((W)writer, sizeCacheId);
		void IProtoMessage.ReadFrom(IProtoReader reader) => Deserialize((R)reader);
	}

	public interface IProtoWriter
	{
		void WriteTag<T>(int fieldNumber, T wireType) where T : struct, Enum;
		void WriteString(string value);
		void WriteBool(bool value);
		void WriteInt32(int value);
		void WriteInt64(long value);
		void WriteUInt32(uint value);
		void WriteFloat(float value);
		void WriteDouble(double value);
		void WriteBytes(byte[] value);
		void WriteMessage(IProtoMessage message, object sizeCacheId);
	}

	public interface IProtoReader
	{
		/// <summary>False at the end of the message.</summary>
		bool ReadHeader<T>(out int fieldNumber, out T wireType) where T : struct, Enum;
		void Skip<T>(int fieldNumber, T wireType) where T : struct, Enum;
		string ReadString();
		bool ReadBool();
		int ReadInt32();
		long ReadInt64();
		uint ReadUInt32();
		float ReadFloat();
		double ReadDouble();
		byte[] ReadBytes();
		T ReadMessage<T>(T message) where T : IProtoMessage;
	}

	public interface MessageWriter : IProtoWriter { }
	public interface MessageReader : IProtoReader { }
	public interface identifier1080 : IProtoWriter { }
	public interface identifier1078 : IProtoReader { }
	public interface Message : IProtoMessage<MessageWriter, MessageReader> { }
	public interface IMessage : IProtoMessage<MessageWriter, MessageReader> { }
	public interface NoPoolMessage : IProtoMessage<MessageWriter, MessageReader> { }
	public interface Streamer : IProtoMessage<MessageWriter, MessageReader> { }
	public interface ProtocolBuffersMessageBase : IProtoMessage<MessageWriter, MessageReader> { }
	public interface identifier1054 : IProtoMessage<identifier1080, identifier1078> { }

	/// <summary>Standard protobuf wire types; the pieces name the enum three ways.</summary>
	public enum identifier1058 { Varint = 0, Fixed64 = 1, LengthDelimited = 2, Fixed32 = 5 }

	/// <summary>The one writer: every writer name of the pieces is this object.</summary>
	public sealed class ProtoWriter : identifier1080, MessageWriter, global::MessageWriter, ProtocolBuffer.Writer
	{
		readonly CodedOutputStream output;

		public ProtoWriter(CodedOutputStream output) { this.output = output; }

		public void WriteTag<T>(int fieldNumber, T wireType) where T : struct, Enum { output.WriteTag(fieldNumber, (PbWireFormat.WireType)Convert.ToInt32(wireType)); }
		public void WriteString(string value) { output.WriteString(value); }
		public void WriteBool(bool value) { output.WriteBool(value); }
		public void WriteInt32(int value) { output.WriteInt32(value); }
		public void WriteInt64(long value) { output.WriteInt64(value); }
		public void WriteUInt32(uint value) { output.WriteUInt32(value); }
		public void WriteFloat(float value) { output.WriteFloat(value); }
		public void WriteDouble(double value) { output.WriteDouble(value); }
		public void WriteBytes(byte[] value) { output.WriteBytes(ByteString.CopyFrom(value)); }

		/// <summary>Length-prefixed, the length from the message's own CalculateSize.</summary>
		public void WriteMessage(IProtoMessage message, object sizeCacheId)
		{
			output.WriteLength(message.CalculateSize(sizeCacheId));
			message.WriteTo(this, sizeCacheId);
		}
	}

	/// <summary>The one reader: every reader name of the pieces is this object.</summary>
	public sealed class ProtoReader : identifier1078, MessageReader, global::MessageReader, ProtocolBuffer.Reader
	{
		readonly CodedInputStream input;

		public ProtoReader(CodedInputStream input) { this.input = input; }

		public bool ReadHeader<T>(out int fieldNumber, out T wireType) where T : struct, Enum
		{
			uint tag = input.ReadTag();
			fieldNumber = PbWireFormat.GetTagFieldNumber(tag);
			wireType = (T)Enum.ToObject(typeof(T), (int)PbWireFormat.GetTagWireType(tag));
			return tag != 0;
		}

		/// <summary>Skips the field whose header was read last.</summary>
		public void Skip<T>(int fieldNumber, T wireType) where T : struct, Enum { input.SkipLastField(); }
		public string ReadString() { return input.ReadString(); }
		public bool ReadBool() { return input.ReadBool(); }
		public int ReadInt32() { return input.ReadInt32(); }
		public long ReadInt64() { return input.ReadInt64(); }
		public uint ReadUInt32() { return input.ReadUInt32(); }
		public float ReadFloat() { return input.ReadFloat(); }
		public double ReadDouble() { return input.ReadDouble(); }
		public byte[] ReadBytes() { return input.ReadBytes().ToByteArray(); }

		/// <summary>Reads a length-prefixed message into the given instance and returns it.</summary>
		public T ReadMessage<T>(T message) where T : IProtoMessage
		{
			message.ReadFrom(new ProtoReader(input.ReadBytes().CreateCodedInput()));
			return message;
		}
	}

	/// <summary>Field sizes as the writer writes them. Not static, so each piece's size-helper name
	/// can be an empty subclass that reaches these methods.</summary>
	public abstract class ProtoSize
	{
		public static int GetTagSize(int fieldNumber) { return CodedOutputStream.ComputeTagSize(fieldNumber); }
		public static int GetStringSize(string value) { return CodedOutputStream.ComputeStringSize(value); }
		public static int GetBoolSize(bool value) { return CodedOutputStream.ComputeBoolSize(value); }
		public static int GetInt32Size(int value) { return CodedOutputStream.ComputeInt32Size(value); }
		public static int GetInt64Size(long value) { return CodedOutputStream.ComputeInt64Size(value); }
		public static int GetUInt32Size(uint value) { return CodedOutputStream.ComputeUInt32Size(value); }
		public static int GetFloatSize(float value) { return CodedOutputStream.ComputeFloatSize(value); }
		public static int GetDoubleSize(double value) { return CodedOutputStream.ComputeDoubleSize(value); }
		public static int GetBytesSize(byte[] value) { return CodedOutputStream.ComputeLengthSize(value.Length) + value.Length; }

		/// <summary>The length prefix and the message's own CalculateSize.</summary>
		public static int GetMessageSize(IProtoMessage message, object sizeCacheId)
		{
			int size = message.CalculateSize(sizeCacheId);
			return CodedOutputStream.ComputeLengthSize(size) + size;
		}

		/// <summary>The size of a message that can write itself but has no size code of its own.</summary>
		public static int Measure(IProtoMessage message, object sizeCacheId)
		{
			var stream = new MemoryStream();
			var output = new CodedOutputStream(stream);
			message.WriteTo(new ProtoWriter(output), sizeCacheId);
			output.Flush();
			return (int)stream.Length;
		}
	}

	public abstract class identifier1079 : ProtoSize { }
	public abstract class ProtocolSize : ProtoSize { }
	public abstract class FieldSizeCalculator : ProtoSize { }
	public abstract class proto : ProtoSize { }
	public abstract class WireSize : ProtoSize { }
	public abstract class ProtocolBuffersSizeCalculator : ProtoSize { }

	/// <summary>A field arrived with another wire type than its declaration's.</summary>
	public class WrongWireTypeException : Exception
	{
		public WrongWireTypeException(int fieldNumber, string fieldName) : base("Field " + fieldNumber + " (" + fieldName + ") has the wrong wire type") { }
	}

	public static class identifier1073 { public class identifier1074 : WrongWireTypeException { public identifier1074(int f, string n) : base(f, n) { } } }
	public static class WireFormat { public class WireTypeException : WrongWireTypeException { public WireTypeException(int f, string n) : base(f, n) { } } }
	public static class ProtocolException { public class InvalidWireTypeException : WrongWireTypeException { public InvalidWireTypeException(int f, string n) : base(f, n) { } } }
	public static class ProtocolErrors
	{
		public class UnexpectedWireTypeException : WrongWireTypeException { public UnexpectedWireTypeException(int f, string n) : base(f, n) { } }
		public class MalformedFieldException : WrongWireTypeException { public MalformedFieldException(int f, string n) : base(f, n) { } }
	}
	public static class Deserializer { public class InvalidWireTypeForFieldException : WrongWireTypeException { public InvalidWireTypeForFieldException(int f, string n) : base(f, n) { } } }
	public static class ProtocolBufferErrors { public class InvalidProtocolBufferException : WrongWireTypeException { public InvalidProtocolBufferException(int f, string n) : base(f, n) { } } }
	public static class ProtocolBuffersErrors { public class InvalidPacketException : WrongWireTypeException { public InvalidPacketException(int f, string n) : base(f, n) { } } }
	public static class MessageErrors { public class WireTypeException : WrongWireTypeException { public WireTypeException(int f, string n) : base(f, n) { } } }

	/// <summary>Whole messages to and from bytes.</summary>
	public class ProtoSerializer
	{
		public static byte[] Serialize(IProtoMessage message)
		{
			var sizeCacheId = new object();
			var data = new byte[message.CalculateSize(sizeCacheId)];
			var output = new CodedOutputStream(data);
			message.WriteTo(new ProtoWriter(output), sizeCacheId);
			output.CheckNoSpaceLeft();
			return data;
		}

		/// <summary>Fills the message from the rest of the stream.</summary>
		public static T Deserialize<T>(T message, Stream stream) where T : IProtoMessage
		{
			message.ReadFrom(new ProtoReader(new CodedInputStream(stream, true)));
			return message;
		}

		public static T Deserialize<T>(Stream stream) where T : IProtoMessage, new()
		{
			return Deserialize(new T(), stream);
		}

		/// <summary>Reads the current message into the given instance and returns it.</summary>
		public static T ReadInto<T>(T message, IProtoReader reader) where T : IProtoMessage
		{
			message.ReadFrom(reader);
			return message;
		}

		/// <summary>Copies each message into T, a class of the same wire layout, through its encoding.</summary>
		public static List<T> RecastAll<T>(IEnumerable<IProtoMessage> messages) where T : IProtoMessage, new()
		{
			return messages?.Select(m => m == null ? default(T) : Deserialize<T>(new MemoryStream(Serialize(m)))).ToList();
		}
	}

	public class identifier1081 : ProtoSerializer { }
}

namespace PlayerIOClient.Internal.ProtocolBuffer
{
	public interface Writer : IProtoWriter { }
	public interface Reader : IProtoReader { }
	public interface IBuilder : IProtoMessage<Writer, Reader> { }
	public enum FieldType { Varint = 0, Fixed64 = 1, LengthDelimited = 2, Fixed32 = 5 }
	public abstract class SizeCalculator : ProtoSize { }
	public static class Errors { public class WrongFieldTypeException : WrongWireTypeException { public WrongFieldTypeException(int f, string n) : base(f, n) { } } }
}

public interface MessageWriter : PlayerIOClient.Internal.IProtoWriter { }
public interface MessageReader : PlayerIOClient.Internal.IProtoReader { }
public interface IMessage : PlayerIOClient.Internal.IProtoMessage<MessageWriter, MessageReader> { }
public enum WireType { Varint = 0, Fixed64 = 1, LengthDelimited = 2, Fixed32 = 5 }
public abstract class MessageSize : PlayerIOClient.Internal.ProtoSize { }
