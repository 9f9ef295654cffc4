// The host's scene table: the Lobby (menu tree, sliders, chat, friends, daily spinner) and its prefabs.
using UnityEngine;

namespace Host
{
	static partial class Scenes
	{
		/// <summary>
		/// The Root object is tagged "Root" and parents most of the lobby's menu objects. The
		/// background and the Scene_Lobby object are made without a parent.
		/// </summary>
		static void Lobby()
		{
			MainCamera();
			var root = Obj("Root");
			root.tag = "Root";
			Obj<Scene_Lobby>("Scene_Lobby", null, s => {
				s.tourneySlot_prefab = TourneySlotPrefab();
				// Each friend slot prefab carries a JoinBtn child with its own script.
				s.friendSlot_prefab = Prefab("FriendSlot", p => Obj("JoinBtn", p.transform, typeof(SteamFriendJoinBtn)), typeof(LobbyFriendSlot));
				s.tutDialogPrefab = Prefab("TutDialog", p => {
					Obj("Dialog/Yes", p.transform, typeof(LobbyTutDialogYes));
					Obj("Dialog/No", p.transform, typeof(LobbyTutDialogNo));
				}, typeof(LobbyTutDialog));
			});
			// Each menu option is made from the MenuOption prefab held by the MenuTree.
			Obj<MenuTree>("MenuTree", root.transform, m => m.menuOptionPrefab = Prefab("MenuOption", typeof(MenuOption)));
			var sliders = Obj("Sliders", root.transform, typeof(LobbySliders)).transform;
			Obj("Slider_News", sliders, typeof(LobbyNews));
			Obj("Slider_News/WinOfTheDay", sliders, typeof(WinOfTheDayBox));
			Obj("Slider_News/WinOfTheDay/Btn", sliders, typeof(MouseDetector));
			Obj<Slider_Multiplayer>("Slider_Multiplayer", sliders, s => {
				// Each game slot gets a friend box prefab, a player count box, a ToolTip and a Map
				// child showing a MiniTerrain.
				s.slot_prefab = Prefab<GameSlot>("GameSlot", g => {
					g.friend_prefab = FriendBoxPrefab();
					g.plrCountBox_prefab = Prefab("PlayerCountBox");
					g.gameObject.AddComponent<ToolTip>();
					Obj("Map", g.transform, typeof(MiniTerrain));
				});
				s.tourneyslot_prefab = TourneySlotPrefab();
				s.titlePrefab = TitlePrefab();
			}).transform.Find("Slots");
			Obj<Slider_Singleplayer>("Slider_Singleplayer", sliders, s => {
				s.boxPrefab = Prefab("MissionBox", p => Obj("Map", p.transform, typeof(MiniTerrain)), typeof(LobbyMissionBox));
				s.titlePrefab = TitlePrefab();
			}).transform.Find("SetHolder");
			// The sliders' own buttons, and the mission sets paged by set with the arrows.
			Obj("Slider_Multiplayer/QuickJoinBtn", sliders, typeof(QuickJoinBtn));
			Obj("Slider_Singleplayer/SkirmishBtn", sliders, typeof(SkirmishButton));
			Obj("Slider_Singleplayer/FiringRangeBtn", sliders, typeof(FiringRangeBtn));
			// The SPSlots script is kept so the arrow handlers below can call it.
			var spSlots = Obj<LobbySPSlots>("Slider_Singleplayer/SPSlots", sliders, l => l.boxPrefab = Prefab("SPSlotBox"));
			foreach (var right in new[] { false, true })
				Obj<MouseDetector>("Slider_Singleplayer/SPSlots/SetHolder/Top/Arrow" + (right ? "Right" : "Left"), sliders, m => m.mouseDown = () => spSlots.ArrowClicked(right));
			Obj<Slider_Leaderboards>("Slider_Leaderboards", sliders, s => s.entryPrefab = Prefab("LeaderboardEntry", typeof(LeaderboardEntry)));
			Obj("Slider_Leaderboards/MenuTitle/A_L", sliders, typeof(MouseDetector));
			Obj("Slider_Leaderboards/MenuTitle/A_R", sliders, typeof(MouseDetector));
			var chat = Obj<LobbyChatBox>("LobbyChat", root.transform, c => {
				c.userPrefab = Prefab("ChatUser", p => Obj("Mute", p.transform, typeof(MouseDetector)), typeof(LobbyChatUserSlot));
				// This builder reads LobbyChatChunkMC from the prefab it receives, so it relies on
				// that script being on the prefab when the builder runs.
				c.chunkPrefab = Prefab("ChatChunk", p => p.GetComponent<LobbyChatChunkMC>().messagePrefab = Prefab("ChatLine"), typeof(LobbyChatChunkMC));
			}).transform;
			// The chat input starts with empty text.
			Obj<InputText>("InputText", chat, t => t.inputText = "");
			Obj<Scroller>("ScrollBar/Scroller", chat, sc => sc.scrollHeight = 2.5f);
			Obj("SteamFriends", root.transform, typeof(LobbySteamFriends));
			Obj<Scroller>("SteamFriends/ScrollBar/Scroller", root.transform, sc => sc.scrollHeight = 3.5f);
			// The menu's background: the terrain, and shots between two of its tank spots (each launch point holds where it lands).
			var inner = Obj("ActiveBack", null, typeof(ActiveBack)).transform.Find("Inner");
			Obj("Terrain", inner, typeof(ActiveBackTerrain));
			var shots = Obj<ActiveBackShots>("Shots", inner, a => a.prefab = Prefab<ActiveBackShot>("ActiveBackShot", b => {
				b.startprefab = Prefab("ShotStart");
				b.endprefab = Prefab("ShotEnd");
			})).transform;
			// The spots are mirrored. For side -1, Left sits at (-4.16, 4.03), and its End is
			// offset by (8.32, 0), which puts the landing point at x = 4.16. Right is the reverse.
			foreach (var side in new[] { -1, 1 })
			{
				var from = shots.Find(side < 0 ? "Left" : "Right");
				from.localPosition = new Vector3(4.16f * side, 4.03f, 0f);
				from.Find("End").localPosition = new Vector3(-8.32f * side, 0f, 0f);
			}
			var spinner = Obj("DailyWinSpinner", root.transform, typeof(DailyWinSpinner)).transform;
			// The spinner gets eight number slots, Num0 to Num7, each with SpinnerNum.
			for (int i = 0; i < 8; i++) Obj("Spinner/Nums/Num" + i, spinner, typeof(SpinnerNum));
		}

		static GameObject FriendBoxPrefab() => Prefab("FriendBox", typeof(GameSlotFriend));

		/// <summary>
		/// Both the lobby and the multiplayer slider call this, so each gets a tourney slot prefab
		/// with its own friend box and player count box.
		/// </summary>
		static GameObject TourneySlotPrefab() => Prefab<TourneySlot>("TourneySlot", t => {
			t.friend_prefab = FriendBoxPrefab();
			t.plrCountBox_prefab = Prefab("PlayerCountBox");
		});

		/// <summary>A list's title row, whose refresh button refreshes the server list.</summary>
		static GameObject TitlePrefab() => Prefab("ListTitle", p => Obj("RefreshBtn", p.transform, typeof(LobbyRefreshBtn)), typeof(LobbyMissionTitle));
	}
}
