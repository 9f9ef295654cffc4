// Stands in for the game's "SSLU Game v94" room: the computer players' turns.
using System;
using System.Linq;

namespace Server
{
	public partial class GameRoom
	{
		/// <summary>A computer player's turn, a moment after it starts: maybe an item (a mission's AI uses each of
		/// its items with its chance), then a weapon it may use, fired at the angle and power that, of a few it
		/// tries, land nearest the closest enemy; the lower its level, the wider its aim strays.</summary>
		private void aiTurn(Tank t)
		{
			t.AiAt = DateTime.MaxValue;
			var foe = round.Tanks.Where(o => o.Alive && o != t && (o.Team != t.Team || !options.team && mission == null)).OrderBy(o => Math.Abs(o.X - t.X)).FirstOrDefault();
			if (foe == null)
				return;
			foreach (var item in t.Bot.Def?.items ?? new AIItemPair[0])
				if (rand.NextDouble() < item.freq)
					useItem(t, item.item, new[] { (int)t.X + rand.Next(-100, 101), 0 });
			var families = (t.Bot.Def?.weps?.Select(Content.C_WEP.getFamily) ?? Content.C_WEP.families.Where(f => usable(t, f))).Where(f => f != null).ToList();
			var fam = families[rand.Next(families.Count)];
			int side = foe.X > t.X ? 1 : -1, angle = 45, power = 70;
			var best = double.MaxValue;
			for (int a = 15; a <= 75; a += 10)
				for (int p = 30; p <= 100; p += 5)
				{
					var f = fly(t, p, side * a, null, null);
					var miss = f.Hit ? Math.Abs(f.X - foe.X) : 2000;
					if (miss < best)
					{
						best = miss;
						angle = side * a;
						power = p;
					}
				}
			var stray = Math.Max(0, 20 - t.Lvl) / 4;
			fire(t, fam.key, level(t, fam), power, angle + rand.Next(-stray, stray + 1));
		}
	}
}
