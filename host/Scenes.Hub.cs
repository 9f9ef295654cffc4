// The host's scene table: the Hub prefab (the hub's tabs and their screens), which Scene_Init hands to Hub.
using System;
using UnityEngine;

namespace Host
{
	static partial class Scenes
	{
		/// <summary>
		/// Builds the Hub prefab once: Prefab caches each prefab by name, so a later call returns
		/// the same object without running this builder again, and every nested prefab is shared
		/// the same way.
		/// </summary>
		static GameObject HubPrefab() => Prefab<Hub>("Hub", h => {
			h.hubTabPrefab = Prefab("HubTab", typeof(HubTab));
			// Arrows puts HubSettingSlot on the row and HubSettingSlotArrow on its leftArrow and
			// rightArrow children.
			h.settingsScreenPrefab = Prefab<HubScreen_Settings>("Hub_Settings", s => s.slotPrefab = Arrows("HubSettingSlot", typeof(HubSettingSlot), typeof(HubSettingSlotArrow)));
			// Screen runs this setter first, then adds the Scroller child with a scroll height of
			// 4.
			h.progressScreenPrefab = Screen<HubScreen_Progress>("Hub_Progress", s => {
				s.slotPrefab = Prefab("HubProgressSlot", typeof(HubProgressSlot));
				s.lvlSlotPrefab = Prefab("HubProgressLevelSlot", typeof(HubProgressLevelSlot));
			});
			h.tankScreenPrefab = Prefab<HubScreen_Tank>("Hub_Tank", s => {
				s.nodePrefab = Prefab<HubTankUpgradeSquare>("HubTankNode", n => n.popPrefab = Prefab("HubTankNodePop"));
				s.connectorPrefab = Prefab("HubTankConn", typeof(HubTankUpgradeConn));
				// With a parent given, Obj looks the child up by path under the screen rather than
				// making a new root.
				Obj("UpgResetBtn", s.transform, typeof(HubTankUpgResetBtn));
			});
			h.partsScreenPrefab = Prefab<HubScreen_Parts>("Hub_Parts", s => {
				s.slotPrefab = Arrows("HubPartSlot", typeof(PartPickerSlot), typeof(PartPickerSlotArrow));
				Obj("Tank", s.transform, typeof(DynamicTank));
			});
			h.weaponsScreenPrefab = Screen<HubScreen_Weapons>("Hub_Weapons", s => {
				s.slotPrefab = Prefab<HubWeaponSlot>("HubWeaponSlot", w => {
					w.iconPrefab = Prefab("HubWeaponIcon");
					w.sepPrefab = Prefab("HubWeaponSep");
				});
				Obj<WeaponsShowcase>("Showcase", s.transform, w => w.boxPrefab = Prefab("ShowcaseWep", typeof(ShowcaseWep)));
			});
			h.itemsScreenPrefab = Prefab<HubScreen_Items>("Hub_Items", s => s.slotPrefab = Prefab("HubItemSlot", typeof(BigItemSlot)));
			h.challengesScreenPrefab = Screen<HubScreen_Challenges>("Hub_Challenges", s => s.slotPrefab = Prefab("HubChallengeSlot", typeof(HubChallengeSlot)));
			h.clanScreenPrefab = Screen<HubScreen_Clan>("Hub_Clan", s => {
				// Prefab adds ClanMemberSlot before this builder runs, so the script is on the
				// slot before its Check, X and KickX children get their MouseDetectors.
				s.memberSlotPrefab = Prefab("ClanMemberSlot", p => Kids(p, "Check", typeof(MouseDetector), "X", typeof(MouseDetector), "KickX", typeof(MouseDetector)), typeof(ClanMemberSlot));
				s.clanMessageChunkPrefab = Prefab("ClanMessageChunk", typeof(ClanMessageChunk));
				// Kids reads its arguments as path and type pairs; a path such as Popup/JoinBtn is
				// found as a nested child.
				Kids(s.gameObject, "Popup/JoinTagInput", typeof(InputText), "Popup/CreateTagInput", typeof(InputText), "Popup/CreateNameInput", typeof(InputText),
					"Popup/JoinBtn", typeof(MouseDetector), "Popup/CreateBtn", typeof(MouseDetector), "InputText", typeof(InputText), "PostBtn", typeof(MouseDetector),
					"LeaveClanBtn", typeof(MouseDetector), "Title", typeof(HubClanTitle), "Title/Input", typeof(InputText), "Title/Wrench", typeof(MouseDetector));
				// Each field empty, in a 2 x 0.4 box of its own a row below the one before, where a click gives it the keyboard.
				float y = 0f;
				// Runs after Kids so all five InputText fields exist; with y starting at 0 the nth
				// field found gets y = -0.5n, so the fifth sits at -2.5, each relative to its own
				// parent.
				foreach (var input in s.GetComponentsInChildren<InputText>())
				{
					input.inputText = "";
					input.width = 2f;
					input.height = 0.4f;
					input.transform.localPosition = new Vector3(0f, y -= 0.5f, 0f);
				}
			});
			h.shopScreenPrefab = Screen<HubScreen_Shop>("Hub_Shop", s => {
				s.tabPrefab = Prefab("ShopTab", typeof(ShopTabSlot));
				// Five tile prefabs; a tile with no extra children passes an empty list, and Tile
				// still gives its BuyBtn child a ShopTileBuyBtn.
				s.tilePrefabs = new[] {
					Tile("ShopTile_Weapon", typeof(ShopTile_Weapon)), Tile("ShopTile_Map", typeof(ShopTile_Map), "Map", typeof(MiniTerrain)),
					Tile("ShopTile_Part", typeof(ShopTile_Part), "Tank", typeof(DynamicTank)), Tile("ShopTile_Song", typeof(ShopTile_Song), "PlayBtn", typeof(MouseDetector)),
					Tile("ShopTile_Theme", typeof(ShopTile_Theme))
				};
			});
			h.songScreenPrefab = Prefab<HubScreen_Songs>("Hub_Songs", s => s.slotPrefab = Prefab("HubSongSlot", typeof(MouseDetector)));
			// The hub root's X child becomes clickable through a MouseDetector.
			h.transform.Find("X").gameObject.AddComponent<MouseDetector>();
		});

		/// <summary>A hub screen that scrolls: its Scroller child runs 4 units.</summary>
		static GameObject Screen<T>(string name, Action<T> set) where T : Component
			=> Prefab<T>(name, s => {
				set(s);
				// Added after the caller's setter has run, so the setter's children and fields are
				// already in place.
				Obj<Scroller>("Scroller", s.transform, sc => sc.scrollHeight = 4f);
			});

		/// <summary>A picker row: its script, and a left and a right arrow with the arrow script.</summary>
		static GameObject Arrows(string name, Type slot, Type arrow) => Prefab(name, p => Kids(p, "leftArrow", arrow, "rightArrow", arrow), slot);

		/// <summary>A shop tile: its script, the buy button and the children its script looks up.</summary>
		static GameObject Tile(string name, Type tile, params object[] kids) => Prefab(name, p => Kids(p, kids).transform.Find("BuyBtn").gameObject.AddComponent<ShopTileBuyBtn>(), tile);
	}
}
