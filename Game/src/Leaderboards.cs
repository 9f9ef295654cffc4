using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The clan leaderboard, fetched once over HTTP by the update checker. The reply is plain text, one
/// clan a line in rank order: tag, name and score (an integer) separated by tabs; blank lines and
/// lines without three fields are skipped. leaderboardInfo stays null until a reply has been read.
/// </summary>
public static class Leaderboards {
	public static LeaderboardInfo leaderboardInfo;

	public class LeaderboardInfo {
		public ClanRow[] clanlb;
	}

	public class ClanRow {
		public string tag;
		public string name;
		public int score;
	}

	public static void LoadResponse(WWW www) {
		if (!string.IsNullOrEmpty(www.error)) {
			Debug.Log(www.error);
			return;
		}
		List<ClanRow> rows = new List<ClanRow>();
		foreach (string line in www.text.Split('\n')) {
			string[] f = line.Trim('\r').Split('\t');
			int score;
			if (f.Length == 3 && int.TryParse(f[2], out score))
				rows.Add(new ClanRow { tag = f[0], name = f[1], score = score });
		}
		leaderboardInfo = new LeaderboardInfo { clanlb = rows.ToArray() };
	}
}
