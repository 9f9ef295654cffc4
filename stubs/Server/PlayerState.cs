// Stands in for the game backend's player object: the rest of what the init room sends as InitSuccess
// (beside Users.Game.cs), kept in memory. A new player starts at nothing.
using System;
using System.Collections.Generic;

namespace Server
{
	public partial class User
	{
		public int LastNewsSeen, SkillResetWait;
		public bool PossibleHacker;
		/// <summary>When the user last joined its init room.</summary>
		public DateTime LastLogin;
		/// <summary>Tank upgrade node key to bought.</summary>
		public readonly Dictionary<string, bool> TankUpgrades = new Dictionary<string, bool>();
	}
}
