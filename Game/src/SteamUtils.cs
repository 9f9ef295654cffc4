/*
 * Static helpers over Steamworks. They turn "steam"-prefixed IDs into CSteamID values, cache
 * persona names, wrap the avatar handle and pixel calls, and track user-info requests per ID. Init
 * registers the persona-change callback that raises PersonaChanged.
 */
using System.Collections.Generic;
using UnityEngine;
using Steamworks;

public class SteamUtils : kMonoBehaviour {

	public static Dictionary<string, string> steamNames = new Dictionary<string, string>();
	public static Dictionary<CSteamID, int> steamIds = new Dictionary<CSteamID, int>();
	public static Dictionary<int, uint> imageSize_wid = new Dictionary<int, uint>();
	public static Dictionary<int, uint> imageSize_hei = new Dictionary<int, uint>();
	public static Dictionary<int, byte[]> imageRGBA = new Dictionary<int, byte[]>();
	public static Dictionary<CSteamID, bool> userInfoLoaded = new Dictionary<CSteamID, bool>();

    public static event System.Action PersonaChanged;

    public static Callback<PersonaStateChange_t> ruCallback;
    private static Callback<PersonaStateChange_t>.DispatchDelegate lf = null;

    public static CSteamID getCSteamID (string cuid) {
		// Everything after the first five characters is parsed as the number, so "steam42" gives
		// ID 42. Non-numeric text makes Convert throw, and IDs without "steam" get the default ID.
		if (cuid.IndexOf ("steam") >= 0) {
			CSteamID s = new CSteamID (System.Convert.ToUInt64(cuid.Substring (5)));
			return s;
		}
		return new CSteamID ();
	}

	public static string getSteamName (string cuid) {

		if (steamNames.ContainsKey (cuid)) {
			return steamNames [cuid];
		}

		if (cuid.IndexOf ("steam") >= 0) {
			CSteamID steamId = getCSteamID (cuid);
			string name = SteamFriends.GetFriendPersonaName (steamId);
			// Names containing "unknown" are returned but not cached, so a later call asks Steam
			// again.
			if (name.Contains ("unknown") == false) {
				steamNames [cuid] = name;
			}
			return name;
		}

		// Non-Steam IDs are returned unchanged as the name.
		return cuid;
	}

	public static int getAvatarHandle (CSteamID steamId) {
		int handle = SteamFriends.GetMediumFriendAvatar (steamId);
		return handle;
	}

	public static bool getImageSize (int avatarHandle, out uint width, out uint height) {
		bool icon = Steamworks.SteamUtils.GetImageSize (avatarHandle, out width, out height);
		return icon;
	}

	public static bool getImageRGBA (int avatarHandle, byte[] buffer, int size) {
		bool icon = Steamworks.SteamUtils.GetImageRGBA (avatarHandle, buffer, size);
		return icon;
	}

	public static void preloadAvatar (CSteamID steamId) {
		int avatarHandle = getAvatarHandle (steamId);
		uint imageWidth;
		uint imageHeight;
		getImageSize (avatarHandle, out imageWidth, out imageHeight);
		// Buffer size is width × height × 4 bytes of RGBA.
		byte[] buffer = new byte[imageWidth * imageHeight * 4];
		getImageRGBA (avatarHandle, buffer, (int)(imageWidth * imageHeight) * 4);
	}

	public static bool isUserInfoLoaded (CSteamID steamId) {
		if (steamId.m_SteamID == 0) {
			return false;
		}
		// A user counts as loaded once a request reports nothing pending. A zero ID never does.
		return RequestUserInformation (steamId) == false;
	}

	public static bool RequestUserInformation (CSteamID steamId) {
		// Once an ID records false, meaning its info is available, Steam is not asked again. An ID
		// that recorded true is asked again on every call.
		if (userInfoLoaded.ContainsKey (steamId) && userInfoLoaded [steamId] == false) {
			return false;
		}
		bool ret = SteamFriends.RequestUserInformation (steamId, false);
		userInfoLoaded [steamId] = ret;
		return ret;
	}

	public static void Init () {
		// Stored in a static field so the callback stays registered.
		ruCallback = Callback<PersonaStateChange_t>.Create (PersonaStateChangeCallback);
	}

    public static void PersonaStateChangeCallback (PersonaStateChange_t t) {
        if (PersonaChanged != null) {
            PersonaChanged();
        }
    }

}
