/// <summary>
/// The release notes of the newest build, as the update check delivers them (SetNextUpdate; a
/// literal "\n" in the text is a line break). ReadNews shows them once in a GameMessage when that
/// build is newer than the last one the player has seen (Me.LAST_NEWS_SEEN, from InitSuccess), and
/// tells the server on the init connection: "ReadNews" (buildId:int), to be sent back as
/// lastNewsSeen from then on.
/// </summary>
public static class ReleaseNotes {
	static string notes;

	public static void SetNextUpdate(string changes, string platform) {
		notes = changes.Replace("\\n", "\n") + (platform != string.Empty ? "\n(" + platform + ")" : string.Empty);
	}

	public static void ReadNews() {
		if (notes == null || PIO.initConn == null || CheckForUpdates.newestBuildID <= Me.LAST_NEWS_SEEN) return;
		Me.LAST_NEWS_SEEN = CheckForUpdates.newestBuildID;
		GameMessage.Show("What's new:\n" + notes);
		PIO.initConn.Send("ReadNews", Me.LAST_NEWS_SEEN);
	}
}
