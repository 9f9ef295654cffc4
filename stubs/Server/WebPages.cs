// Stands in for the two plain web pages the game's update checker fetches (the WWW stand-in's WWW_REDIRECT points
// their outside addresses at /www/ here): CurrentBuildID.txt, the newest build as "buildId::notes::platform"
// (CheckForUpdates.LoadResponse), and lb, the clan leaderboard, one clan a line as "tag<TAB>name<TAB>score", best
// first (Leaderboards.LoadResponse), a clan's score being its members' XP. It stands in for Steam's backend too
// (the Steam stand-in's STEAM_API_URL points here): /steam/achievements/<steamid>, the achievements the game set for
// that Steam user (the user "steam"+id) through PushSteamAchievement, one key a line.
using System.Linq;
using System.Net;
using System.Text;

namespace Server
{
	public partial class StandInServer
	{
		/// <summary>The newest build: its id, its release notes (a line break written as a literal \n) and platform.</summary>
		public int BuildId = 1;
		public string BuildNotes = "The lobby: chat, leaderboards, the daily win and Steam friends.", BuildPlatform = "PC";

		internal void Page(HttpListenerContext context)
		{
			string text, path = context.Request.Url.AbsolutePath;
			lock (this)
				text = path == "/www/CurrentBuildID.txt" ? BuildId + "::" + BuildNotes + "::" + BuildPlatform
					: path == "/www/lb" ? clanBoard()
					: path.StartsWith("/steam/achievements/") ? achievements(path.Substring("/steam/achievements/".Length)) : null;
			if (text == null)
				context.Response.StatusCode = 404;
			var bytes = Encoding.UTF8.GetBytes(text ?? "");
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		/// <summary>A Steam user's achievements, one key a line (none for a user not seen).</summary>
		private string achievements(string steamId)
		{
			return Users.TryGetValue("steam" + steamId, out var u) ? string.Concat(u.SteamAchievements.Select(k => k + "\n")) : "";
		}

		private string clanBoard()
		{
			return string.Concat(InitRoom.Clans(this).Values.Select(c => new { c.Tag, c.Name, score = c.Members.Where(m => !m.Pledge).Sum(m => Users[m.Cuid].Xp) })
				.OrderByDescending(c => c.score).Select(c => c.Tag + "\t" + c.Name + "\t" + c.score + "\n"));
		}
	}
}
