/*
 * Checks the protocol-buffer serializer on its own: a message of every field kind survives a round
 * trip, a body whose wire type disagrees with the field raises the serializer's own
 * InvalidPacketException, and an error body decodes into a PlayerIOError both through
 * identifier115.GetError and by filling an existing instance.
 */
using System.Collections.Generic;
using System.IO;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Xunit;

namespace Tests.Library
{
	public class ProtobufTests
	{
		[Fact]
		public void MessageWithEveryFieldKindRoundTrips()
		{
			// Each value is picked so a lossy codec would show: a negative int, a long above 32
			// bits (1L << 40 is 1099511627776), bytes holding 0 and 255, and a list whose first
			// element nests its own identifier247.
			var value = new identifier115.identifier247
			{
				identifier248 = identifier115.identifier270.Obj,
				identifier249 = "name",
				identifier250 = -7,
				identifier251 = 300,
				identifier252 = 1L << 40,
				identifier253 = true,
				identifier254 = 1.5f,
				identifier255 = -2.25,
				identifier256 = new byte[] { 0, 1, 255 },
				identifier259 = new List<identifier115.identifier244>
				{
					new identifier115.identifier244 { identifier245 = "inner", identifier246 = new identifier115.identifier247 { identifier250 = 42 } },
					new identifier115.identifier244 { identifier245 = "second" }
				}
			};

			var copy = ProtoSerializer.Deserialize<identifier115.identifier247>(new MemoryStream(ProtoSerializer.Serialize(value)));

			Assert.Equal(identifier115.identifier270.Obj, copy.identifier248);
			Assert.Equal("name", copy.identifier249);
			Assert.Equal(-7, copy.identifier250);
			Assert.Equal(300u, copy.identifier251);
			Assert.Equal(1L << 40, copy.identifier252);
			Assert.True(copy.identifier253);
			Assert.Equal(1.5f, copy.identifier254);
			Assert.Equal(-2.25, copy.identifier255);
			Assert.Equal(new byte[] { 0, 1, 255 }, copy.identifier256);
			Assert.Equal(2, copy.identifier259.Count);
			Assert.Equal("inner", copy.identifier259[0].identifier245);
			Assert.Equal(42, copy.identifier259[0].identifier246.identifier250);
			Assert.Equal("second", copy.identifier259[1].identifier245);
		}

		[Fact]
		public void WrongWireTypeFailsWithThePiecesOwnError()
		{
			// Field 1 (RoomType, a string) sent as a varint.
			var body = new MemoryStream(new byte[] { 0x08, 0x01 });

			// 0x08 is the key (1 << 3) | 0, field 1 with wire type 0, and 0x01 its value; a string
			// field needs the length-delimited wire type 2, so decoding must stop with this
			// exception.
			Assert.Throws<ProtocolBuffersErrors.InvalidPacketException>(() => ProtoSerializer.Deserialize<PlayerIOClient.Internal.Multiplayer.ListRoomsMessage>(body));
		}

		[Fact]
		public void ErrorBodyDecodesIntoPlayerIOErrorWithItsCode()
		{
			var body = ProtoSerializer.Serialize(new identifier115.identifier140 { identifier141 = (int)ErrorCode.LoginFailed, identifier142 = "Wrong password" });

			var error = identifier115.GetError<PlayerIOError>(new MemoryStream(body));
			Assert.Equal(ErrorCode.LoginFailed, error.ErrorCode);
			Assert.Equal("Wrong password", error.Message);

			// The Unity channel's path: an empty error filled through its Message interface.
			var filled = ProtoSerializer.Deserialize((PlayerIOClient.Internal.Message)new PlayerIOError(), new MemoryStream(body));
			Assert.Equal(ErrorCode.LoginFailed, ((PlayerIOError)filled).ErrorCode);
		}
	}
}
