// Stand-in for Steamworks.NET's SteamManager sample script, which the game expects in the global namespace: Initialized
// once one has woken; it lives across scene loads and delivers Steam callbacks each frame.
using Steamworks;
using UnityEngine;

public class SteamManager : MonoBehaviour
{
	static SteamManager instance;

	public static bool Initialized => instance != null;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	void OnDestroy()
	{
		if (instance == this) instance = null;
	}

	void Update()
	{
		SteamAPI.RunCallbacks();
	}
}
