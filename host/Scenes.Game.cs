// The host's scene table: the Game and Results scenes, with their entry scripts and the objects their scripts find by name.
using UnityEngine;

namespace Host
{
	static partial class Scenes
	{
		/// <summary>Placeholder sprites in the script's sprite and sprite-array fields.</summary>
		static T Arts<T>(T script) where T : Component => Placeholders<T, Sprite>(script, 1);

		/// <summary>
		/// The loaded resources (trail, projectile prefabs, effects) get their scripts first,
		/// before any scene object is made. The pixelProj lookup below depends on the loop having
		/// added that script.
		/// </summary>
		static void GameScene()
		{
			// The catalogue's fallback trail (the engine's placeholder) carries the game's Trail script, as Proj reads it.
			var trail = Resources.Load<GameObject>("Trails/regTrail");
			// The check keeps a second load of this scene from adding another Trail to the same
			// loaded asset.
			if (trail.GetComponent<Trail>() == null) trail.AddComponent<Trail>();
			// Its projectile prefabs and effects carry the game's script of their name (bfgProjPrefab: bfgProj, blackholeEffect:
			// Effect_Blackhole); the children a script looks up are made as it looks.
			foreach (var folder in new[] { "ProjPrefabs", "Effects" })
				foreach (var p in Resources.LoadAll<GameObject>(folder))
				{
					// The prefab name is turned into a script type name. "bfgProjPrefab" drops
					// "Prefab" to give bfgProj. "blackholeEffect" drops "Effect" to give
					// "Effect_blackhole", which the ignoreCase lookup resolves to
					// Effect_Blackhole. With throwOnError set, a name without a matching script
					// throws, and Runner.Guard prints that error.
					var script = typeof(Proj).Assembly.GetType(folder == "Effects" ? "Effect_" + p.name.Replace("Effect", "") : p.name.Replace("Prefab", ""), true, true);
					// As with the trail, a script already on the asset isn't added again.
					if (p.GetComponent(script) == null) p.AddComponent(script);
				}
			// This line must come after the loop, which gives pixelProjPrefab its pixelProj
			// script. Without that, GetComponent would find nothing.
			Resources.Load<GameObject>("ProjPrefabs/pixelProjPrefab").GetComponent<pixelProj>().pixelSquarePrefab = Prefab("PixelSquare");
			MainCamera();
			// All of Scene_Game's prefab fields are filled inside its configure step. Some prefabs
			// get child objects from a builder that receives the prefab, such as the Tank's
			// DynamicTank child next to its TankMC script.
			Obj<Scene_Game>("Scene_Game", null, s => {
				s.tankPrefab = Prefab("Tank", p => Obj("DynamicTank", p.transform, typeof(DynamicTank)), typeof(TankMC));
				s.projPrefab = Prefab("Proj", typeof(Proj));
				s.explPrefab = Prefab("Expl", typeof(Expl));
				s.gridBoxPrefab = Prefab<GridBox>("GridBox", g => g.tabPrefab = Prefab("GridBoxTab", typeof(GridBoxTab)));
				s.floaterPrefab = Prefab("Floater", typeof(Floater));
				s.chatChunkPrefab = Prefab<ChatChunk>("GameChatChunk", k => k.messagePrefab = Prefab("GameChatLine"));
				s.chatBubblePrefab = Prefab("ChatBubble", typeof(ChatBubble));
				s.cratePrefab = Prefab("Crate", typeof(CrateMC));
				s.wepDropFlyerPrefab = Prefab("WepDropFlyer", typeof(WepDropFlyer));
				s.crateLootFlyerPrefab = Prefab("CrateLootFlyer", typeof(CrateLootFlyer));
				s.xpFlyerPrefab = Prefab("XPFlyer", typeof(XPFlyer));
				s.tankTooltipPrefab = Prefab("TankTooltip", p => Obj("Mute", p.transform, typeof(MouseDetector)), typeof(TankTooltip));
				s.regenPlusPrefab = Prefab("RegenPlus", typeof(RegenPlus));
				s.gearPrefab = Prefab("Gear", typeof(Gear));
				s.prop_weaponDropPrefab = Prefab("WeaponDrop", typeof(WeaponDropMC));
				// The item overlays take a click anywhere on the screen (10 units high, 16:9).
				System.Action<GameObject> screenWide = p => p.AddComponent<BoxCollider2D>().size = new Vector2(17.8f, 10f);
				s.jetpackOverlayPrefab = Prefab("JetpackOverlay", screenWide, typeof(jetpackUseOverlay));
				s.empOverlayPrefab = Prefab("EmpOverlay", screenWide, typeof(empUseOverlay));
				s.supplyDropPrefab = Prefab<Item_SupplyDropCrate>("SupplyDrop", c => c.popPrefab = Prefab("SupplyDropPop"));
				s.tracerDotPrefab = Prefab("TracerDot", typeof(TracerDot));
				s.CHARGE_FlyerPrefab = Prefab("ChargeFlyer", typeof(CHARGE_Flyer));
				// Effects and props that their code only places and destroys.
				s.cratePop = Prefab("CratePop");
				// These prefabs are given no script.
				s.wepDropPop = Prefab("WepDropPop");
				s.fireDust = Prefab("FireDust");
				s.tankExpl = Prefab("TankExpl");
				s.prop_buffPrefab = Prefab("PropBuff");
				s.buffPop = Prefab("BuffPop");
				s.prop_bumperPrefab = Prefab("PropBumper");
				s.prop_cbumperPrefab = Prefab("PropCBumper");
				s.prop_portalPrefab = Prefab("PropPortal");
				s.prop_targetPrefab = Prefab("PropTarget");
				s.prop_gearHeliPrefab = Prefab("PropGearHeli");
				s.prop_teleHeliPrefab = Prefab("PropTeleHeli");
				s.targetPop = Prefab("TargetPop");
				s.gearHeliPop = Prefab("GearHeliPop");
				s.teleHeliPop = Prefab("TeleHeliPop");
				s.jetpackEffectPrefab = Prefab("JetpackEffect");
				s.empBlastPrefab = Prefab("EmpBlast");
				s.teleportEffectPrefab = Prefab("TeleportEffect");
			});
			// Each of these objects gets a Camera component and no parent.
			foreach (var name in new[] { "UI Camera", "Back Camera", "Collider Camera", "Glow Camera" })
				Obj(name, null, typeof(Camera));
			foreach (var name in new[] { "GlowRT", "RainStorm", "DragAIInd" })
				Obj(name);
			// These two get tags as well as names.
			Obj("BackSmoke").tag = "BackSmoke";
			Obj("BackWind").tag = "BackWind";
			Obj("Terrain", null, typeof(Terrain));
			foreach (var script in new[] { typeof(TopHUD), typeof(Aimer), typeof(AimerControllerVisuals), typeof(WindInd), typeof(TurnTimer),
				typeof(HUDHealthArmorInd), typeof(XPPraise) })
				Obj(script.Name, null, script);
			// HUD is created here as the parent. The slash path puts WeaponGridBack below it, and
			// the GameObject.Find("HUD") further down depends on this object already existing.
			Obj("WeaponGrid/WeaponGridBack", Obj("HUD", null, typeof(HUD)).transform, typeof(HUDWeaponGridBack));
			Obj<Debris>("Debris", null, d => d.rocks = new[] { Prefab("Rock") });
			Arts(Obj<Background>("Background"));
			Arts(Obj<GameXPInd>("GameXPInd", null, x => x.skillShotPrefab = Prefab("SkillShot")));
			Obj<WeaponSelector>("WeaponSelector", null, w => w.tabPrefab = Prefab("WepTab", typeof(HUDWepTab)));
			// The weapon grid's arrows (the selector fades and enables them), the fuel gauge, fire button, mission panel and tip,
			// chat button, last turn's damage, and the battlefield's edge collider, zoom and shadow.
			var grid = GameObject.Find("HUD").transform;
			Obj("WeaponGrid/LeftScroller", grid, typeof(WeaponGridScroller));
			// Only the right scroller sets right. The left one keeps the field's default.
			Obj<WeaponGridScroller>("WeaponGrid/RightScroller", grid, w => w.right = true);
			foreach (var script in new[] { typeof(FuelInd), typeof(MissionStats), typeof(MissionTip), typeof(EnterToChat), typeof(TerrainEdgeCollider),
				typeof(Zoomer), typeof(BattlefieldShadow) })
				Obj(script.Name, null, script);
			Arts(Obj<FireBtn>("FireBtn"));
			Obj<TurnTotalsInd>("TurnTotalsInd", null, t => t.slotPrefab = Prefab("TurnTotalsSlot", typeof(TurnTotalsSlot)));
			Obj("MissionResetBtn", null, typeof(MissionResetBtn));
			// The ItemSelector is built and given placeholder art first. Its transform then
			// parents the list's Back, which takes mouse input through MouseDetector.
			Obj("ItemList/Back", Arts(Obj<ItemSelector>("ItemSelector", null, i => i.itemListBoxPrefab = Prefab("ItemListBox", typeof(ItemListBox)))).transform, typeof(MouseDetector));
			// The game chat box gets InputText and Top children with their scripts. Its scroller
			// below scrolls 3.35 units, against 2.5 in the lobby chat.
			var chat = Kids(Obj("GameChatBox", null, typeof(GameChatBox)), "InputText", typeof(InputText), "Top", typeof(GameChatBoxTop)).transform;
			Obj<Scroller>("ScrollBar/Scroller", chat, s => s.scrollHeight = 3.35f);
		}

		/// <summary>
		/// The Results scene builds Scene_Results with its prefab fields, then its bar, indicator,
		/// backgrounds and skip button.
		/// </summary>
		static void Results()
		{
			MainCamera();
			Obj<Scene_Results>("Scene_Results", null, s => {
				s.unlockScreenPrefab = UnlockScreenPrefab();
				s.resultTankPrefab = Prefab("ResultTank", p => Obj("DynamicTank", p.transform, typeof(DynamicTank)), typeof(ResultTankMC));
				s.resultTankExpl = Prefab("ResultTankExpl");
				s.bonusMCPrefab = Prefab("BonusMC", p => Obj("XPBar", p.transform, typeof(ResultsXPBar)), typeof(BonusMC));
				s.wepBonusMCPrefab = Prefab<BigWeaponSlot>("WepBonusMC", w => { w.iconPrefab = Prefab("WepBonusIcon"); w.sepPrefab = Prefab("WepBonusSep"); });
				s.itemBonusMCPrefab = Prefab("ItemBonusMC", typeof(BigItemSlot));
				s.resultGearPrefab = Prefab("ResultGear", typeof(ResultGear));
				s.tempAudio = Prefab("TempAudio");
				// Arts runs after the prefab fields are set, giving Scene_Results' own sprite
				// fields placeholders.
				Arts(s);
			});
			Obj("XPBar", null, typeof(ResultsXPBar));
			Obj("GearInd", null, typeof(ResultsGearInd));
			Obj("ResultsBackGround", null, typeof(ResultsBackGround));
			Obj("ResultsGround", null, typeof(ResultsGround));
			foreach (var name in new[] { "ResultsWords", "WepBonusHolder", "FFControls" })
				Obj(name);
			Obj("SkipBtn", null, typeof(SkipResultsBtn));
		}
	}
}
