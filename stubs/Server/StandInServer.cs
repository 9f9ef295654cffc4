// Stands in for the game's backend: what it knows, in memory, and the web API and room server that
// answer from it. Every request and room event runs under the lock of this object.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using PlayerIOClient.Internal;

namespace Server
{
	public partial class User
	{
		public string Id, Name, Password, Email, InvitedBy;
		public int? Score;
		public int Coins;
		public int EndpointsVersion;
		public readonly Dictionary<string, string> Segments = new Dictionary<string, string>();
		public readonly List<ServiceChannel.Endpoint> Endpoints = new List<ServiceChannel.Endpoint>();
		public readonly List<identifier115.identifier350> Items = new List<identifier115.identifier350>();
	}

	/// <summary>A join key's promise: who may join which room, with what.</summary>
	public class Reservation
	{
		public string RoomId, RoomType, UserId;
		public bool Visible;
		public Dictionary<string, string> RoomData, JoinData;
	}

	public partial class StandInServer
	{
		public readonly Dictionary<string, User> Users = new Dictionary<string, User>();
		public readonly Dictionary<string, User> Tokens = new Dictionary<string, User>();
		public readonly Dictionary<string, int> InsightCounters = new Dictionary<string, int>();
		public readonly List<ServiceChannel.Notification> SentNotifications = new List<ServiceChannel.Notification>();
		public readonly List<string> ErrorLog = new List<string>();
		public readonly Dictionary<string, RoomHandler> Rooms = new Dictionary<string, RoomHandler>();
		public readonly Dictionary<string, Reservation> JoinKeys = new Dictionary<string, Reservation>();
		/// <summary>The ids of the users who are moderators (STANDIN_MODERATORS, separated by commas).</summary>
		public readonly HashSet<string> Moderators = new HashSet<string>((Environment.GetEnvironmentVariable("STANDIN_MODERATORS") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries));
		public readonly List<identifier115.identifier265> Catalogue = LoadCatalogue(Path.Combine(AppContext.BaseDirectory, "PayVaultItems.json"));

		private WebApi web;
		private RoomServer roomServer;

		public int RoomPort { get { return roomServer.Port; } }

		/// <summary>Starts both servers on 127.0.0.1 (0: any free port); gives the web API's and
		/// the room server's ports.</summary>
		public Tuple<int, int> Start(int apiPort, int roomPort)
		{
			roomServer = new RoomServer(this, roomPort);
			web = new WebApi(this, apiPort);
			return Tuple.Create(web.Port, roomServer.Port);
		}

		public void Stop()
		{
			web.Stop();
			roomServer.Stop();
		}

		/// <summary>Adds coins to a user's vault: what a room awards, or a test's own credit.</summary>
		public void Credit(string userId, int coins)
		{
			lock (this)
				Users[userId].Coins += coins;
		}

		public User UserNamed(string name) { return Users.Values.FirstOrDefault(u => u.Name == name || (u.Email != null && u.Email == name)); }

		/// <summary>The shop catalogue: a JSON array of {key, price, added}, in price order.</summary>
		private static List<identifier115.identifier265> LoadCatalogue(string path)
		{
			return JsonSerializer.Deserialize<List<JsonElement>>(File.ReadAllText(path), new JsonSerializerOptions { ReadCommentHandling = JsonCommentHandling.Skip })
				.OrderBy(e => e.GetProperty("price").GetInt32())
				.Select(e => new identifier115.identifier265 {
					identifier266 = e.GetProperty("key").GetString(),
					identifier268 = new List<identifier115.identifier244> {
						new identifier115.identifier244 { identifier245 = "PriceCoins", identifier246 = Converter.ToValue(e.GetProperty("price").GetInt32()) },
						new identifier115.identifier244 { identifier245 = "Added", identifier246 = Converter.ToValue(e.GetProperty("added").GetDateTime()) }
					}
				}).ToList();
		}
	}
}
