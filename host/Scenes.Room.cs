// The host's scene table: the Room scene, with its entry script and the objects its scripts find by name.
using UnityEngine;

namespace Host
{
	static partial class Scenes
	{
		/// <summary>
		/// Builds the Room scene: a main camera, the Scene_Room entry object whose prefab fields
		/// get shared prefabs for each kind of seat and room option, then the title, chat box,
		/// option panel, map selector and buttons as root objects. Children are reached by path
		/// under their parent, so a parent must exist before its children. Prefabs are cached by
		/// name, so a repeated name returns the first prefab unchanged.
		/// </summary>
		static void Room()
		{
			MainCamera();
			Obj<Scene_Room>("Scene_Room", null, s => {
				// PlayerSlot is added to the prefab root before the build action runs Kids, which
				// reads its list as path and script pairs.
				s.playerSlot_prefab = Prefab("PlayerSlot", p => Kids(p, "TankBox", typeof(MouseDetector), "TankBox/Tank", typeof(DynamicTank),
					"KickBtn", typeof(PlayerSlotKickBtn), "ReadyBtn", typeof(ReadyBtn), "BoxesEnd/MuteBtn", typeof(MouseDetector),
					"BoxesEnd/ReportBtn", typeof(MouseDetector), "BoxesEnd/Elo", typeof(ToolTip),
					"TeamBox/RightArrow", typeof(PlayerSlotTeamBoxArrow), "TeamBox/LeftArrow", typeof(PlayerSlotTeamBoxArrow)), typeof(PlayerSlot));
				s.aiSlot_prefab = Prefab("AISlot", p => Kids(p, "TankBox/Tank", typeof(DynamicTank), "BoxesEnd/KickBtn", typeof(MouseDetector),
					"Level/UpArrow", typeof(MouseDetector), "Level/DownArrow", typeof(MouseDetector),
					"TeamBox/RightArrow", typeof(AISlotTeamBoxArrow), "TeamBox/LeftArrow", typeof(AISlotTeamBoxArrow)), typeof(AISlot));
				s.additionalTankSlot_prefab = Prefab("AdditionalTankSlot", p => Kids(p, "TankBox/Tank", typeof(DynamicTank), "BoxesEnd/KickBtn", typeof(MouseDetector),
					"TeamBox/RightArrow", typeof(ATSlotTeamBoxArrow), "TeamBox/LeftArrow", typeof(ATSlotTeamBoxArrow)), typeof(AdditionalTankSlot));
				// An open seat: in a skirmish it offers a computer player or one more tank of the host's.
				s.waitingSlot_prefab = Prefab("WaitingSlot", p => Kids(p, "AddAIBtn", typeof(AddAIBtn), "AddHumanBtn", typeof(AddHumanBtn)), typeof(RoomWaitingSlot));
				s.blankSlot_prefab = Prefab("BlankSlot", typeof(RoomBlankSlot));
				// RoomOption is added before build runs, so build can fetch it with GetComponent
				// and give it the nested RoomOptionButton prefab.
				s.roomOption_prefab = Prefab("RoomOption", p => p.GetComponent<RoomOption>().buttonPrefab = Prefab("RoomOptionButton", typeof(RoomOptionButton), typeof(ToolTip)),
					typeof(RoomOption), typeof(ToolTip));
				s.menuBtnReadyCheckYes = Art("ReadyCheckYes");
				s.menuBtnReadyCheckNo = Art("ReadyCheckNo");
			});
			Kids(Obj("RoomTitle", null, typeof(RoomTitle)), "Wrench", typeof(MouseDetector), "Input", typeof(InputText));
			// The chat box's transform is kept as the parent under which the input and scroll bar
			// children are found.
			var chat = Obj<RoomChatBox>("ChatBox", null, c => c.chunkPrefab = Prefab<RoomChatChunk>("RoomChatChunk", k => k.messagePrefab = Prefab("RoomChatLine"))).transform;
			Obj<InputText>("InputText", chat, i => i.inputText = "");
			Obj<Scroller>("ScrollBar/Scroller", chat, s => s.scrollHeight = 2.3f);
			Obj("PlayerSlots");
			// The MiniMap child found under RoomOptions gets MiniTerrain first, then LobbyMiniMap
			// on that same object.
			Obj<GameOptionsHolder>("RoomOptions", null, h => h.miniTankPrefab = Prefab("MiniTank")).transform.Find("MiniMap").gameObject.AddComponent<MiniTerrain>().gameObject.AddComponent<LobbyMiniMap>();
			Obj("ControllerMap", null, typeof(ControllerMap_Room));
			Obj<RoomControllerList>("ControllerList", null, c => c.btnPrefab = Prefab("RoomMenuBtn", typeof(RoomMenuBtn)));
			// Kids runs on the MapSel object only after its setter has built the theme and box
			// prefabs.
			Kids(Obj<RoomMapSel>("MapSel", null, m => {
				m.themePrefab = Prefab("MapSelTheme", typeof(RoomMapSelTheme));
				// Each map box prefab gets a MiniTerrain on its Map child, found under the new
				// prefab's transform.
				m.boxPrefab = Prefab("MapSelBox", p => Obj("Map", p.transform, typeof(MiniTerrain)), typeof(RoomMapSelBox));
			}).gameObject, "Top/XCol", typeof(MouseDetector), "Scroller", typeof(Scroller));
			Obj("LeaveBtn", null, typeof(LeaveGameBtn));
			Obj("LaunchCountdown", null, typeof(LaunchCountdown));
			Obj("ModKillRoomBtn", null, typeof(ModKillRoomBtn));
		}
	}
}
