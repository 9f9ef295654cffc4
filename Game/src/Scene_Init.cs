/*
 * Runs one-time global setup when the startup scene first loads. It initializes settings, content
 * and other subsystems, and copies prefabs and sprites assigned in the inspector into static
 * fields on the classes that spawn them. Game.initted makes later visits skip the setup, and
 * either way the Splash scene is loaded next.
 */
using UnityEngine;

public class Scene_Init : kMonoBehaviour
{
	public GameObject shopPrefab;

	public GameObject loadingCoverPrefab;

	public GameObject unlockScreenPrefab;

	public Sprite unlockScreenLevelUpArrow;

	public Sprite unlockScreenTankUpgradeToken;

	public GameObject chalCompPrefab;

	public GameObject xpBarPrefab;

	public Sprite partUnlockSprite;

	public Sprite tankShadowSprite;

	public GameObject transitionPrefab;

	public GameObject tutorialOverlayPrefab;

	public GameObject gameMessagePrefab;

	public GameObject grapplePrefab;

	public GameObject updateChecker;

	public GameObject popupDialog;

	public GameObject GamePadPOIIndicator;

	public GameObject leaderboardPosNotifPrefab;

	public GameObject ASSASSIN_targetIndicator;

	public GameObject JUGGERNAUT_arrow;

	public GameObject JUGGERNAUT_effect;

	public GameObject SHOCCER_ball;

	public GameObject SHOCCER_goal;

	public GameObject gearTutorialPrefab;

	public GameObject projGlowPrefab;

	public GameObject tooltipMCPrefab;

	private void Start()
	{
		if (!Game.initted)
		{
			ErrorLogging.Init();
			Settings.Init();
			Content.Init();
			MuteList.Init();
			// These assignments write into Content.C_PART, so they run after Content.Init.
			Content.C_PART.partUnlockSprite = this.partUnlockSprite;
			Content.C_PART.shadowSprite = this.tankShadowSprite;
			Hub.prefab = this.shopPrefab;
			LoadingCover.coverPrefab = this.loadingCoverPrefab;
			UnlockScreen.screenPrefab = this.unlockScreenPrefab;
			UnlockScreen.levelUpArrow = this.unlockScreenLevelUpArrow;
			UnlockScreen.tankUpgradeToken = this.unlockScreenTankUpgradeToken;
			ChallengeCompleteScreen.screenPrefab = this.chalCompPrefab;
			ChallengeCompleteScreen.XPBarPrefab = this.xpBarPrefab;
			Transition.prefab = this.transitionPrefab;
			Tutorial.prefab = this.tutorialOverlayPrefab;
			GameMessage.prefab = this.gameMessagePrefab;
			Crates.grapplePrefab = this.grapplePrefab;
			LeaderboardPos.prefab = this.leaderboardPosNotifPrefab;
			// The flag is set partway through, but the remaining setup still runs in this same
			// pass.
			Game.initted = true;
			SteamLobbies.CheckIfInvited();
			Results.Init();
			Cooldowns.Init();
			Simulator.OnEnable();
			// Both prefabs are assigned before CheckForUpdates.Init runs.
			CheckForUpdates.checkerPrefab = this.updateChecker;
			PopupDialog.dialogPrefab = this.popupDialog;
			CheckForUpdates.Init();
			SteamUtils.Init();
			KAnalytics.Init();
			GameMode.Init();
			// One indicator instance is spawned here and handed to the gamepad selection system.
			GamePadPOI.Init(Spawn.GO(this.GamePadPOIIndicator));
			GM_Assassin.targetIndicatorPrefab = this.ASSASSIN_targetIndicator;
			GM_Juggernaut.juggernautIndicatorPrefab = this.JUGGERNAUT_arrow;
			GM_Juggernaut.juggernautEffectPrefab = this.JUGGERNAUT_effect;
			GM_Shoccer.ballPrefab = this.SHOCCER_ball;
			GM_Shoccer.goalPrefab = this.SHOCCER_goal;
			GearTutorial.tutPrefab = this.gearTutorialPrefab;
			ProjGlows.prefab = this.projGlowPrefab;
			ToolTip.tooltipPrefab = this.tooltipMCPrefab;
		}
		// The Splash scene loads whether or not setup ran on this visit.
		Application.LoadLevel("Splash");
	}
}
