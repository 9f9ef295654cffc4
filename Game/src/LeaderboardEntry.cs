using UnityEngine;

/// <summary>
/// One row of the clan leaderboard: rank (from 1), tag, name and score; the player's own clan is
/// highlighted.
/// </summary>
public class LeaderboardEntry : MonoBehaviour {
	public void Init(Leaderboards.ClanRow row, int rank) {
		transform.Find("Rank").TMP().text = (rank + 1) + ".";
		transform.Find("Tag").TMP().text = "[" + row.tag + "]";
		transform.Find("Name").TMP().text = row.name;
		transform.Find("Score").TMP().text = row.score.AddCommas();
		transform.Find("Highlight").SR().enabled = Me.clanCentral.clan != null && row.tag == Me.clanCentral.clan.tag;
	}
}
