// Stands in for the game backend's player object: what the game room reads and awards (xp, elo,
// items, weapon family xp, missions done, stats), kept in memory beside the user.
using System.Collections.Generic;
using System.Linq;

namespace Server
{
	public partial class User
	{
		public int Xp;
		public float Elo;
		public bool Mod;
		public string ClanTag = "";
		public readonly Dictionary<string, int> ItemCounts = new Dictionary<string, int>(), ItemXp = new Dictionary<string, int>();
		public readonly Dictionary<string, int> WeaponXp = new Dictionary<string, int>(), Stats = new Dictionary<string, int>();
		/// <summary>Per mission set, which of its missions are done.</summary>
		public readonly Dictionary<string, List<bool>> Missions = new Dictionary<string, List<bool>>();
		/// <summary>Who reported this user from a game room.</summary>
		public readonly List<string> ReportedBy = new List<string>();

		/// <summary>The user's level, from its XP.</summary>
		public int Level { get { return Content.getXPLevel(Xp); } }

		/// <summary>Whether the user has met an unlock criteria: level, a full mission set, a challenge's stat, a vault item.</summary>
		public bool Unlocked(Criteria c)
		{
			switch (c.type)
			{
				case "default":
					return true;
				case "level":
					return Level >= c.modInt;
				case "mission":
					var set = Content.C_MIS.getMissionSet(c.modString);
					return set != null && Missions.TryGetValue(c.modString, out var done) && done.Count(d => d) >= set.missions.Count;
				case "challenge":
					var challenge = Content.C_CHAL.getChallenge(c.modString);
					return challenge != null && Stats.TryGetValue(challenge.stat, out var stat) && stat >= challenge.goal;
				case "payvault":
					return Items.Any(i => i.identifier352 == c.modString);
			}
			return false;
		}

		/// <summary>The user's level in a weapon family (1 = its first weapon).</summary>
		public int FamilyLevel(FamilyDef family)
		{
			WeaponXp.TryGetValue(family.key, out var xp);
			return System.Math.Min(family.weps.Length, Utils.getXPLevel(xp, family.XPLevels));
		}

		public void AddStat(string key, int amount)
		{
			Stats.TryGetValue(key, out var value);
			Stats[key] = value + amount;
		}
	}
}
