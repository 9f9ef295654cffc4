// The host's scene table: the Tournament scene, with its entry script and the objects its scripts find by name.
using UnityEngine;

namespace Host
{
	static partial class Scenes
	{
		static void Tournament()
		{
			MainCamera();
			var root = Obj("Root", null, typeof(Scene_Tournament));
			root.tag = "Root";
			root.transform.Find("Loading/Players");
			Obj<TourneyOptionsHolder>("TourneyOptions", root.transform, h => h.tourneyOption_prefab =
				Prefab<TourneyOption>("TourneyOption", o => o.buttonPrefab = Prefab("TourneyOptionButton", typeof(TourneyOptionButton))));
			Obj<BracketDisplay>("Bracket", root.transform, b => {
				b.matchPrefab = Prefab("BracketMatch", typeof(BracketMatch));
				b.sepPrefab = Prefab("BracketSep");
				b.titlePrefab = Prefab("BracketTitle");
				b.bracketSlotPrefab = Prefab("BracketSlot", typeof(BracketSlot));
			});
			Kids(Obj<TournamentChatBox>("Chat", root.transform, c => c.chunkPrefab = Prefab("TourneyChatChunk", typeof(TournamentChatChunk))).gameObject,
				"InputText", typeof(InputText), "ScrollBar/Scroller", typeof(Scroller));
			Kids(Obj<TourneyPlayerList>("Players", root.transform, l => l.slotPrefab = Prefab("TourneyPlayerSlot", typeof(TourneyPlayerSlot))).gameObject,
				"ScrollBar/Scroller", typeof(Scroller));
			Obj("LeaveBtn", root.transform, typeof(TourneyLeaveBtn));
		}
	}
}
