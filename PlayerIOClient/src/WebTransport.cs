// The concrete web API channel: one HTTP transport that every channel piece forwards its Call to,
// the adapters the library creates over it, and the one way callbacks reach the caller's thread.
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace PlayerIOClient.Internal.Http
{
	/// <summary>
	/// POSTs each call to {base}/{method id} with the player token, and reads the reply through
	/// WebFraming; a token in a reply replaces the one held. The base comes from PLAYERIO_API_URL.
	/// </summary>
	public sealed class WebTransport
	{
		private static readonly HttpClient http = new HttpClient();
		private readonly string baseUrl;

		public WebTransport() : this(Environment.GetEnvironmentVariable("PLAYERIO_API_URL") ?? "http://127.0.0.1:8183/api") { }

		public WebTransport(string baseUrl) { this.baseUrl = baseUrl.TrimEnd('/'); }

		public string Token { get; set; }

		/// <summary>Blocks for the reply; throws E for an error reply, PlayerIOError(NetworkIssue)
		/// when the server can't be reached.</summary>
		public O Call<A, O, E>(int method, A args) where A : IProtoMessage where O : IProtoMessage, new() where E : Exception
		{
			return CallAsync<A, O, E>(method, args).GetAwaiter().GetResult();
		}

		public void Call<A, O, E>(int method, A args, Callback<O> success, Callback<E> error) where A : IProtoMessage where O : IProtoMessage, new() where E : Exception
		{
			Dispatch.Run(() => CallAsync<A, O, E>(method, args), success, error);
		}

		/// <summary>The call, holding no thread while the reply is on its way.</summary>
		private async Task<O> CallAsync<A, O, E>(int method, A args) where A : IProtoMessage where O : IProtoMessage, new() where E : Exception
		{
			var reply = new MemoryStream();
			try
			{
				var request = new HttpRequestMessage(HttpMethod.Post, baseUrl + "/" + method) { Content = new ByteArrayContent(WebFraming.RequestBody(args)) };
				if (Token != null)
					request.Headers.Add("playertoken", Token);
				using (var response = await http.SendAsync(request).ConfigureAwait(false))
					await response.EnsureSuccessStatusCode().Content.CopyToAsync(reply).ConfigureAwait(false);
			}
			catch (Exception e) when (e is HttpRequestException || e is IOException || e is TaskCanceledException)
			{
				throw new PlayerIOError(ErrorCode.NetworkIssue, e.Message);
			}
			reply.Position = 0;
			string token;
			var isError = WebFraming.ReadReplyHeader(reply, out token);
			if (token != null)
				Token = token;
			if (isError)
				throw identifier115.GetError<E>(reply);
			return ProtoSerializer.Deserialize<O>(reply);
		}
	}

	/// <summary>Runs work off the caller's thread and raises its callback through the
	/// SynchronizationContext current at the call (the game's thread under the engine), or on the
	/// worker itself when there is none.</summary>
	public static class Dispatch
	{
		public static void Run<T, E>(Func<T> work, Callback<T> success, Callback<E> error) where E : Exception
		{
			Run(() => Task.FromResult(work()), success, error);
		}

		public static void Run<T, E>(Func<Task<T>> work, Callback<T> success, Callback<E> error) where E : Exception
		{
			var context = SynchronizationContext.Current;
			Task.Run(async () => {
				Action raise;
				try
				{
					var result = await work();
					raise = () => success?.Invoke(result);
				}
				catch (Exception e)
				{
					var failure = AsError<E>(e);
					raise = () => error?.Invoke(failure);
				}
				Post(context, raise);
			});
		}

		public static void Post(SynchronizationContext context, Action action)
		{
			if (context != null)
				context.Post(_ => action(), null);
			else
				action();
		}

		/// <summary>The failure as the error type the caller takes.</summary>
		internal static E AsError<E>(Exception e) where E : Exception
		{
			var error = e as PlayerIOError ?? new PlayerIOError(ErrorCode.GeneralError, e.Message);
			return e as E ?? error as E ?? new PlayerIORegistrationError(error.ErrorCode, error.Message, null, null, null, null) as E;
		}
	}
}

namespace PlayerIOClient.Internal
{
	// The adapters the library creates over the transport.
	internal sealed class WebIdentifier115 : identifier115 { }
	internal sealed class WebChannel : Channel { }

	internal sealed class WebServerEndpoint : ServerEndpoint
	{
		private readonly Http.WebTransport transport;

		public WebServerEndpoint(Http.WebTransport transport) { this.transport = transport; }

		public override string RegionHost { get; set; }
		public override O Call<A, O, E>(int methodId, A args) { return transport.Call<A, O, E>(methodId, args); }
		public override void Call<A, O, E>(int methodId, A args, Callback<O> success, Callback<E> error) { transport.Call(methodId, args, success, error); }
	}
}
