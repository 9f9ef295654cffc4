// Stands in for the game's "SSLU Game v94" room: a turn's shots played out into the Simulation
// message, in the layout Simulator's doc comment gives (each record its kind, then the Sim_ class's
// fields in order): the flight under gravity and wind, where it lands, the blast, the crater kept
// for the next Turn (an earthquake's shaken ground too), the damage, kills, crates, props and the Shoccer ball; the
// projectile prefab and effect named for the shot's family.
using System;
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient;

namespace Server
{
	public partial class GameRoom
	{
		/// <summary>Map units a tick at power 1 (a full-power shot at 45 degrees crosses the field in about 3 s),
		/// and the x acceleration of wind 1; gravity is the game's own (ShoccerBall.GRAV).</summary>
		const double Speed = 0.09, WindPull = 0.01;

		/// <summary>Where a flight stopped and when, and where it left the barrel (SX, SY); Hit false: it left the field.
		/// Attrs: the skills it picked up on the way (ptl, buf, bmp).</summary>
		class Flight
		{
			public double X, Y, SX, SY;
			public int Tick;
			public bool Hit;
			public Prop Target;
			public readonly List<string> Attrs = new List<string>();
		}

		/// <summary>Plays the turn's shots into one Simulation to everyone; the next turn (or the end) comes when its
		/// replay (the Shoccer ball's flight too) is over.</summary>
		private void resolve()
		{
			var b = round;
			var sim = Message.Create("Simulation");
			var end = b.BallTick = 0;
			// This turn's totals, which the next Turn's tank rows carry for TurnTotalsInd: the weapon's family and index, its damage
			// (and the tanks it hit, for the shot's stats).
			foreach (var t in b.Tanks)
				t.TotDmg = t.Hits = 0;
			foreach (var t in b.Tanks.Where(t => t.Shot != null))
			{
				var w = Content.C_WEP.getWeapon(t.Shot.Fam, t.Shot.Index);
				t.TotWep = t.Shot.Fam;
				t.TotNum = t.Shot.Index;
				sim.Add("FireDust", 0, t.Id, true);
				var f = fly(t, t.Shot.Power, t.Shot.Angle, sim, null);
				if (f.Hit)
					end = Math.Max(end, blast(sim, t, w, t.Shot.Fam, f));
				end = Math.Max(end, f.Tick + 30);
				t.Shot = null;
				landed(sim, t, f);
			}
			end = Math.Max(end, b.BallTick + 30);
			Broadcast(sim);
			b.Aiming = false;
			b.Next = startTurn;
			b.Due = DateTime.UtcNow.AddMilliseconds(end * 20 + 500);
		}

		/// <summary>A shot's flight from the end of the tank's barrel, stepped as the client replays it (Proj:
		/// pos += vel; vel += acc each tick). It stops where it meets the ground (the heights between samples as
		/// Map.mapY has them), a tank or a target, or leaves the field (in Rebound it bounces off the field's sides).
		/// With sim it writes each straight stretch as a Proj record and meets the round's props; path gets every
		/// fifth point (the tracer).</summary>
		private Flight fly(Tank t, int power, int angle, Message sim, List<object> path)
		{
			var b = round;
			double a = angle * Math.PI / 180, x = t.X + 15 * Math.Sin(a), y = ground(t.X) + 20 + 15 * Math.Cos(a);
			double vx = power * Speed * Math.Sin(a), vy = power * Speed * Math.Cos(a), ax = b.Wind * WindPull, ay = -ShoccerBall.GRAV;
			var f = new Flight { SX = x, SY = y };
			string fam = t.Shot?.Fam ?? "", look = projs.GetValueOrDefault(fam, "reg");
			var clr = fam == "jackpot" ? (uint)centre(Content.C_WEP.getWeapon(fam, t.Shot.Index)) : look == "reg" ? 0xFFFFFFFFu : color(fam);
			var leg = new[] { x, y, vx, vy };
			int from = 0, parent = -1, portalWait = 0;
			for (int tick = 1; ; tick++)
			{
				x += vx;
				y += vy;
				vx += ax;
				vy += ay;
				var turned = (x < 0 || x > 1000) && options.mode.key == GM_Rebound._key;
				if (turned)
				{
					x = x < 0 ? -x : 2000 - x;
					vx = -vx;
				}
				if (sim != null)
					turned |= meet(sim, f, tick, ref x, ref y, ref vx, ref vy, ref portalWait);
				var struck = b.Tanks.Any(o => o.Alive && (o != t || tick > 15) && Math.Abs(x - o.X) < 18 && Math.Abs(y - ground(o.X) - 10) < 14);
				f.Hit = struck || f.Target != null || y <= ground(x);
				f.X = x;
				f.Y = struck || f.Target != null ? y : ground(x);
				f.Tick = tick;
				var over = f.Hit || x < 0 || x > 1000 || tick == 2000;
				if (sim != null && (over || turned))
				{
					var id = ++b.Ids;
					sim.Add("Proj", from, over ? tick + 1 : tick, from, leg[0], leg[1], leg[2], leg[3], ax, ay, 0, "reg", look, clr, 1.0, 0xFFFFFFFFu, 0x00FFFFFFu,
						1, 0, 25, 0, t.Id, id, parent, 0xFFFFFFFFu, 1f, true);
					parent = id;
					from = tick;
					leg = new[] { x, y, vx, vy };
				}
				if (over)
					return f;
				if (path != null && tick % 5 == 0)
					path.AddRange(new object[] { (int)x, (int)y });
			}
		}

		/// <summary>The props a flight meets at a tick: a target stops it, the buff doubles its blast, a bumper or a
		/// round bumper turns it back, a portal moves it to the other end. Says whether its path changed.</summary>
		private bool meet(Message sim, Flight f, int tick, ref double x, ref double y, ref double vx, ref double vy, ref int portalWait)
		{
			var turned = false;
			foreach (var p in round.Props.ToList())
			{
				var v = p.Values;
				double dx = x - v[0], dy = y - v[1], d = Math.Sqrt(dx * dx + dy * dy);
				if (p.Type == "target" && d < 25 * p.Scale)
					f.Target = p;
				else if (p.Type == "buff" && d < v[2])
				{
					round.Props.Remove(p);
					sim.Add("PropMsg", tick, p.Id, "got");
					f.Attrs.Add("buf");
				}
				else if (p.Type == "cbumper" || p.Type == "bumper")
				{
					double r = v.Length > 3 ? v[3] * Math.PI / 180 : 0, nx = p.Type == "cbumper" ? dx / d : Math.Cos(r), ny = p.Type == "cbumper" ? dy / d : Math.Sin(r);
					var near = p.Type == "cbumper" ? d < v[2] : Math.Abs(dy * nx - dx * ny) < v[2] / 2.0 && Math.Abs(dx * nx + dy * ny) < 8;
					var towards = (vx * nx + vy * ny) * (p.Type == "cbumper" ? 1 : dx * nx + dy * ny) < 0;
					if (near && towards)
					{
						var along = vx * nx + vy * ny;
						vx -= 2 * along * nx;
						vy -= 2 * along * ny;
						sim.Add("PropMsg", tick, p.Id, "hit");
						f.Attrs.Add("bmp");
						turned = true;
					}
				}
				else if (p.Type == "portal" && tick >= portalWait)
				{
					double ex = x - v[2], ey = y - v[3];
					if (d < v[4] || ex * ex + ey * ey < v[4] * v[4])
					{
						x = d < v[4] ? v[2] + dx : v[0] + ex;
						y = d < v[4] ? v[3] + dy : v[1] + ey;
						portalWait = tick + 20;
						sim.Add("PropMsg", tick, p.Id, "through");
						f.Attrs.Add("ptl");
						turned = true;
					}
				}
			}
			return turned;
		}

		/// <summary>The blast where a flight stopped: radius 20 + the weapon's average damage (C_Weapons' avgDmg, up
		/// to 60), damage 10 + twice it at the centre, falling off to nothing at the radius (plus a tank's half
		/// width); targets, crates and the ball in reach; then the crater (Sim_Deform), cut into the heights the next
		/// Turn sends, and the family's effect. Returns the tick its effect ends.</summary>
		private int blast(Message sim, Tank by, WeaponDef w, string fam, Flight f)
		{
			var b = round;
			int rad = 20 + Math.Min(w.avgDmg, 60), top = centre(w) * (f.Attrs.Contains("buf") ? 2 : 1), tick = f.Tick;
			sim.Add("Expl", tick, tick + 30, tick, f.X, f.Y, true, "reg", rad, 0xFFFFEE88u, 0x00FF4400u, 3, 15, true);
			foreach (var o in b.Tanks.Where(o => o.Alive).ToList())
			{
				var d = Math.Sqrt(Math.Pow(f.X - o.X, 2) + Math.Pow(f.Y - ground(o.X) - 10, 2));
				if (d < rad + 15)
					hurt(sim, tick, by, o, Math.Max(1, (int)Math.Round(top * (1 - d / (rad + 15)))), fam, f.Attrs);
			}
			foreach (var p in b.Props.Where(p => p == f.Target || p.Type == "target" && Math.Sqrt(Math.Pow(f.X - p.Values[0], 2) + Math.Pow(f.Y - p.Values[1], 2)) < rad + 25 * p.Scale).ToList())
			{
				b.Props.Remove(p);
				sim.Add("PropMsg", tick, p.Id, "hit");
			}
			foreach (var c in b.Crates.Where(c => Math.Abs(c[1] - f.X) < rad).ToList())
			{
				b.Crates.Remove(c);
				sim.Add("Crate", tick, c[0], by.Id, false, 1);
				sim.Add(loot(by));
			}
			if (options.mode.key == GM_Shoccer._key)
				kick(sim, tick, f.X, f.Y, rad);
			if (fam == "quake")
				quake(sim, tick, by, w, fam, f.Attrs);
			sim.Add("Deform", tick, f.X, f.Y, rad);
			for (int i = 0; i < b.Hpa.Length; i++)
			{
				double dx = i * 5 - f.X, half = dx * dx < rad * rad ? Math.Sqrt(rad * rad - dx * dx) : -1;
				if (half >= 0 && b.Hpa[i] > f.Y - half)
					b.Hpa[i] = (short)Math.Max(0, Math.Round(f.Y - half + Math.Max(0, b.Hpa[i] - f.Y - half)));
			}
			return effect(sim, by, fam, f, rad);
		}

		/// <summary>A weapon's blast damage at its centre: 10 + twice its average damage.</summary>
		private static int centre(WeaponDef w) => 10 + 2 * w.avgDmg;

		/// <summary>The families whose shots fly as a projectile prefab of their own (Proj's pSprite, C_Weapons.getProjPrefab's
		/// key); the others fly as the plain sprite "reg". The jackpot's counter (projClr) stops at its centre damage, a pixel's
		/// squares take the family's colour.</summary>
		static readonly Dictionary<string, string> projs = new Dictionary<string, string> {
			{ "bfg", "bfg" }, { "fish", "goldfish" }, { "jack", "jack" }, { "jackpot", "jackpot" }, { "kamikaze", "kamikaze" }, { "pixel", "pixel" },
			{ "sawblade", "sawblade" }, { "shadow", "shadow" }, { "stickybomb", "stickybomb" }, { "sync", "synclet" }, { "3d", "threedbomb" },
			{ "witch", "witch" }, { "disco", "DiscoPart" }
		};

		/// <summary>A family's accent colour as a record's uint (ARGB, as Utils.intToColorA reads it).</summary>
		private static uint color(string fam)
		{
			UnityEngine.Color32 c = Content.C_WEP.getFamily(fam).accent;
			return (uint)c.a << 24 | (uint)c.r << 16 | (uint)c.g << 8 | c.b;
		}

		/// <summary>The effect (Sim_SpecialEffect, C_Weapons.getEffect's key) a family's blast shows, in the family's colour,
		/// with what its Init reads: where the shot landed (a bullet's trace and a laser beam from where it left the barrel), the
		/// shot's angle, sizes from the blast's radius, and its life in ticks; God Rays shine three beams. Returns the tick the
		/// last one ends (the landing for a family with none).</summary>
		private int effect(Message sim, Tank by, string fam, Flight f, int rad)
		{
			int x = (int)f.X, y = (int)f.Y, sx = (int)f.SX, sy = (int)f.SY, a = by.Shot.Angle;
			var fx = fam switch {
				"blackhole" => new[] { ("blackhole", 120, x, y, 120, 0) },
				"bounce" => new[] { ("bounce", 0, x, y, 0, 0) },
				"pistol" or "smg" or "rifle" => new[] { ("bullet", 5, sx, sy, x, y) },
				"disco" => new[] { ("discoball", 150, x, y, 0, 0) },
				"godrays" => new[] { ("godray", 240, x, y, -30, 0), ("godray", 240, x, y, 0, 0), ("godray", 240, x, y, 30, 0) },
				"laserbeam" => new[] { ("laserbeam", 50, sx, sy, a, rad) },
				"partition" => new[] { ("partition", 10, x, rad, 0, 0) },
				"pinpoint" => new[] { ("pinpoint", 50, x, y, 0, 0) },
				"rain" => new[] { ("raincloud", 250, x, y, 0, 0) },
				"ringer" => new[] { ("ringer", 30, x, y, 2 * rad, rad / 5) },
				"shank" => new[] { ("shank", 100, x, y, a, 2 * rad) },
				"shockwave" => new[] { ("shockwave", 40, x, y, 2 * rad, 40) },
				_ => new (string, int, int, int, int, int)[0]
			};
			foreach (var e in fx)
				sim.Add("SpecialEffect", f.Tick, f.Tick + e.Item2, e.Item1, e.Item3, e.Item4, e.Item5, e.Item6, color(fam));
			return f.Tick + fx.Select(e => e.Item2).DefaultIfEmpty(0).Max();
		}

		/// <summary>Damage to a tank: a shield halves it and goes; armor takes it before hp (in modes with hp); in
		/// Charge it drains the battery into the shooter's. The shooter scores it (points, XP in the weapon's family).
		/// A tank at no hp blows up, leaving a weapon it held (or, a computer player's, one it could use) lying where
		/// it was, and the shooter's gear for the kill (the skill "ass" for an assassin's kill of its target, "jug" for the
		/// juggernaut's); an assassin whose target it was hunts its target next.</summary>
		private void hurt(Message sim, int tick, Tank by, Tank o, int dmg, string fam, List<string> skills)
		{
			var b = round;
			if (o.Bot?.Def?.invincible == true)
				return;
			if (o.Mods.Remove("shield"))
			{
				dmg /= 2;
				sim.Add("AddMod", tick, false, "shield", o.Id);
			}
			if (options.mode.useCharge)
			{
				o.Charge = Math.Max(0, o.Charge - (o == by ? dmg / 2 : dmg));
				by.Charge += o == by ? 0 : dmg;
			}
			else if (options.mode.useHP)
			{
				var soak = Math.Min(o.Armor, dmg);
				o.Armor -= soak;
				o.Hp = Math.Max(0, o.Hp - dmg + soak);
			}
			var kill = o.Hp == 0 && options.mode.useHP;
			if (o != by)
			{
				by.Pts += dmg;
				by.Dmg += dmg;
				by.TotDmg += dmg;
				by.Hits++;
				by.WepXp[fam] = by.WepXp.GetValueOrDefault(fam) + dmg;
			}
			if (options.mode.key != GM_Shoccer._key)
			{
				b.T1Pts = b.Tanks.Where(t => t.Team == 1).Sum(t => t.Pts);
				b.T2Pts = b.Tanks.Where(t => t.Team == 2).Sum(t => t.Pts);
			}
			var attributes = kill && o != by ? skills.Append("kill").ToList() : skills;
			if (kill && o != by && options.mode.key == GM_Assassin._key && by.Target == o.Id)
			{
				attributes = attributes.Append("ass").ToList();
				by.Assassinations++;
			}
			if (kill && o != by && o.Mods.Contains("jug"))
				attributes = attributes.Append("jug").ToList();
			sim.Add("Dmg", tick, dmg, o.Id, o.Hp, o.Armor, kill && o != by ? 10 : 0, by.Id, by.Pts, 1.0, attributes.Count);
			sim.Add(attributes.ToArray());
			if (!kill)
				return;
			o.Alive = false;
			by.Kills += o != by ? 1 : 0;
			var held = o.Arsenal.Where(w => w.Value.Sum() > 0).Select(w => Content.C_WEP.getFamily(w.Key)).ToList();
			var fams = held.Count > 0 || !o.IsAi ? held : Content.C_WEP.families.Where(f => usable(o, f)).ToList();
			var drop = fams.Count == 0 ? null : new Prop { Id = ++b.Ids, Type = "wepdrop", Values = new[] { (int)o.X, o.Id } };
			if (drop != null)
			{
				var f = fams[rand.Next(fams.Count)];
				drop.Weapon = new Shot { Fam = f.key, Index = held.Count > 0 ? Array.FindIndex(o.Arsenal[f.key], c => c > 0) : level(o, f) };
				b.Props.Add(drop);
			}
			sim.Add("PlayerExpl", tick + 5, o.Id, by.Id, drop?.Id ?? -1, (int)o.X);
			if (o != by)
				sim.Add("Gear", tick + 5, ++b.Ids, (int)o.X, (int)ground(o.X), by.Id, 0);
			foreach (var h in b.Tanks.Where(h => h.Target == o.Id))
				h.Target = o.Target == h.Id ? 0 : o.Target;
		}

		/// <summary>An earthquake: the ground shakes into new heights (the next Turn's, marked quaked) and every other tank on
		/// it takes the weapon's average damage.</summary>
		private void quake(Message sim, int tick, Tank by, WeaponDef w, string fam, List<string> skills)
		{
			var b = round;
			double amp = 2 * w.avgDmg, phase = rand.NextDouble() * 6;
			for (int i = 0; i < b.Hpa.Length; i++)
				b.Hpa[i] = (short)Math.Max(0, b.Hpa[i] + amp * Math.Sin(i * 0.2 + phase));
			b.Quaked = true;
			foreach (var o in b.Tanks.Where(o => o.Alive && o != by).ToList())
				hurt(sim, tick, by, o, w.avgDmg, fam, skills);
		}

		/// <summary>Shoccer: a blast near the ball kicks it away; it flies as ShoccerBall replays it until it lands, or
		/// leaves the field into a goal (the team on the other side scores and the ball goes back to the middle).</summary>
		private void kick(Message sim, int tick, double x, double y, int rad)
		{
			var b = round;
			double dx = b.BallX - x, dy = b.BallY - y, d = Math.Max(1, Math.Sqrt(dx * dx + dy * dy)), push = 6 * (1 - d / (rad + 30)) / d;
			if (push <= 0)
				return;
			double vx = dx * push, vy = dy * push + 3;
			sim.Add("ShoccerBall", tick, true, b.BallX, b.BallY, vx, vy, true);
			while (tick++ < 5000)
			{
				b.BallX += vx;
				b.BallY += vy;
				vy -= ShoccerBall.GRAV;
				if (b.BallX < 0 || b.BallX > 1000)
				{
					var left = b.BallX < 0;
					if (left == b.Team1Left)
						b.T2Pts++;
					else
						b.T1Pts++;
					sim.Add("ShoccerGoal", tick, left, b.T1Pts, b.T2Pts);
					b.BallX = 500;
					b.BallY = ground(500) + 10;
					break;
				}
				if (b.BallY <= ground(b.BallX) + 10)
				{
					b.BallY = ground(b.BallX) + 10;
					break;
				}
			}
			sim.Add("ShoccerBall", tick, false, b.BallX, b.BallY, 0.0, 0.0, false);
			b.BallTick = Math.Max(b.BallTick, tick);
		}
	}
}
