// The web API channel under its many names: the Call each piece's callers use, forwarding to the one
// transport (WebTransport.cs), and the members of Channel and RemoteServices the pieces expect.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace PlayerIOClient.Internal
{
	/// <summary>A call of the web API: args under a method id, the decoded reply or an error E.</summary>
	public abstract class ProtoChannel
	{
		internal Http.WebTransport Transport;

		public virtual O Call<A, O, E>(int method, A args) where A : IProtoMessage, new() where O : IProtoMessage, new() where E : Exception { return Transport.Call<A, O, E>(method, args); }
		public virtual void Call<A, O, E>(int method, A args, Callback<O> success, Callback<E> error) where A : IProtoMessage, new() where O : IProtoMessage, new() where E : Exception { Transport.Call(method, args, success, error); }
	}

	public abstract partial class identifier115 : ProtoChannel { }
	public abstract partial class AdminCalls : ProtoChannel { }
	public abstract partial class ApiClientBase : ProtoChannel { }
	public abstract partial class ClientDataEnum : ProtoChannel { }
	public abstract partial class EventCalls : ProtoChannel { }
	public abstract partial class Multiplayer : ProtoChannel { }
	public abstract partial class PlayerIOChannel : ProtoChannel { }
	public abstract partial class PlayerIOClientChannel : ProtoChannel { }
	public abstract partial class ServiceChannel : ProtoChannel { }

	/// <summary>Its calls are confined to the Message family by its Unity transport.</summary>
	public abstract partial class Channel
	{
		protected string endpointUrl;
		internal Http.WebTransport Transport;

		public virtual O Call<A, O, E>(int method, A args) where A : Message, new() where O : Message, new() where E : Exception { return Transport.Call<A, O, E>(method, args); }
		public virtual void Call<A, O, E>(int method, A args, Callback<O> success, Callback<E> error) where A : Message, new() where O : Message, new() where E : Exception { Transport.Call(method, args, success, error); }

		/// <summary>The token sent with every request; replies may replace it.</summary>
		public virtual string playerToken { get { return Transport.Token; } set { Transport.Token = value; } }

		public string Token { get { return playerToken; } }

		/// <summary>Runs coroutines off the caller's thread: each step in turn, waiting out a
		/// yielded WWW until it is done.</summary>
		public static class Processor
		{
			public static void Enqueue(IEnumerator routine)
			{
				Task.Run(() => {
					try
					{
						while (routine.MoveNext())
						{
							var request = routine.Current as WWW;
							if (request != null)
								SpinWait.SpinUntil(() => request.isDone);
						}
					}
					catch (Exception e)
					{
						UnityEngine.Debug.LogError(e);
					}
				});
			}
		}
	}

	public abstract partial class RemoteServices
	{
		protected string endpointUrl;
		protected readonly Dictionary<string, string> headers = new Dictionary<string, string>();

		protected WWW getRequest<A>(int method, A args) where A : IProtoMessage
		{
			return new WWW(endpointUrl + "/" + method, Http.WebFraming.RequestBody(args), headers);
		}

		/// <summary>Reads the reply header; true for a success reply.</summary>
		protected bool readHeader(Stream stream)
		{
			string token;
			var isError = Http.WebFraming.ReadReplyHeader(stream, out token);
			if (token != null)
				headers["playertoken"] = token;
			return !isError;
		}

		protected static E GetError<E>(Stream stream) where E : Exception { return identifier115.GetError<E>(stream); }

		protected class Serializer : ProtoSerializer { }
	}
}

namespace PlayerIOClient.Internal.Http
{
	/// <summary>
	/// How the web API frames a call. Request: the protobuf args, or a single 0 byte when they
	/// encode to nothing. Reply: a byte, 1 when a new player token follows as a big-endian u16
	/// length and UTF-8 text; then a status byte, 1 for an error body; then the protobuf body.
	/// </summary>
	public static class WebFraming
	{
		public static byte[] RequestBody(IProtoMessage args)
		{
			var data = ProtoSerializer.Serialize(args);
			return data.Length > 0 ? data : new byte[] { 0 };
		}

		/// <summary>A whole reply: the token when one is handed out, the status, the body.</summary>
		public static byte[] Reply(string token, bool isError, IProtoMessage body)
		{
			var reply = new MemoryStream();
			reply.WriteByte((byte)(token != null ? 1 : 0));
			if (token != null)
			{
				var data = Encoding.UTF8.GetBytes(token);
				reply.WriteByte((byte)(data.Length >> 8));
				reply.WriteByte((byte)data.Length);
				reply.Write(data, 0, data.Length);
			}
			reply.WriteByte((byte)(isError ? 1 : 0));
			var bytes = ProtoSerializer.Serialize(body);
			reply.Write(bytes, 0, bytes.Length);
			return reply.ToArray();
		}

		/// <summary>Reads the header off the reply; true when the body is an error. token is the
		/// new player token, or null when the reply carries none.</summary>
		public static bool ReadReplyHeader(Stream reply, out string token)
		{
			token = null;
			if (reply.ReadByte() == 1)
			{
				var data = new byte[(reply.ReadByte() << 8) | reply.ReadByte()];
				reply.ReadExactly(data, 0, data.Length);
				token = Encoding.UTF8.GetString(data);
			}
			return reply.ReadByte() == 1;
		}
	}
}
