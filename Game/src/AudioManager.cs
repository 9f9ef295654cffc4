/// <summary>
/// Names for the music states Audio.UpdateMusicState takes (0 none, 1 menu and room music, 2 in game).
/// </summary>
public static class AudioManager {
	public static class MusicState {
		public const int NORMAL = (int)Settings.MUSIC_STATES.REGULAR_GAME;
	}
}
