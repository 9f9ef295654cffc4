// The host's scene table: the Tournament scene, with its entry script and the objects its scripts find by name.
using UnityEngine;

namespace Host
{
	static partial class Scenes
	{
		/// <summary>
		/// Builds the Tournament scene under one root object tagged Root that carries
		/// Scene_Tournament. The options panel, bracket, chat and player list are children found by
		/// path under that root, and each gets its prefab fields set. One loop gives both the chat
		/// and the player list the same scroller setup, and the winner's fireworks reuse the
		/// Emitter.
		/// </summary>
		static void Tournament()
		{
			MainCamera();
			var root = Obj("Root", null, typeof(Scene_Tournament));
			root.tag = "Root";
			root.transform.Find("Loading/Players");
			Obj<TourneyOptionsHolder>("TourneyOptions", root.transform, h => h.tourneyOption_prefab =
				Prefab<TourneyOption>("TourneyOption", o => o.buttonPrefab = Prefab("TourneyOptionButton", typeof(TourneyOptionButton))));
			Obj<BracketDisplay>("Bracket", root.transform, b => {
				b.bracketSlotPrefab = Prefab("BracketSlot", p => Obj("Tank", p.transform, typeof(DynamicTank)), typeof(BracketSlot));
				// The match prefab reuses the slot prefab just stored in b.bracketSlotPrefab, so
				// the slot line must come first.
				b.matchPrefab = Prefab<BracketMatch>("BracketMatch", m => m.slotPrefab = b.bracketSlotPrefab);
				b.sepPrefab = Prefab("BracketSep");
				b.titlePrefab = Prefab("BracketTitle");
			});
			// The champion's fireworks: a rocket a second, bursting half a second later.
			var fireworks = Obj<Emitter>("Bracket/WinnerBack/Fireworks", root.transform, e => { e.every = 50; e.count = 1; });
			fireworks.GetComponent<ParticleSystem>().startLifetime = 0.5f;
			fireworks.gameObject.AddComponent<TourneyFireworksSounds>();
			Obj<TournamentChatBox>("Chat", root.transform, c => c.chunkPrefab = Prefab<TournamentChatChunk>("TourneyChatChunk", k => k.messagePrefab = Prefab("TourneyChatLine")));
			Obj<InputText>("Chat/InputText", root.transform, i => i.inputText = "");
			Obj<TourneyPlayerList>("Players", root.transform, l => l.slotPrefab = Prefab("TourneyPlayerSlot", typeof(TourneyPlayerSlot)));
			// Each list's scroller sits at its name plus /ScrollBar/Scroller under the root, for
			// example Chat/ScrollBar/Scroller.
			foreach (var list in new[] { "Chat", "Players" })
				Obj<Scroller>(list + "/ScrollBar/Scroller", root.transform, s => s.scrollHeight = 2f);
			Obj("LeaveBtn", root.transform, typeof(TourneyLeaveBtn));
		}
	}
}
