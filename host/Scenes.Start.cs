// The host's scene table: Init (the entry script's prefabs and, once, the persistent objects), Splash and Connect.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	static partial class Scenes
	{
		static bool persistentMade;

		/// <summary>The objects that live across scenes, made once with the first scene: the Init scene holds them, and a
		/// scene started directly (a dev tool) gets them too.</summary>
		static void Persistent()
		{
			if (persistentMade) return;
			persistentMade = true;
			// Steam's manager and the lobby sync are not made persistent by their own code: they sit on Global.
			Obj("Global", null, typeof(Global), typeof(SteamManager), typeof(SteamworksObject), typeof(SteamLobbies));
			// Two game songs, since a song never repeats.
			Placeholders<Audio, AudioClip>(Obj<Audio>("Audio"), 2);
			Sidebar();
		}

		static void Init()
		{
			MainCamera();
			Obj<Scene_Init>("Scene_Init", null, s => {
				s.shopPrefab = HubPrefab();
				s.loadingCoverPrefab = Prefab("LoadingCover", typeof(LoadingCover));
				s.unlockScreenPrefab = UnlockScreenPrefab();
				s.unlockScreenLevelUpArrow = Art("LevelUpArrow");
				s.unlockScreenTankUpgradeToken = Art("TankUpgradeToken");
				s.chalCompPrefab = Prefab("ChallengeComplete", typeof(ChallengeCompleteScreen));
				s.xpBarPrefab = Prefab("XPBar", typeof(ResultsXPBar));
				s.partUnlockSprite = Art("PartUnlock");
				s.tankShadowSprite = Art("TankShadow");
				s.transitionPrefab = Prefab("Transition", typeof(Transition));
				s.tutorialOverlayPrefab = Prefab("TutorialOverlay", typeof(TutorialOverlay));
				s.gameMessagePrefab = Prefab("GameMessage", p => Obj("OkBtn", p.transform, typeof(MouseDetector)), typeof(GameMessage));
				s.grapplePrefab = Prefab("Grapple", typeof(GrapplingHook));
				s.updateChecker = Prefab("UpdateChecker", typeof(UpdateCheckerObject));
				s.popupDialog = Prefab("PopupDialog", p => {
					Obj("Btn1", p.transform, typeof(MouseDetector));
					Obj("Btn2", p.transform, typeof(MouseDetector));
				}, typeof(PopupDialog));
				s.GamePadPOIIndicator = Prefab("GamePadPOIIndicator");
				s.leaderboardPosNotifPrefab = Prefab("LeaderboardPosNotif", typeof(LeaderboardPos));
				s.ASSASSIN_targetIndicator = Prefab("AssassinTarget");
				s.JUGGERNAUT_arrow = Prefab("JuggernautArrow");
				s.JUGGERNAUT_effect = Prefab("JuggernautEffect");
				s.SHOCCER_ball = Prefab("ShoccerBall", typeof(ShoccerBall));
				s.SHOCCER_goal = Prefab("ShoccerGoal", typeof(SHOCCER_Goal));
				s.gearTutorialPrefab = Prefab("GearTutorial");
				s.projGlowPrefab = Prefab("ProjGlow");
				s.tooltipMCPrefab = Prefab("ToolTip", typeof(ToolTipMC));
			});
		}

		/// <summary>The sidebar: the account box (its bar, tank and texts) and the hub and settings buttons.</summary>
		static void Sidebar()
		{
			var bar = Obj("Sidebar", null, typeof(Sidebar));
			Obj("Account/XPBar", bar.transform, typeof(SidebarAccount));
			Obj("Account/Tank", bar.transform, typeof(DynamicTank));
			Obj("Account/GearsBtn", bar.transform, typeof(SidebarGearsBtn));
			Obj("HubBtn", bar.transform, typeof(SidebarHubBtn));
			Obj("SettingsBtn", bar.transform, typeof(SidebarSettingsBtn));
		}

		static GameObject UnlockScreenPrefab() => Prefab("UnlockScreen", typeof(UnlockScreen));

		static void Splash()
		{
			MainCamera();
			Obj("Scene_Splash", null, typeof(Scene_Splash));
			foreach (var name in new[] { "LOGO", "GLOW", "SPRITE_glass", "PART_sparks", "PART_smoke_out" })
				Obj(name);
		}

		static void Connect()
		{
			MainCamera();
			Obj<Scene_Connect>("Scene_Connect", null, s => {
				s.backgroundGO = Obj("Background");
				s.gearExplPrefab = Prefab("GearExpl");
			});
			var logo = Obj("MenuLogo");
			Obj("Sparks", logo.transform, typeof(MenuLogoSparks));
			Obj("PressEnter").AddComponent<TMPro.TextMeshPro>().text = "PRESS ENTER";
			Obj("Status");
			Obj("Revamp");
			Obj("ConnectText", null, typeof(MenuConnectText)).transform.Find("Extra");
			Obj("ConnectGear", null, typeof(ConnectGear));
			Obj("ConnectGearSmoke");
			Obj("BackSmoke");
			Obj("ClickCollider", null, typeof(MouseDetector));
			Obj("FallItem", null, typeof(MenuFallItem));
			var ground = Obj("ConnectGround");
			ground.transform.Find("CrashedGear");
			var curve = Obj<BezierCurve>("TankPath", null, c => c.points = new List<Vector3> { new Vector3(-12f, -3f, 0f), new Vector3(-4f, -3f, 0f) });
			foreach (var tank in new[] { "GreenTank", "RedTank" })
				Obj(tank, ground.transform, typeof(DynamicTank), typeof(ConnectTank)).GetComponent<ConnectTank>().curve = curve;
		}
	}
}
