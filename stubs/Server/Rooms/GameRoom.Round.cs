// Stands in for the game's "SSLU Game v94" room: its rounds. Launch, then turn by turn a Turn in the
// layout Round.initTurn reads; what players send in a round (TurAng, Move, Fire, UseItem,
// ChangeRangeAIPos, RestartMission); crates; the end (EndRound with the XP and gears it awards).
using System;
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient;

namespace Server
{
	public partial class GameRoom
	{
		/// <summary>A tank in the round: a seat's own (Bot null), an extra of the host's (Bot.Extra), or a computer player's.</summary>
		public class Tank
		{
			public Seat Seat;
			public Bot Bot;
			public string Cuid, Name = "", TotWep = "";
			public int Id, Lvl, Team, Turn, Fuel, FuelCap = 150, Hp, HpCap, Armor, ArmorCap = 50, Pts, Dmg, Kills, Missed, Charge, Target, TotNum, TotDmg, Straight, Assassinations, MiscXp, Hits;
			public double X;
			public float Speed = 1f, Traction = 0.5f;
			public bool Alive = true, AnyWeapon;
			public Shot Shot;
			public DateTime AiAt = DateTime.MaxValue;
			public readonly List<string> Mods = new List<string>();
			public readonly Dictionary<string, int[]> Arsenal = new Dictionary<string, int[]>();
			public readonly Dictionary<string, int> Cooldowns = new Dictionary<string, int>(), WepXp = new Dictionary<string, int>(), ItemXp = new Dictionary<string, int>();
			/// <summary>A mission's items; null: the owner's own (none for a computer player, which needs none).</summary>
			public Dictionary<string, int> Items;
			public bool IsAi { get { return Bot != null && !Bot.Extra; } }
			/// <summary>The user whose weapons and items the tank uses; null for a computer player.</summary>
			public User Owner { get { return IsAi ? null : Seat.User; } }
		}

		public class Shot
		{
			public string Fam;
			public int Index, Power, Angle;
		}

		/// <summary>A prop: its type as Turn names it and its ints in Turn's order; a target also has a scale, a weapon
		/// drop its weapon.</summary>
		public class Prop
		{
			public int Id;
			public string Type;
			public int[] Values;
			public float Scale;
			public Shot Weapon;
		}

		public class Battle
		{
			public readonly List<Tank> Tanks = new List<Tank>();
			public readonly List<Prop> Props = new List<Prop>();
			/// <summary>Each crate's id and x.</summary>
			public readonly List<int[]> Crates = new List<int[]>();
			public short[] Hpa;
			public int Overall, Turn = int.MinValue, Cycles, T1Pts, T2Pts, Ids, Seed = rand.Next(), BallTick;
			public double Wind, BallX = 500, BallY;
			public bool Team1Left, Aiming, Forfeit, Quaked;
			public DateTime Due;
			public Action Next;
		}

		Battle round;
		string farewell;
		DateTime farewellAt;

		private void step()
		{
			var now = DateTime.UtcNow;
			if (farewell != null && now >= farewellAt)
			{
				foreach (var s in seats.ToList())
					kick(s.Conn, farewell);
				farewell = null;
			}
			if (round == null)
				return;
			foreach (var t in round.Tanks.Where(t => t.IsAi && t.Alive && t.Shot == null && now >= t.AiAt).ToList())
				aiTurn(t);
			if (round != null && now >= round.Due)
				round.Next();
		}

		private int turnLimit()
		{
			var mode = options.mode.key;
			return mode == GM_Marksman._key ? 5 : mode == GM_Points._key || mode == GM_Shoccer._key ? options.turns : -1;
		}

		private double ground(double x) { return Map.mapY(x, round.Hpa); }

		/// <summary>Builds the round's tanks, terrain and props and sends Launch; the first Turn follows a second
		/// later, once the clients have loaded the Game scene (a Turn that comes before is ignored).</summary>
		private void launch()
		{
			var b = round = new Battle { Team1Left = rand.Next(2) == 0 };
			var field = map();
			b.Hpa = (short[])(mission?.map ?? field.hpa).Clone();
			if (mission == null && field.random)
			{
				double f1 = rand.NextDouble() * 0.1, f2 = rand.NextDouble() * 0.05, p = rand.NextDouble() * 6;
				for (int i = 0; i < b.Hpa.Length; i++)
					b.Hpa[i] = (short)(220 + 90 * Math.Sin(i * f1 + p) + 60 * Math.Sin(i * f2));
			}
			var mode = options.mode;
			var hp = mode.useHP || mode.useCharge ? options.hp : 100;
			var head = seats.First(s => s.Cuid == host);
			var bots = mission?.aiTanks?.Select(d => new Bot { Cuid = "ai" + ++botsMade, Name = d.name, Lvl = Math.Max(1, d.level), Team = d.ally ? 1 : 2, Def = d }) ?? ais;
			foreach (var pair in seats.Select(s => new { s, bot = (Bot)null }).Concat(extras.Select(e => new { s = head, bot = e })).Concat(bots.Select(a => new { s = (Seat)null, bot = a })))
				b.Tanks.Add(new Tank { Id = b.Tanks.Count + 1, Seat = pair.s, Bot = pair.bot, Cuid = pair.bot?.Cuid ?? pair.s.Cuid, Name = pair.bot?.Name ?? "",
					Lvl = pair.bot?.Lvl ?? pair.s.User.Level, Team = pair.bot?.Team ?? pair.s.Team, Hp = pair.bot?.Def?.hp ?? hp, HpCap = pair.bot?.Def?.hp ?? hp,
					Charge = hp / 2, AnyWeapon = pair.bot != null && !pair.bot.Extra || type == GameType.RANGE || mission != null && mission.weps == null });
			var tanks = b.Tanks;
			if (mission != null || type == GameType.RANGE)
			{
				tanks[0].Team = 1;
				tanks[0].X = mission?.heroX ?? 200;
				tanks[0].FuelCap = mission?.fuelCap ?? tanks[0].FuelCap;
				tanks[0].Hp = tanks[0].HpCap = mission?.heroHP ?? hp;
				foreach (var t in tanks.Skip(1))
					t.X = t.Bot.Def?.x ?? 700;
			}
			else
			{
				if (mode.key == GM_Juggernaut._key)
				{
					var jug = tanks[rand.Next(tanks.Count)];
					tanks.ForEach(t => t.Team = t == jug ? 1 : 2);
					jug.Mods.Add("jug");
					jug.Hp = jug.HpCap = hp * 3;
				}
				foreach (var t in tanks)
					t.Team = !options.team ? 0 : t.Team != 0 ? t.Team : tanks.Count(o => o.Team == 1) <= tanks.Count(o => o.Team == 2) ? 1 : 2;
				for (int i = 0; i < tanks.Count; i++)
				{
					var t = tanks[i];
					var n = options.team ? tanks.Where(o => o.Team == t.Team).ToList().IndexOf(t) : i / 2;
					var spots = options.team ? field.teamTanks : field.ffaTanks;
					var x = spots[n % spots.Length] + 25 * (n / spots.Length);
					t.X = (options.team ? t.Team == 1 == b.Team1Left : i % 2 == 0) ? x : 1000 - x;
					t.Target = tanks[(i + 1) % tanks.Count].Id;
				}
			}
			var shot = mission?.shotType ?? (type == GameType.RANGE || extras.Count > 0 ? 1 : options.shot);
			var order = tanks.OrderBy(t => tanks.Where(o => o.Team == t.Team).ToList().IndexOf(t)).ThenBy(t => t.Team).ToList();
			foreach (var t in tanks)
			{
				t.Turn = type == GameType.RANGE && t.IsAi ? -1 : shot == 3 ? 0 : shot == 2 ? t.Team : order.IndexOf(t);
				if (mission?.weps != null && !t.IsAi)
					foreach (var w in mission.weps)
						t.Arsenal[w.fam] = new[] { w.num, 0, 0, 0 };
				else if (!t.AnyWeapon)
					deal(t, 12);
			}
			if (mission != null)
			{
				tanks[0].Items = (mission.items ?? new ItemPair[0]).ToDictionary(i => i.item, i => i.num);
				var items = Message.Create("MissionItemUpdate", tanks[0].Items.Count);
				foreach (var i in tanks[0].Items)
					items.Add(i.Key, i.Value);
				items.Add(0);
				seats[0].Conn.Send(items);
				var props = (mission.targets ?? new TargetDef[0]).Select(d => new Prop { Type = "target", Values = new[] { d.x, d.y }, Scale = d.scale })
					.Concat((mission.props ?? new MPropDef[0]).Select(d => new Prop { Type = d.key, Values = d.key == "bumper" ? new[] { d.x, d.y, d.len, d.rot } : d.key == "portal" ? new[] { d.x, d.y, d.x2, d.y2, d.rad } : new[] { d.x, d.y, d.rad } }));
				foreach (var p in props)
				{
					p.Id = ++b.Ids;
					b.Props.Add(p);
				}
			}
			b.BallY = ground(b.BallX) + 10;
			var theme = Content.C_THM.GetTheme(options.theme).random ? rand.Next(1, Content.C_THM.themes.Length) : options.theme;
			foreach (var s in seats)
			{
				s.Ready = false;
				s.Conn.Send("Launch", theme, b.Team1Left);
			}
			b.Next = startTurn;
			b.Due = DateTime.UtcNow.AddSeconds(1);
			sendInfo();
		}

		/// <summary>The next turn of the order that has a tank alive; or, when the round is decided, its end.</summary>
		private void startTurn()
		{
			var b = round;
			if (type == GameType.RANGE)
				b.Tanks.ForEach(t => { t.Alive = true; t.Hp = t.HpCap; });
			foreach (var t in b.Tanks.Where(t => t.Turn == b.Turn))
				t.Mods.Remove("emp");
			var turns = b.Tanks.Where(t => t.Alive && t.Turn >= 0).Select(t => t.Turn).Distinct().OrderBy(n => n).ToList();
			var next = turns.FirstOrDefault(n => n > b.Turn, int.MinValue);
			if (next == int.MinValue && b.Turn != int.MinValue)
				b.Cycles++;
			var won = decided();
			if (won != null)
			{
				endRound(won);
				return;
			}
			b.Turn = next == int.MinValue ? turns[0] : next;
			b.Overall++;
			foreach (var t in b.Tanks.Where(t => t.Alive && t.Turn == b.Turn))
			{
				regen(t);
				t.Fuel = t.FuelCap;
				foreach (var key in t.Cooldowns.Keys.ToList())
					t.Cooldowns[key]--;
				if (options.mod.key == MOD_OneWep._key && !t.AnyWeapon)
				{
					t.Arsenal.Clear();
					deal(t, 1);
				}
				if (t.IsAi)
					t.AiAt = DateTime.UtcNow.AddSeconds(1.2);
			}
			if (b.Overall % 3 == 0 && (mission?.allowProps ?? type != GameType.RANGE && options.mod.key != MOD_LevelField._key))
				b.Crates.Add(new[] { ++b.Ids, rand.Next(50, 951) });
			b.Wind = Math.Round((rand.NextDouble() * 2 - 1) * options.wind / 3, 2);
			b.Aiming = true;
			b.Next = timeout;
			b.Due = turnTime() > 0 ? DateTime.UtcNow.AddSeconds(turnTime() + 1) : DateTime.MaxValue;
			foreach (var s in seats)
				s.Conn.Send(turnFor(s));
			b.Quaked = false;
		}

		private int turnTime() { return type == GameType.RANGE || type == GameType.MISSION ? -1 : options.turntime; }

		/// <summary>The turn ran out: those who did not fire miss it (after three in a row they are sent away); what
		/// was fired flies.</summary>
		private void timeout()
		{
			foreach (var t in round.Tanks.Where(t => t.Alive && t.Turn == round.Turn && t.Shot == null && !t.IsAi))
				if (++t.Missed >= 3 && seats.Contains(t.Seat))
					kick(t.Seat.Conn, "missed_turns");
			resolve();
		}

		/// <summary>Who has won once the round is decided (empty: nobody), else null: one side left, a mission's end,
		/// a full battery, or the turns run out (then the most points).</summary>
		private List<Tank> decided()
		{
			var b = round;
			var alive = b.Tanks.Where(t => t.Alive).ToList();
			if (type == GameType.RANGE)
				return null;
			if (mission != null)
			{
				var hero = b.Tanks[0];
				if (!alive.Any(t => t.Team != 1) && !b.Props.Any(p => p.Type == "target"))
					return alive;
				return !hero.Alive || !hero.AnyWeapon && hero.Arsenal.Values.Sum(c => c.Sum()) == 0 ? new List<Tank>() : null;
			}
			if (options.mode.useCharge && alive.Any(t => t.Charge >= options.hp))
				return alive.Where(t => t.Charge >= options.hp).ToList();
			if (alive.Select(t => options.team ? t.Team : t.Id).Distinct().Count() <= 1)
				return alive;
			if (turnLimit() < 0 || b.Cycles < turnLimit())
				return null;
			Func<Tank, int> score = t => !options.team ? t.Pts : t.Team == 1 ? b.T1Pts : b.T2Pts;
			var top = alive.Where(t => score(t) == alive.Max(score)).ToList();
			return top.Count == alive.Count ? new List<Tank>() : top;
		}

		private void play(Seat seat, Message m)
		{
			var b = round;
			switch (m.Type)
			{
				case "TurAng":
					var mine = b.Tanks.Where(t => t.Seat == seat && !t.IsAi).OrderBy(t => t.Turn != b.Turn).First();
					foreach (var s in seats.Where(s => s != seat))
						s.Conn.Send("TurAng", mine.Id, m.GetInt(0));
					break;
				case "Move":
					move(own(seat, m.GetInt(0)), m.GetFloat(1), m.GetInt(2));
					break;
				case "Fire":
					fire(own(seat, m.GetInt(0)), m.GetString(1), m.GetInt(2), m.GetInt(3), m.GetInt(4));
					break;
				case "UseItem":
					useItem(own(seat, m.GetInt(0)), m.GetString(1), Enumerable.Range(3, m.GetInt(2)).Select(i => m.GetInt((uint)i)).ToArray());
					break;
				case "ChangeRangeAIPos":
					foreach (var t in b.Tanks.Where(t => type == GameType.RANGE && t.IsAi && t.Id == m.GetInt(1)))
					{
						t.X = Math.Max(10, Math.Min(990, m.GetInt(0)));
						Broadcast("Movement", t.Id, (int)t.X);
					}
					break;
				case "RestartMission":
					if (mission != null)
						launch();
					break;
			}
		}

		/// <summary>The seat's tank with that id, if it is its turn, alive, not yet fired and the turn still open.</summary>
		private Tank own(Seat seat, int id)
		{
			return round.Tanks.FirstOrDefault(t => t.Id == id && t.Seat == seat && !t.IsAi && t.Alive && t.Turn == round.Turn && t.Shot == null && round.Aiming);
		}

		/// <summary>A move is taken as sent when the fuel spent covers it (a frame's fuel moves a tank at most its speed);
		/// else the tank goes as far as its fuel takes it that way, and the sender gets MovementCorrection.</summary>
		private void move(Tank t, float x, int fuel)
		{
			if (t == null || t.Mods.Contains("emp"))
				return;
			var to = (double)x;
			if (x < 10 || x > 990 || fuel < 0 || fuel > t.Fuel || Math.Abs(x - t.X) > (t.Fuel - fuel) * t.Speed + 1)
			{
				to = t.X + Math.Sign(x - t.X) * Math.Min(Math.Abs(x - t.X), t.Fuel * t.Speed);
				to = Math.Max(10, Math.Min(990, to));
				fuel = t.Fuel - (int)Math.Ceiling(Math.Abs(to - t.X) / t.Speed);
				t.Seat.Conn.Send("MovementCorrection", (int)Math.Round(to), fuel);
			}
			t.X = to;
			t.Fuel = fuel;
			foreach (var s in seats.Where(s => s != t.Seat))
				s.Conn.Send("Movement", t.Id, (int)Math.Round(to));
			foreach (var c in round.Crates.Where(c => Math.Abs(c[1] - t.X) < 20).ToList())
			{
				round.Crates.Remove(c);
				Broadcast("CrateHit", new object[] { c[0], t.Id, false, 1 }.Concat(loot(t)).ToArray());
			}
			foreach (var p in round.Props.Where(p => p.Type == "wepdrop" && Math.Abs(p.Values[0] - t.X) < 20).ToList())
			{
				round.Props.Remove(p);
				if (!t.AnyWeapon)
				{
					if (!t.Arsenal.ContainsKey(p.Weapon.Fam))
						t.Arsenal[p.Weapon.Fam] = new int[4];
					t.Arsenal[p.Weapon.Fam][p.Weapon.Index]++;
				}
				Broadcast("WepDropHit", p.Id, t.Id, p.Weapon.Fam, p.Weapon.Index);
			}
		}

		/// <summary>The chassis upgrades' regeneration as a tank's turn starts: a 5% chance of 5 hp for each of
		/// skill_chassis2 and skill_chassis3, of 5 armor for each of skill_chassis1 and skill_chassis3 (none under Level Field).</summary>
		private void regen(Tank t)
		{
			Func<string, int> has = key => t.Owner != null && options.mod.key != MOD_LevelField._key && t.Owner.TankUpgrades.GetValueOrDefault(key) ? 5 : 0;
			if (options.mode.useHP && t.Hp < t.HpCap && rand.Next(100) < has("skill_chassis2") + has("skill_chassis3"))
			{
				t.Hp = Math.Min(t.HpCap, t.Hp + 5);
				Broadcast("HPArmorRegen", t.Id, false, 5);
			}
			if (options.mode.useHP && t.Armor < t.ArmorCap && rand.Next(100) < has("skill_chassis1") + has("skill_chassis3"))
			{
				t.Armor = Math.Min(t.ArmorCap, t.Armor + 5);
				Broadcast("HPArmorRegen", t.Id, true, 5);
			}
		}

		/// <summary>A shot locked in. With Atmospheric Nudge on, a tank's second and later shots in a row at full power straight
		/// up (within 5 degrees) are turned 3 to 10 degrees aside.</summary>
		private void fire(Tank t, string fam, int index, int power, int angle)
		{
			if (t == null || !take(t, fam, index))
				return;
			var up = (angle % 360 + 360) % 360;
			t.Straight = power >= 100 && (up <= 5 || up >= 355) ? t.Straight + 1 : 0;
			if (options.nudge && t.Straight > 1)
				angle += rand.Next(3, 11) * (rand.Next(2) * 2 - 1);
			t.Shot = new Shot { Fam = fam, Index = index, Power = Math.Max(0, Math.Min(100, power)), Angle = angle };
			t.Missed = 0;
			t.AiAt = DateTime.MaxValue;
			foreach (var s in seats.Where(s => s != t.Seat))
				s.Conn.Send("TankLockedIn", t.Id, fam, index);
			if (round.Tanks.All(o => !o.Alive || o.Turn != round.Turn || o.Shot != null))
				resolve();
		}

		/// <summary>Takes the weapon from the tank's stock (with "choose weapon level" on, its lowest stocked level, as
		/// Arsenal.ConsumeWep does); a tank with any weapon may fire those its owner has unlocked.</summary>
		private bool take(Tank t, string fam, int index)
		{
			var f = Content.C_WEP.getFamily(fam);
			var user = t.Owner;
			if (f == null || index < 0 || index >= f.weps.Length)
				return false;
			if (t.AnyWeapon)
				return user == null || user.Unlocked(f.criteria) && index < user.FamilyLevel(f);
			if (!t.Arsenal.TryGetValue(fam, out var stock))
				return false;
			var level = options.chooseweplvl ? Array.FindIndex(stock, c => c > 0) : index;
			if (level < 0 || level >= stock.Length || stock[level] == 0 || options.chooseweplvl && index >= user.FamilyLevel(f))
				return false;
			stock[level]--;
			return true;
		}

		/// <summary>Deals weapons: each a family the tank may use, at the owner's level in it (every tank the same under
		/// Level Field).</summary>
		private void deal(Tank t, int count)
		{
			var pick = options.mod.key == MOD_LevelField._key ? new Random(round.Seed + round.Overall) : rand;
			var families = Content.C_WEP.families.Where(f => usable(t, f)).ToList();
			for (int i = 0; i < count && families.Count > 0; i++)
				give(t, families[pick.Next(families.Count)]);
		}

		private bool usable(Tank t, FamilyDef f)
		{
			if (options.mode.key == GM_Rebound._key && !f.ReboundCanUse)
				return false;
			if (options.mod.key == MOD_LevelField._key)
				return f.criteria.type == "default";
			return t.Owner?.Unlocked(f.criteria) ?? f.AICanUse && (f.criteria.type == "default" || f.criteria.type == "level" && f.criteria.modInt <= t.Lvl);
		}

		private int level(Tank t, FamilyDef f)
		{
			var lvl = options.mod.key == MOD_LevelField._key ? 0 : t.Owner?.FamilyLevel(f) - 1 ?? t.Lvl / 25;
			return Math.Min(Math.Min(lvl, f.weps.Length - 1), 3);
		}

		private int give(Tank t, FamilyDef f)
		{
			if (!t.Arsenal.ContainsKey(f.key))
				t.Arsenal[f.key] = new int[4];
			var lvl = level(t, f);
			t.Arsenal[f.key][lvl]++;
			return lvl;
		}

		/// <summary>A crate's loot (CrateHit's type, modStr, modInt), given to the tank and counted (crate): a weapon, 20 armor
		/// (points where the mode has no HP), or, a third of the time where items may be used, an item for the player's
		/// stock, sent as ItemUpdate (a mission's as MissionItemUpdate).</summary>
		private object[] loot(Tank t)
		{
			t.Owner?.AddStat("crate", 1);
			var stock = t.Items ?? t.Owner?.ItemCounts;
			if (stock != null && (type == GameType.MISSION || options.items && options.mod.allowItems) && rand.Next(3) == 0)
			{
				var item = Content.C_ITEM.items[rand.Next(Content.C_ITEM.items.Count)].key;
				stock[item] = stock.GetValueOrDefault(item) + 1;
				t.Seat.Conn.Send(t.Items != null ? "MissionItemUpdate" : "ItemUpdate", 1, item, stock[item], 0);
				return new object[] { 3, item, 1 };
			}
			var families = Content.C_WEP.families.Where(f => usable(t, f)).ToList();
			if (t.AnyWeapon || families.Count == 0 || rand.Next(2) == 0)
			{
				if (options.mode.useHP)
					t.Armor = Math.Min(t.ArmorCap, t.Armor + 20);
				else
					t.Pts += 20;
				return new object[] { 2, "", 20 };
			}
			var f = families[rand.Next(families.Count)];
			return new object[] { 1, f.key, give(t, f) };
		}

		/// <summary>A shot's stats once it has landed: two or three tanks hit (x2_hit, x3_hit), its damage (dmg_1shot, the
		/// most yet), and, when it hit a tank, each skill it picked up on the way (ss_ptl, ss_buf, ss_bmp), worth 5 XP (MiscXP).</summary>
		private void landed(Message sim, Tank t, Flight f)
		{
			var skills = t.Hits > 0 ? f.Attrs.Distinct().ToList() : new List<string>();
			if (skills.Count > 0)
			{
				t.MiscXp += 5 * skills.Count;
				sim.Add("MiscXP", f.Tick, t.Id, 5 * skills.Count);
			}
			var user = t.Owner;
			if (user == null)
				return;
			user.AddStat("x2_hit", t.Hits >= 2 ? 1 : 0);
			user.AddStat("x3_hit", t.Hits >= 3 ? 1 : 0);
			user.Stats["dmg_1shot"] = Math.Max(user.Stats.GetValueOrDefault("dmg_1shot"), t.TotDmg);
			skills.ForEach(s => user.AddStat("ss_" + s, 1));
		}

		private void useItem(Tank t, string key, int[] args)
		{
			var stock = type == GameType.RANGE ? null : t?.Items ?? t?.Owner?.ItemCounts;
			if (t == null || Content.C_ITEM.getItem(key) == null || t.Cooldowns.TryGetValue(key, out var cool) && cool > 0
				|| stock != null && (!stock.TryGetValue(key, out var n) || n <= 0)
				|| (type == GameType.MP || type == GameType.SP || type == GameType.TM) && (!options.items || !options.mod.allowItems))
				return;
			if (stock != null)
				stock[key]--;
			if (Content.C_ITEM.cooldowns.TryGetValue(key, out var turns))
				t.Cooldowns[key] = turns;
			t.ItemXp[key] = t.ItemXp.GetValueOrDefault(key) + 1;
			switch (key)
			{
				case "tracer":
					var path = new List<object>();
					fly(t, args[0], args[1], null, path);
					t.Seat?.Conn.Send("Tracer", path.ToArray());
					break;
				case "shield":
					t.Mods.Add(key);
					Broadcast("AddMod", t.Id, key);
					break;
				case "jetpack":
				case "teleport":
					t.X = key == "jetpack" ? Math.Max(10, Math.Min(990, args[0])) : rand.Next(50, 951);
					Broadcast(key == "jetpack" ? "Jetpack" : "Teleport", t.Id, (int)t.X);
					break;
				case "emp":
					foreach (var o in round.Tanks.Where(o => o != t && o.Alive && Math.Abs(o.X - args[0]) < 100 && Math.Abs(ground(o.X) - args[1]) < 100))
					{
						o.Mods.Add("emp");
						Broadcast("AddMod", o.Id, "emp");
					}
					Broadcast("EMP", args[0], args[1], rand.Next());
					break;
				case "supplies":
					deal(t, 3);
					foreach (var s in seats)
					{
						var m = Message.Create("SupplyDrop", t.Id, 1);
						if (s == t.Seat)
							arsenal(m, t);
						s.Conn.Send(m);
					}
					break;
			}
		}

		private static void arsenal(Message m, Tank t)
		{
			m.Add(t.Arsenal.Count);
			foreach (var w in t.Arsenal)
				m.Add(w.Key, w.Value[0], w.Value[1], w.Value[2], w.Value[3]);
		}

		/// <summary>Turn for one seat: the turn number in cycles of the order (what a mode's turn limit counts), its XP, and the
		/// arsenal and cooldowns of its tank whose turn it is (else its first).</summary>
		private Message turnFor(Seat seat)
		{
			var b = round;
			var me = b.Tanks.Where(t => t.Seat == seat && !t.IsAi).OrderBy(t => !(t.Alive && t.Turn == b.Turn)).First();
			var m = Message.Create("Turn", b.Cycles, b.Turn, turnTime(), true, true, 0, seat.User.Xp, b.Quaked, b.Wind, b.T1Pts, b.T2Pts, false);
			var mode = options.mode.key;
			if (mode == GM_Shoccer._key)
				m.Add((float)b.BallX, (float)b.BallY);
			m.Add(b.Tanks.Count);
			foreach (var t in b.Tanks)
			{
				m.Add(t.Id, t.IsAi, t.Cuid, t.Name, t.Lvl, t.Bot?.Extra == true, t.Team, t.Turn, (int)Math.Round(t.X), t.Fuel, t.FuelCap, t.Alive, t.Hp, t.HpCap,
					t.Armor, t.ArmorCap, t.Speed, t.Traction, t.TotWep, t.TotNum, t.TotDmg, t.Pts, t.Mods.Count);
				m.Add(t.Mods.ToArray());
				if (mode == GM_Assassin._key)
					m.Add(t.Target);
				else if (mode == GM_Charge._key)
					m.Add(t.Charge);
			}
			m.Add(b.Hpa.Select(h => (object)(int)h).ToArray());
			m.Add(me.Id);
			arsenal(m, me);
			m.Add(b.Crates.Count);
			foreach (var c in b.Crates)
				m.Add(c[0], c[1], (int)ground(c[1]), false);
			m.Add(b.Props.Count);
			foreach (var p in b.Props)
			{
				m.Add(p.Id, p.Type);
				m.Add(p.Values.Cast<object>().ToArray());
				if (p.Type == "target")
					m.Add(p.Scale);
			}
			var cooling = me.Cooldowns.Where(c => c.Value > 0).ToList();
			m.Add(cooling.Count);
			foreach (var c in cooling)
				m.Add(c.Key, c.Value);
			return m;
		}

		/// <summary>A seat left in a round: its tanks are out (TankLeft), which may decide the round by forfeit.</summary>
		private void tankLeft(Seat seat)
		{
			foreach (var t in round.Tanks.Where(t => t.Seat == seat))
				t.Alive = false;
			Broadcast("TankLeft", seat.Cuid);
			var won = decided();
			if (won != null)
			{
				round.Forfeit = true;
				endRound(won);
			}
			else if (round.Aiming && round.Tanks.All(o => !o.Alive || o.Turn != round.Turn || o.Shot != null))
				resolve();
		}

		/// <summary>EndRound to each seat in the layout Results.EndRound reads: XP (in-game: damage/10, 10 a kill and the
		/// skill shots' MiscXP; 10 for the round; 20 for a surviving winner; 20 for the MVP; a mission's reward), gears (2 for
		/// a win and 1 a kill, the wager won or lost) added to the vault's coins, weapon and item XP; a won mission is marked done.
		/// A mission or tournament match then ends; other rooms go back to the lobby (LeavingResults).</summary>
		private void endRound(List<Tank> won)
		{
			var b = round;
			round = null;
			var mvp = b.Tanks.Where(t => t.Dmg > 0).OrderByDescending(t => t.Dmg).FirstOrDefault();
			var music = won.Where(t => !t.IsAi).OrderByDescending(t => t.Dmg).FirstOrDefault();
			foreach (var s in seats)
			{
				var mine = b.Tanks.Where(t => t.Seat == s && !t.IsAi).ToList();
				var user = s.User;
				var victory = mine.Any(won.Contains);
				var wonMission = mission != null && victory;
				string wepUnlock = "";
				var mapUnlock = -1;
				var rows = new List<object[]>();
				if (wonMission)
				{
					rows.Add(new object[] { "miswin", "Mission Complete", mission.xpReward });
					if (!user.Missions.TryGetValue(mission.set, out var done))
						user.Missions[mission.set] = done = new List<bool>();
					var criteria = new Criteria("mission", mission.set);
					var was = user.Unlocked(criteria);
					while (done.Count <= mission.num)
						done.Add(false);
					done[mission.num] = true;
					if (!was && user.Unlocked(criteria))
					{
						wepUnlock = Content.C_WEP.getFamilyFromCriteria("mission", mission.set)?.key ?? "";
						mapUnlock = Array.IndexOf(Content.C_MAP.maps, Content.C_MAP.getMapFromCriteria("mission", mission.set));
					}
				}
				rows.Add(new object[] { "ingame", "In-Game XP", mine.Sum(t => t.Dmg / 10 + 10 * t.Kills + t.MiscXp) });
				rows.Add(new object[] { "round", "Round Bonus", 10 });
				if (victory && mine.Any(t => t.Alive))
					rows.Add(new object[] { "survivor", "Survivor", 20 });
				if (mine.Contains(mvp))
					rows.Add(new object[] { "mvp", "MVP", 20 });
				var gears = (victory ? 2 + options.wager : -options.wager) + mine.Sum(t => t.Kills);
				user.Xp += rows.Sum(r => (int)r[2]);
				user.Coins = Math.Max(0, user.Coins + gears);
				user.AddStat(mission != null ? "mis_play" : "mp_play", 1);
				user.AddStat(mission != null ? "mis_win" : "mp_win", victory ? 1 : 0);
				user.AddStat("mp_win_" + options.mode.key, victory && mission == null ? 1 : 0);
				user.AddStat("kill", mine.Sum(t => t.Kills));
				user.AddStat("assassination", mine.Sum(t => t.Assassinations));
				user.AddStat("gears", Math.Max(0, gears));
				user.AddStat("beatkchamp_times", victory && b.Tanks.Any(t => t.Cuid == "simplekchamp" && !won.Contains(t)) ? 1 : 0);
				user.AddStat("winas8pjg_times", victory && b.Tanks.Count == 8 && mine.Any(t => t.Mods.Contains("jug")) ? 1 : 0);
				user.Stats["xp"] = user.Xp;
				var m = Message.Create("EndRound", user.Xp, victory, victory && b.Forfeit, music?.Seat.Song ?? "", mission != null, wepUnlock, mapUnlock, wonMission, mvp?.Id ?? -1, rows.Count);
				rows.ForEach(r => m.Add(r));
				m.Add(gears, user.Coins);
				xpRows(m, mine.SelectMany(t => t.WepXp), user.WeaponXp);
				xpRows(m, mine.SelectMany(t => t.ItemXp), user.ItemXp);
				m.Add(b.Tanks.Count);
				foreach (var t in b.Tanks)
					m.Add(t.Cuid, t.Name, t.Team, t.Hp, t.Armor, t.HpCap, 0, t.Dmg, t.Bot?.PartCode ?? t.Seat.PartCode, won.Contains(t), t == music, t.Pts);
				s.Conn.Send(m);
				s.Conn.Send("XPUpdate", user.Xp);
				InitRoom.RoundEnded(Server, s.Conn, user, rows.Sum(r => (int)r[2]), victory);
				if (type == GameType.MP)
				{
					user.Elo += victory ? 10 : -10;
					s.Conn.Send("ELOUpdate", user.Elo);
				}
				s.Conn.Send(block("WeaponUpgUpdate", user.WeaponXp));
				s.Conn.Send(block("StatsUpdate", user.Stats));
				InitRoom.RoundOver(Server, user);
				if (wonMission)
				{
					var sets = Message.Create("MissionUpdate", user.Missions.Count);
					foreach (var set in user.Missions)
						sets.Add(new object[] { set.Key, set.Value.Count }.Concat(set.Value.Cast<object>()).ToArray());
					s.Conn.Send(sets);
				}
				s.InResults = true;
				s.WonLast = victory;
			}
			ais.ForEach(a => a.WonLast = won.Any(t => t.Bot == a));
			if (mission != null || type == GameType.TM)
			{
				TournamentRoom.MatchOver(Server, RoomData, won.Where(t => !t.IsAi).Select(t => t.Cuid));
				farewell = mission != null ? "mission_over" : "tourneymatch_over";
				farewellAt = DateTime.UtcNow.AddSeconds(1);
			}
			sendInfo();
		}

		/// <summary>EndRound's XP rows: each key's XP this round and the user's total after it.</summary>
		private static void xpRows(Message m, IEnumerable<KeyValuePair<string, int>> earned, Dictionary<string, int> totals)
		{
			var sums = earned.GroupBy(e => e.Key).ToList();
			m.Add(sums.Count);
			foreach (var g in sums)
			{
				totals[g.Key] = totals.GetValueOrDefault(g.Key) + g.Sum(e => e.Value);
				m.Add(g.Key, g.Sum(e => e.Value), totals[g.Key]);
			}
		}

		/// <summary>A count, then (key, int) pairs: the weapon-upgrade and stats blocks.</summary>
		private static Message block(string type, Dictionary<string, int> values)
		{
			var m = Message.Create(type, values.Count);
			foreach (var v in values)
				m.Add(v.Key, v.Value);
			return m;
		}
	}
}
