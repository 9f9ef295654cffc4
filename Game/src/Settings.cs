/*
 * Keeps the player's preferences in static fields, shows them to a settings hub as indexed
 * choices, and persists them through PlayerPrefs. Each HubSetting lambda turns a stored value into
 * an index into its labels, and Change turns a chosen index back into the value and saves at once.
 * LoadFromDisk fills the fields with defaults for keys never saved; until it runs, through Init,
 * the fields hold the language defaults of zero, false and null.
 */
using UnityEngine;
using System.Collections.Generic;

public class Settings {
    public static float musicVol;
    public static float soundVol;
    public static bool profanityFilter;
    public static bool lobChat;
	public static bool showTracerHistory;
	public static bool checkForUpdates;
	public static int steamLobby;
    public static bool gpad;
    public static string partCode;
    public static string victorySong;
    public enum MUSIC_STATES { NO_MUSIC, REGULAR_GAME, INITIATION_GAME }

    /// <summary>
    /// Volumes round to the nearest tenth for display, so a stored 0.5 gives index 5, which is the
    /// "50%" label.
    /// </summary>
    public static HubSetting[] settings = new HubSetting[]{
			new HubSetting("musicvol", "Music Volume", new string[]{"0%", "10%", "20%", "30%", "40%", "50%", "60%", "70%", "80%", "90%", "100%"}, () => {
				return Mathf.RoundToInt(Settings.musicVol * 10);
			}),
			new HubSetting("soundvol", "Sound Volume", new string[]{"0%", "10%", "20%", "30%", "40%", "50%", "60%", "70%", "80%", "90%", "100%"}, () => {
				return Mathf.RoundToInt(Settings.soundVol * 10);
			}),
		new HubSetting("pro_fil", "Profanity Filter", new string[]{"Off", "On"}, () => {
				return Settings.profanityFilter ? 1 : 0;
			}),
		new HubSetting("lobchat", "Lobby Chat", new string[]{"Disabled", "Enabled"}, () => {
				return Settings.lobChat ? 1 : 0;
			}),
		new HubSetting("tracer", "Show Past Shot Tracer", new string[]{"Off", "On"}, () => {
				return Settings.showTracerHistory ? 1 : 0;
			}),
		new HubSetting("checkupd", "Check for Updates", new string[]{"Off", "On"}, () => {
				return Settings.checkForUpdates ? 1 : 0;
			}),
		new HubSetting("steamlobby", "Show Lobby on Steam", new string[]{"Nobody", "Friends Only", "Public"}, () => {
			return Settings.steamLobby;
			}),
		new HubSetting("vsync", "VSync", new string[]{"Off", "On"}, () => {
				// VSync reads QualitySettings directly because no field of this class holds it.
				return QualitySettings.vSyncCount;
			}),
		new HubSetting("gpad", "Game Controller", new string[]{"Disabled", "Enabled"}, () => {
				return Settings.gpad ? 1 : 0;
			})
	};

	/// <summary>
	/// Change writes each key's last chosen index here; LoadFromDisk and SaveToDisk neither read
	/// nor fill it.
	/// </summary>
	public static Dictionary<string, int> choices = new Dictionary<string, int>();

	public static void Change(string key, int ind) {
		if (key == "musicvol") {
			// A choice index of 0..10 maps to volume 0..1.0.
			musicVol = ind * .1f;
		}
		else if (key == "soundvol") {
			soundVol = ind * .1f;
		}
		else if (key == "pro_fil") {
			profanityFilter = ind == 1;
		}
		else if (key == "lobchat") {
			lobChat = ind == 1;
		}
		else if (key == "tracer") {
			showTracerHistory = ind == 1;
		}
		else if (key == "checkupd") {
			checkForUpdates = ind == 1;
		}
		else if (key == "steamlobby") {
			// The raw index is kept, so 0, 1 and 2 line up with Nobody, Friends Only and Public.
			steamLobby = ind;
		}
		else if (key == "vsync") {
			// The index is used directly as the vSyncCount, and QualitySettings is the only place
			// this setting is stored.
			QualitySettings.vSyncCount = ind;
		}
		else if (key == "gpad") {
			gpad = ind == 1;
		}
		// Every change is recorded and saved at once, even for unknown keys.
		choices[key] = ind;
		SaveToDisk();
	}

	public static void Init() {
		LoadFromDisk();
    }

	public static void LoadFromDisk() {
        // The second argument is used only when the key was never saved: half music volume, full
        // sound, filter off, lobby chat, tracers and update checks on, and lobby index 1, Friends
        // Only.
        musicVol = PlayerPrefs.GetFloat("musicvol", .5f);
        soundVol = PlayerPrefs.GetFloat("soundvol", 1);
        profanityFilter = PlayerPrefs.GetInt("pro_fil", 0) > 0;
        lobChat = PlayerPrefs.GetInt("lobchat", 1) > 0;
		showTracerHistory = PlayerPrefs.GetInt("tracer", 1) > 0;
        checkForUpdates = PlayerPrefs.GetInt("checkupd", 1) > 0;
		steamLobby = PlayerPrefs.GetInt("steamlobby", 1);
        // The saved vsync is capped at 1, so only off or every frame is restored.
        QualitySettings.vSyncCount = Mathf.Min(PlayerPrefs.GetInt("vsync", 1), 1);
        // The controller defaults to off when vJoy is installed.
        gpad = PlayerPrefs.GetInt("gpad", GamePad.isVJoyInstalled() ? 0 : 1) > 0;
        // partCode and victorySong have no HubSetting entry and no branch in Change, so in this
        // class they are only loaded and saved.
        partCode = PlayerPrefs.GetString("part_code", Content.C_PART.defaultCode);
        victorySong = PlayerPrefs.GetString("victory_song", Content.C_SONG.defaultKey);
        // Saving right after loading writes the defaults back to PlayerPrefs.
        SaveToDisk();
    }

    /// <summary>
    /// Every field is written on each call, changed or not, and the vsync value gets the same cap
    /// of 1 that loading applies.
    /// </summary>
    public static void SaveToDisk() {
        PlayerPrefs.SetFloat("musicvol", musicVol);
        PlayerPrefs.SetFloat("soundvol", soundVol);
		PlayerPrefs.SetInt("pro_fil", profanityFilter ? 1 : 0);
        PlayerPrefs.SetInt("lobchat", lobChat ? 1 : 0);
		PlayerPrefs.SetInt("tracer", showTracerHistory ? 1 : 0);
		PlayerPrefs.SetInt("checkupd", checkForUpdates ? 1 : 0);
		PlayerPrefs.SetInt("steamlobby", steamLobby);
        PlayerPrefs.SetInt("vsync", Mathf.Min(QualitySettings.vSyncCount, 1));
        PlayerPrefs.SetInt("gpad", gpad ? 1 : 0);
        PlayerPrefs.SetString("part_code", partCode);
        PlayerPrefs.SetString("victory_song", victorySong);
        PlayerPrefs.Save();
    }
}
