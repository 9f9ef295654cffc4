// Stand-in for UnityEngine.WWW (the Unity engine's legacy web request): a real HTTP GET or POST
// through HttpClient. A coroutine that yields it waits until isDone. The setting WWW_REDIRECT
// (a base address) sends a request for an address off this machine to that base plus the address's
// last path segment instead; unset, requests go where the game says.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		readonly Task task;
		byte[] data;
		string err;

		public WWW(string url) : this(url, null, null) { }

		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			this.url = url;
			var req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, Redirect(url));
			if (postData != null) req.Content = new ByteArrayContent(postData);
			if (headers != null)
				foreach (var h in headers)
					if (!string.Equals(h.Key, "host", StringComparison.OrdinalIgnoreCase))
						req.Headers.TryAddWithoutValidation(h.Key, h.Value);
			task = Run(req);
		}

		static string Redirect(string url)
		{
			string to = Environment.GetEnvironmentVariable("WWW_REDIRECT");
			var address = new Uri(url);
			return string.IsNullOrEmpty(to) || address.IsLoopback ? url : to.TrimEnd('/') + "/" + address.Segments[address.Segments.Length - 1];
		}

		async Task Run(HttpRequestMessage req)
		{
			try
			{
				using (var res = await http.SendAsync(req).ConfigureAwait(false))
				{
					data = await res.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					if (!res.IsSuccessStatusCode) err = (int)res.StatusCode + " " + res.ReasonPhrase;
				}
			}
			catch (Exception e) { err = e.Message; data = new byte[0]; }
		}

		public string url { get; }
		public bool isDone => task.IsCompleted;
		public byte[] bytes { get { task.Wait(); return data; } }
		public string text { get { task.Wait(); return data == null ? "" : System.Text.Encoding.UTF8.GetString(data); } }
		public string error { get { task.Wait(); return err; } }
		public void Dispose() { }
	}
}
