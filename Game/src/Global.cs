/*
 * A persistent object that passes Unity's frame callbacks on to static systems and turns each
 * scene load into the SceneChange event; it marks itself to survive scene loads.
 */
using UnityEngine;
using UnityEngine.Profiling;
using UnityEngine.SceneManagement;

public class Global : kMonoBehaviour {

	public static bool lobbyLoadRetryMission = false;

	public static event System.Action SceneChange;

	void Start() {
		Profiler.maxNumberOfSamplesPerFrame = -1;
		SceneManager.sceneLoaded += LevelWasLoaded;
		DontDestroyOnLoad(gameObject);
	}

	void FixedUpdate() {
		GamePad.FixedUpdate();
		LobbyChat.FixedUpdate();
		Timers.FixedUpdate();
		ChallengeCompleteScreen.OnFrm();
		GamePadPOI.FixedUpdate();
		LeaderboardPos.OnFrm();
	}

	void Update() {
		LoadingCover.OnFrm();
		GamePadPOI.Update();
		SteamAvatars.Update();
	}
	void LateUpdate() {
		GamePad.LateUpdate();
	}

	void OnGUI() {
		GamePadPOI.OnGUI();
	}

	void LevelWasLoaded(Scene scene, LoadSceneMode mode) {
		if(SceneChange!=null) SceneChange();
	}
}
