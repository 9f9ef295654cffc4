// Stands in for the backend's web API: POST /api/{method id}, framed as the library frames it, each
// method read and answered with the library's own message classes from the server's state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PlayerIOClient;
using PlayerIOClient.Internal;
using PlayerIOClient.Internal.Http;
using Multiplayer = PlayerIOClient.Internal.Multiplayer;

namespace Server
{
	/// <summary>One request's caller: the user of its token, and the token a login hands out.</summary>
	internal class Request
	{
		public string Token;
		public User User;
		public string NewToken;

		public User Me
		{
			get
			{
				if (User == null)
					throw new PlayerIOError(ErrorCode.NotLoggedIn, "The request carries no valid player token");
				return User;
			}
		}
	}

	internal class WebApi
	{
		private readonly StandInServer server;
		private readonly HttpListener listener = new HttpListener();
		private readonly Dictionary<int, Func<Request, Stream, IProtoMessage>> methods = new Dictionary<int, Func<Request, Stream, IProtoMessage>>();

		public WebApi(StandInServer server, int port)
		{
			this.server = server;
			Port = port != 0 ? port : freePort();
			listener.Prefixes.Add("http://127.0.0.1:" + Port + "/api/");
			listener.Prefixes.Add("http://127.0.0.1:" + Port + "/www/");
			listener.Prefixes.Add("http://127.0.0.1:" + Port + "/steam/");
			listener.Start();
			register();
			new Thread(listen) { IsBackground = true }.Start();
		}

		public int Port { get; private set; }

		public void Stop() { listener.Close(); }

		private static int freePort()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			var port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		private void listen()
		{
			try
			{
				while (true)
				{
					var context = listener.GetContext();
					// A request still being answered when the server stops finds its response closed.
					ThreadPool.QueueUserWorkItem(_ => {
						try { serve(context); }
						catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException) { }
					});
				}
			}
			catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException)
			{
			}
		}

		private void serve(HttpListenerContext context)
		{
			if (!context.Request.Url.AbsolutePath.StartsWith("/api/"))
			{
				server.Page(context);
				return;
			}
			var body = new MemoryStream();
			context.Request.InputStream.CopyTo(body);
			if (body.Length == 1 && body.GetBuffer()[0] == 0)
				body.SetLength(0);
			body.Position = 0;
			byte[] reply;
			try
			{
				Func<Request, Stream, IProtoMessage> method;
				if (!methods.TryGetValue(int.Parse(context.Request.Url.Segments.Last()), out method))
					throw new PlayerIOError(ErrorCode.GeneralError, "Unknown method " + context.Request.Url.AbsolutePath);
				var request = new Request { Token = context.Request.Headers["playertoken"] };
				IProtoMessage output;
				lock (server)
				{
					server.Tokens.TryGetValue(request.Token ?? "", out request.User);
					output = method(request, body);
				}
				reply = WebFraming.Reply(request.NewToken, false, output);
			}
			catch (Exception e)
			{
				var error = e as PlayerIOError ?? new PlayerIOError(ErrorCode.GeneralError, e.Message);
				var registration = error as PlayerIORegistrationError;
				reply = WebFraming.Reply(null, true, registration == null ? error : new identifier115.identifier624 { identifier625 = (int)error.ErrorCode, identifier626 = error.Message, identifier627 = registration.UsernameError, identifier628 = registration.PasswordError, identifier629 = registration.EmailError, identifier630 = registration.CaptchaError });
			}
			context.Response.OutputStream.Write(reply, 0, reply.Length);
			context.Response.Close();
		}

		private void on<A, O>(int method, Func<Request, A, O> answer) where A : IProtoMessage, new() where O : IProtoMessage
		{
			methods[method] = (request, body) => answer(request, ProtoSerializer.Deserialize<A>(body));
		}

		private void register()
		{
			on<AuthenticateArgs, identifier115.identifier152>(13, authenticate);
			on<SimpleConnectInput, identifier115.identifier597>(400, simpleConnect);
			on<SimpleRegisterInput, identifier115.identifier617>(403, simpleRegister);

			on<CreateJoinRoomArgs, identifier115.identifier198>(27, createJoinRoom);
			on<JoinRoomArgs, identifier115.identifier184>(24, joinRoom);
			on<ListRoomsArgs, ListRoomsOutput>(30, listRooms);
			on<WriteErrorArgs, Multiplayer.RemoteErrorReplyMessage>(50, (request, args) => {
				server.ErrorLog.Add(args.error);
				return new Multiplayer.RemoteErrorReplyMessage();
			});

			on<LoadIndexRangeArgs, LoadIndexRangeOutput>(97, loadIndexRange);
			on<PayVaultRefreshArgs, PayVaultRefreshOutput>(163, (request, args) => new PayVaultRefreshOutput { output = vault<identifier115.identifier346>(request.Me) });
			on<PayVaultBuyArgs, PayVaultBuyOutput>(175, buy);
			on<PayVaultPaymentInfoArgs, PayVaultPaymentInfoOutput>(181, (request, args) => {
				var state = Converter.Convert(args.purchaseArguments) ?? new Dictionary<string, string>();
				state["provider"] = args.provider;
				state["user"] = request.Me.Id;
				state["items"] = string.Join(",", (args.items ?? new List<AdminCalls.CreateVaultItemData>()).Select(i => i.ItemKey));
				return new PayVaultPaymentInfoOutput { userPaymentState = Converter.Convert(state) };
			});

			on<ServiceChannel.EndpointsRefreshArgs, ServiceChannel.EndpointsRefreshOutput>(213, (request, args) => endpoints<ServiceChannel.EndpointsRefreshOutput>(request.Me, null));
			on<ServiceChannel.EndpointsUpdateArgs, ServiceChannel.EndpointsUpdateOutput>(216, (request, args) => endpoints<ServiceChannel.EndpointsUpdateOutput>(request.Me, list => {
				foreach (var endpoint in args.Endpoints ?? new List<ServiceChannel.Endpoint>())
				{
					list.RemoveAll(e => e.Type == endpoint.Type && e.Identifier == endpoint.Identifier);
					list.Add(endpoint);
				}
			}));
			on<ServiceChannel.NotificationsArgs, ClientDataEnum.NotificationsAdd_Out>(219, (request, args) => {
				_ = request.Me;
				server.SentNotifications.AddRange(args.Notifications ?? new List<ServiceChannel.Notification>());
				return new ClientDataEnum.NotificationsAdd_Out();
			});
			on<ClientDataEnum.NotificationsGet, ClientDataEnum.NotificationsGet_Out>(222, (request, args) => endpoints<ClientDataEnum.NotificationsGet_Out>(request.Me, list => {
				foreach (var endpoint in list.Where(e => named(args.Endpoints, e)))
					endpoint.Enabled = args.Enabled;
			}));
			on<ClientDataEnum.NotificationsRemove, ClientDataEnum.NotificationsRemove_Out>(225, (request, args) => endpoints<ClientDataEnum.NotificationsRemove_Out>(request.Me, list => list.RemoveAll(e => named(args.Endpoints, e))));

			on<PlayerIOClientChannel.GetAchievementProgressRequest, PlayerIOClientChannel.GetAchievementProgressOutput>(301, (request, args) => new PlayerIOClientChannel.GetAchievementProgressOutput { State = state(request.Me) });
			on<PlayerIOClientChannel.SegmentsRequest, PlayerIOClientChannel.SegmentsOutput>(304, (request, args) => {
				request.Me.Segments.Clear();
				return new PlayerIOClientChannel.SegmentsOutput { State = state(segments(request.Me, args.Segments)) };
			});
			on<EventCalls.InsightInvitedByTrack, EventCalls.InsightInvitedByTrackRes>(307, (request, args) => {
				request.Me.InvitedBy = args.InvitingUserId;
				count("invitedby:" + args.InvitationChannel, 1);
				return new EventCalls.InsightInvitedByTrackRes();
			});
			on<EventCalls.InsightEventsTrack, EventCalls.InsightEventsTrackRes>(311, (request, args) => {
				_ = request.Me;
				foreach (var e in args.Events ?? new List<EventCalls.InsightEvent>())
					count(e.EventType, e.Value);
				return new EventCalls.InsightEventsTrackRes();
			});
			on<EventCalls.InsightPaymentTrack, EventCalls.InsightPaymentTrackRes>(314, (request, args) => {
				_ = request.Me;
				count("payment:" + args.Currency, args.Amount);
				return new EventCalls.InsightPaymentTrackRes();
			});

			on<EventCalls.OneScoreLoad, EventCalls.OneScoreLoadRes>(351, (request, args) => new EventCalls.OneScoreLoadRes {
				OneScores = (args.UserIds ?? new List<string>()).Where(id => server.Users.ContainsKey(id) && server.Users[id].Score.HasValue).Select(id => score<EventCalls.OneScoreValue>(server.Users[id])).ToList()
			});
			on<identifier115.identifier576, identifier115.identifier578>(354, (request, args) => {
				request.Me.Score = args.identifier577;
				return new identifier115.identifier578 { identifier579 = score<EventCalls.OneScoreValue>(request.Me) };
			});
			on<identifier115.identifier581, identifier115.identifier583>(357, (request, args) => {
				request.Me.Score = (request.Me.Score ?? 0) + args.identifier582;
				return new identifier115.identifier583 { identifier584 = score<identifier115.identifier570>(request.Me) };
			});
			on<identifier115.identifier586, identifier115.identifier587>(360, (request, args) => new identifier115.identifier587 { identifier588 = score<identifier115.identifier570>(request.Me) });

			on<Channel.LoadSocialArgs, Channel.LoadSocialOutput>(601, (request, args) => {
				// The social network's relations, the same for every user: STANDIN_RELATIONS, friends id:name and blocked
				// users id, separated by ';'.
				var relations = (Environment.GetEnvironmentVariable("STANDIN_RELATIONS") ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries).Select(r => r.Split(':', 2)).ToList();
				return new Channel.LoadSocialOutput {
					MyProfile = new Channel.SocialProfile { UserId = request.Me.Id, DisplayName = request.Me.Name, UserToken = request.Token },
					Friends = relations.Where(r => r.Length > 1).Select(r => new Channel.SocialProfile { UserId = r[0], DisplayName = r[1] }).ToList(),
					Blocked = relations.Where(r => r.Length == 1).Select(r => r[0]).ToList()
				};
			});
		}

		/// <summary>Keeps the segments given (key:value, or a key alone) as the user's, as SetSegments (after clearing them)
		/// and each login that carries some do.</summary>
		private static User segments(User user, List<string> given)
		{
			foreach (var segment in given ?? new List<string>())
			{
				var parts = segment.Split(':', 2);
				user.Segments[parts[0]] = parts.Length > 1 ? parts[1] : "";
			}
			return user;
		}

		/// <summary>Logs the user in: a new token, handed out in the reply's header; a user the setting names is a moderator.</summary>
		private string login(Request request, User user)
		{
			user.Mod |= server.Moderators.Contains(user.Id);
			request.NewToken = Guid.NewGuid().ToString("N");
			server.Tokens[request.NewToken] = user;
			return request.NewToken;
		}

		/// <summary>The ticket is the hex of the Steam user id's 8 bytes, little-endian.</summary>
		private identifier115.identifier152 authenticate(Request request, AuthenticateArgs args)
		{
			string ticket;
			var arguments = Converter.Convert(args.authenticationArguments) ?? new Dictionary<string, string>();
			if (!arguments.TryGetValue("steamSessionTicket", out ticket) || ticket.Length != 16 || !ticket.All(Uri.IsHexDigit))
				throw new PlayerIOError(ErrorCode.InvalidAuth, "Invalid Steam session ticket");
			// The ticket read here is only the eight bytes of the Steam user id, and no call
			// checks it with Steam. A real Steam session ticket is a longer blob that a service
			// has to confirm with Steam before it trusts the user.
			var steamId = BitConverter.ToUInt64(Convert.FromHexString(ticket), 0);
			if (steamId == 1)
				throw new PlayerIOError(ErrorCode.InvalidAuth, "The Steam user 1 may not log in");
			var id = "steam" + steamId;
			User user;
			if (!server.Users.TryGetValue(id, out user))
				server.Users[id] = user = new User { Id = id, Name = id };
			return new identifier115.identifier152 { identifier153 = login(request, user), identifier154 = user.Id, identifier157 = state(segments(user, args.playerInsightSegments)) };
		}

		private identifier115.identifier597 simpleConnect(Request request, SimpleConnectInput args)
		{
			var user = server.UserNamed(args.UsernameOrEmail);
			if (user == null)
				throw new PlayerIOError(ErrorCode.UnknownUser, "The user '" + args.UsernameOrEmail + "' does not exist");
			if (user.Password != args.Password)
				throw new PlayerIOError(ErrorCode.InvalidPassword, "Invalid password for the user '" + args.UsernameOrEmail + "'");
			return new identifier115.identifier597 { identifier598 = login(request, user), identifier599 = user.Id, identifier603 = state(segments(user, args.PlayerInsightSegments)) };
		}

		/// <summary>A username and a password are required, and the username must be free.</summary>
		private identifier115.identifier617 simpleRegister(Request request, SimpleRegisterInput args)
		{
			var usernameError = string.IsNullOrEmpty(args.Username) ? "A username is required" : server.UserNamed(args.Username) != null ? "The username '" + args.Username + "' is already taken" : null;
			var passwordError = string.IsNullOrEmpty(args.Password) ? "A password is required" : null;
			if (usernameError != null || passwordError != null)
				throw new PlayerIORegistrationError(ErrorCode.InvalidRegistrationData, usernameError ?? passwordError, usernameError, passwordError, null, null);
			var user = new User { Id = "simple" + args.Username, Name = args.Username, Password = args.Password, Email = args.Email };
			server.Users[user.Id] = user;
			return new identifier115.identifier617 { identifier618 = login(request, user), identifier619 = user.Id, identifier623 = state(segments(user, args.PlayerInsightSegments)) };
		}

		/// <summary>The user's insight state: players logged in, and the user's segments.</summary>
		private identifier115.identifier137 state(User user)
		{
			return new identifier115.identifier137 { identifier138 = server.Tokens.Values.Distinct().Count(), identifier139 = Converter.Convert(user.Segments) };
		}

		private void count(string counter, int amount)
		{
			int total;
			server.InsightCounters.TryGetValue(counter, out total);
			server.InsightCounters[counter] = total + amount;
		}

		/// <summary>The user's score, its percentile among scored users and its rank from the top.</summary>
		private T score<T>(User user) where T : EventCalls.OneScoreValue, new()
		{
			var scored = server.Users.Values.Where(u => u.Score.HasValue).ToList();
			var value = user.Score ?? 0;
			return new T { UserId = user.Id, Score = value, Percentile = scored.Count == 0 ? 0 : 100f * scored.Count(u => u.Score < value) / scored.Count, TopRank = 1 + scored.Count(u => u.Score > value) };
		}

		/// <summary>Applies the change, if any, to the user's notification endpoints under a new
		/// version, then answers with them in the reply type given (all share one layout).</summary>
		private O endpoints<O>(User user, Action<List<ServiceChannel.Endpoint>> change) where O : IProtoMessage, new()
		{
			if (change != null)
			{
				change(user.Endpoints);
				user.EndpointsVersion++;
			}
			var current = new ServiceChannel.EndpointsRefreshOutput { Version = user.EndpointsVersion.ToString(), Endpoints = user.Endpoints };
			return ProtoSerializer.Deserialize<O>(new MemoryStream(ProtoSerializer.Serialize(current)));
		}

		private static bool named(List<ClientDataEnum.NotificationsEndpointId> ids, ServiceChannel.Endpoint endpoint)
		{
			return (ids ?? new List<ClientDataEnum.NotificationsEndpointId>()).Exists(i => i.Type == endpoint.Type && i.Identifier == endpoint.Identifier);
		}

		private identifier115.identifier198 createJoinRoom(Request request, CreateJoinRoomArgs args)
		{
			if (!RoomHandler.Types.ContainsKey(args.roomType ?? ""))
				throw new PlayerIOError(ErrorCode.UnknownRoomType, "The game doesn't have server type with the name '" + args.roomType + "'");
			var roomId = string.IsNullOrEmpty(args.roomId) ? Guid.NewGuid().ToString("N").Substring(0, 12) : args.roomId;
			var key = reserve(request.Me, roomId, args.roomType, args.visible, Converter.Convert(args.roomData), Converter.Convert(args.joinData));
			return new identifier115.identifier198 { identifier199 = roomId, identifier200 = key, identifier201 = roomServers() };
		}

		private identifier115.identifier184 joinRoom(Request request, JoinRoomArgs args)
		{
			RoomHandler room;
			if (!server.Rooms.TryGetValue(args.roomId ?? "", out room))
				throw new PlayerIOError(ErrorCode.UnknownRoom, "There is no room with the id '" + args.roomId + "'");
			return new identifier115.identifier184 { identifier185 = reserve(request.Me, room.Id, room.Type, room.Visible, room.RoomData, Converter.Convert(args.joinData)), identifier186 = roomServers() };
		}

		private string reserve(User user, string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData)
		{
			var key = Guid.NewGuid().ToString("N");
			server.JoinKeys[key] = new Reservation { RoomId = roomId, RoomType = roomType, UserId = user.Id, Visible = visible, RoomData = roomData, JoinData = joinData };
			return key;
		}

		private List<identifier115.identifier187> roomServers()
		{
			// Every room is sent to the one room server this process runs on the loopback address,
			// unlike the live service, which gives out the addresses of its own game servers.
			return new List<identifier115.identifier187> { new identifier115.identifier187 { identifier188 = "127.0.0.1", identifier189 = server.RoomPort } };
		}

		/// <summary>Visible rooms of the type whose room data holds every search criterion.</summary>
		private ListRoomsOutput listRooms(Request request, ListRoomsArgs args)
		{
			var criteria = Converter.Convert(args.searchCriteria) ?? new Dictionary<string, string>();
			var rooms = server.Rooms.Values.Where(r => r.Type == args.roomType && r.Visible && criteria.All(c => r.RoomData.TryGetValue(c.Key, out var value) && value == c.Value)).Skip(args.resultOffset);
			return new ListRoomsOutput {
				rooms = (args.resultLimit > 0 ? rooms.Take(args.resultLimit) : rooms).Select(r => new Multiplayer.RoomInfo { Id = r.Id, RoomType = r.Type, OnlineUsers = r.Players.Count, RoomData = Converter.Convert(r.RoomData) }).ToList()
			};
		}

		/// <summary>The shop catalogue from start to stop price (either open when not given).</summary>
		private LoadIndexRangeOutput loadIndexRange(Request request, LoadIndexRangeArgs args)
		{
			if (args.table != "PayVaultItems" || args.index != "ByPrice")
				throw new PlayerIOError(ErrorCode.GeneralError, "There is no index " + args.index + " on the table " + args.table);
			var start = bound(args.startIndexValue);
			var stop = bound(args.stopIndexValue);
			var objects = server.Catalogue.Where(o => price(o) >= (start ?? int.MinValue) && price(o) <= (stop ?? int.MaxValue));
			return new LoadIndexRangeOutput { objects = (args.limit > 0 ? objects.Take(args.limit) : objects).ToList() };
		}

		private static int? bound(List<identifier115.identifier247> values)
		{
			return values == null || values.Count == 0 ? (int?)null : (int)Converter.FromValue(values[0]);
		}

		private static int price(identifier115.identifier265 item)
		{
			return (int)Converter.FromValue(item.identifier268.First(p => p.identifier245 == "PriceCoins").identifier246);
		}

		/// <summary>Takes the items' price from the vault's coins, refusing when they are short.</summary>
		private PayVaultBuyOutput buy(Request request, PayVaultBuyArgs args)
		{
			var user = request.Me;
			var items = args.items ?? new List<AdminCalls.CreateVaultItemData>();
			var cost = items.Sum(i => {
				var item = server.Catalogue.FirstOrDefault(o => o.identifier266 == i.ItemKey);
				if (item == null)
					throw new PlayerIOError(ErrorCode.UnknownItem, "The shop has no item '" + i.ItemKey + "'");
				return price(item);
			});
			if (cost > user.Coins)
				throw new PlayerIOError(ErrorCode.NotEnoughCoins, "The items cost " + cost + " coins and the vault holds " + user.Coins);
			user.Coins -= cost;
			if (args.storeItems)
				user.Items.AddRange(items.Select(i => new identifier115.identifier350 { identifier351 = Guid.NewGuid().ToString("N"), identifier352 = i.ItemKey, identifier353 = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() }));
			return new PayVaultBuyOutput { VaultContents = vault<AdminCalls.VaultContents>(user) };
		}

		private static T vault<T>(User user) where T : identifier115.identifier346, new()
		{
			return new T { identifier347 = user.Coins + "/" + user.Items.Count, identifier348 = user.Coins, identifier349 = user.Items.ToList() };
		}
	}
}
