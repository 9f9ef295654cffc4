/*
 * Builds one slot per immediate Steam friend; there are none when Steam isn't initialized or on a
 * tester account. Slots are ordered by SortFriendSlots. They are positioned each frame from the
 * scrollbar's pct, and every 501 frames they are refreshed and sorted again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Steamworks;
using Cyclone;

public class LobbySteamFriends : kMonoBehaviour {
	List<CSteamID> friendIDs;
	List<GameObject> slots;

	void Start() {
		friendIDs = new List<CSteamID>();
		slots = new List<GameObject>();
		
		if(!SteamManager.Initialized) {
			return;
		}
		
		int friendCount = PIO.TESTER_ACCT ? 0 : SteamFriends.GetFriendCount(EFriendFlags.k_EFriendFlagImmediate);
		for (int i = 0; i < friendCount; ++i) {
			CSteamID tempId = SteamFriends.GetFriendByIndex(i, EFriendFlags.k_EFriendFlagImmediate);
			friendIDs.Add(tempId);
		}

		for(int i = 0; i < friendIDs.Count; i++) {
			var go = Spawn.GO(Scene_Lobby.instance.friendSlot_prefab, GameObject.Find("SteamFriends").transform, 0,0,-.2f,null);
			go.GetComponent<LobbyFriendSlot>().Init(friendIDs[i]);
			slots.Add(go);
		}
		OrderSlots();
	}

	int timer;
	void Update() {
		timer++;

		// The scrollbar is shown only when there are more than 9 slots.
		transform.Find("ScrollBar").transform.localScale = slots.Count > 9 ? new Vector3(1,1,1) : new Vector3(0,0,0);

		var pct = transform.Find("ScrollBar").transform.Find("Scroller").GetComponent<Scroller>().pct;

		for(int i = 0; i < slots.Count; i++) {
			// Rows are 0.42 apart, and pct shifts the list by up to slots.Count − 9.5 rows.
			var y = -.42f * (i + pct * (slots.Count-9.5f));
			Utils.SetY(slots[i].transform, y);
			// Only rows between y 0.42 and −4.1 stay active.
			slots[i].SetActive(y <= 0.42f && y >= -4.1f);
		}

		// Counts frames, not fixed ticks, so how often refreshes happen depends on frame rate.
		if(timer > 500) {
			timer = 0;

			foreach(var slot in slots)
				slot.GetComponent<LobbyFriendSlot>().Refresh();
			OrderSlots();
		}
	}

	void OrderSlots() {
		IComparer<GameObject> comp = new SortFriendSlots();
		slots.Sort(comp);
	}
}
