/*
 * Builds and drives the multiplayer lobby list. Redraw turns the lobby's game and tournament rooms
 * into slot objects, splits each kind into joinable and other lists, sorts them and stacks them
 * under four titles. The four static lists form one flat index in the order open games, open
 * tournaments, other games, other tournaments, and GetBoxAtIndex, each slot's boxIndex and the
 * static selIndex all share it. Update and the static mouse methods move selIndex, and FixedUpdate
 * eases a highlight and the scroll toward the selected box.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using PlayerIOClient;
using System.Linq;

public class Slider_Multiplayer : MonoBehaviour {

	/// <summary>
	/// Static, so the static MouseEntered and MouseClicked share this selection with every
	/// instance.
	/// </summary>
	private static int selIndex = 0;
	private float selIndexLag;

	public static List<GameObject> open_slots = new List<GameObject>();
	public static List<GameObject> slots = new List<GameObject>();
	public static List<GameObject> open_tourneyslots = new List<GameObject>();
	public static List<GameObject> tourneyslots = new List<GameObject>();

	public GameObject slot_prefab;
	public GameObject tourneyslot_prefab;
	public GameObject titlePrefab;

	/// <summary>
	/// Scroll target. FixedUpdate shifts it to keep the selected box on screen, and the transform
	/// eases toward it.
	/// </summary>
	private float Y = 4.4f;
	
	private List<GameObject> titles = new List<GameObject>();

	private float EDGE_PADDING = 2;

	class Placeholder
	{
		public Vector3 pos;
		public FamilyDef fam;
		public GameObject gameobject;
	}

	// Use this for initialization
	public void Start () {
		open_slots.Clear();
		open_tourneyslots.Clear();
		slots.Clear();
		tourneyslots.Clear();
	}
	
	// Update is called once per frame
	public void Update () {
		// Input is read only while the slider has focus, its focus fade is above 0.9 and the lobby
		// is on the multiplayer panel.
		if (MenuTree.SelSlider && MenuTree.selSliderLag > 0.9f && LobbySliders.state == LobbySliders.SliderState.MP) {
			if (Input.GetKeyDown(KeyCode.UpArrow) || GamePad.GetAxisDirPast(GamePad.Axis.LeftStick, GamePad.Dir.Up, 15, 4)) {
				selIndex = (int)Mathf.Max(0, selIndex - 1);
			}
			if (Input.GetKeyDown(KeyCode.DownArrow) || GamePad.GetAxisDirPast(GamePad.Axis.LeftStick, GamePad.Dir.Down, 15, 4)) {
				// Clamped to the last box of all four lists. With no boxes this gives -1, which
				// GetBoxAtIndex maps to null.
				selIndex = (int)Mathf.Min(open_slots.Count + open_tourneyslots.Count + slots.Count + tourneyslots.Count - 1, selIndex + 1);
			}
			if (Input.GetKeyDown(KeyCode.LeftArrow) || GamePad.GetAxisDirPast(GamePad.Axis.LeftStick, GamePad.Dir.Left, 15, 4)) {
				MenuTree.SelSlider = false;
			}
			if (Input.GetKeyDown(KeyCode.Return) || GamePad.GetButtonDown(GamePad.Button.A)) {
				MouseClicked(selIndex);
			}
			
			if (Input.GetKeyDown(KeyCode.Escape) || GamePad.GetButtonDown(GamePad.Button.B) || GamePad.GetButtonDown(GamePad.Button.X)) {
				MenuTree.SelSlider = false;
			}
		}
	}
	
	void FixedUpdate () {
		// Eases halfway toward selIndex each step. Going from 2 to 3, it reads 2.5, then 2.75.
		selIndexLag = (selIndexLag + selIndex) / 2f;
		
		for (var i = 0; i < open_slots.Count; i++) {
			// The highlight is 1 minus the distance from the smoothed selection, floored at 0 and
			// scaled by slider focus. At 2.75, box 3 gets 0.75, box 2 gets 0.25 and the rest get
			// 0. Later loops offset i by the lists before them.
			open_slots[i].Comp<GameSlot>().controllerSel = (1E0f - Mathf.Min(1, Mathf.Abs(selIndexLag - i))) * MenuTree.selSliderLag;
		}
		for (var i = 0; i < open_tourneyslots.Count; i++) {
			open_tourneyslots[i].Comp<TourneySlot>().controllerSel = (1E0f - Mathf.Min(1, Mathf.Abs(selIndexLag - (open_slots.Count + i)))) * MenuTree.selSliderLag;
		}
		for (var i = 0; i < slots.Count; i++) {
			slots[i].Comp<GameSlot>().controllerSel = (1E0f - Mathf.Min(1f, Mathf.Abs(selIndexLag - (open_slots.Count+open_tourneyslots.Count + i)))) * MenuTree.selSliderLag;
		}
		for (var i = 0; i < tourneyslots.Count; i++) {
			tourneyslots[i].Comp<TourneySlot>().controllerSel = (1E0f - Mathf.Min(1f, Mathf.Abs(selIndexLag - (open_slots.Count + open_tourneyslots.Count + slots.Count + i)))) * MenuTree.selSliderLag;
		}

		var selBox = GetBoxAtIndex(selIndex);
		if (selBox != null) {
			// If the selected box, shifted by Y, passes orthographicSize minus the padding in
			// either direction, Y moves by the overshoot. With size 5 the limit is ±3, so a boxY
			// of -3.6 adds 0.6 to Y.
			var boxY = selBox.transform.localPosition.y + Y;
			if (boxY > Camera.main.orthographicSize - EDGE_PADDING) {
				Y -= boxY - (Camera.main.orthographicSize - EDGE_PADDING);
			}
			if (boxY < -1 * (Camera.main.orthographicSize - EDGE_PADDING)) {
				Y -= boxY - (-1 * Camera.main.orthographicSize + EDGE_PADDING);
			}
		}
		transform.SetY((transform.position.y + Y) / 2f);

		// Only the other-games slots are toggled, and they stay active while their world y is
		// within 6 of zero.
		for (var i = 0; i < slots.Count; i++) {
			slots[i].gameObject.SetActive(System.Math.Abs(slots[i].transform.position.y) < 6);
		}
	}

	/// <summary>
	/// Subtracts each list's count in flat order. With 2 open games, 1 open tournament and 3 other
	/// games, index 4 becomes 2, then 1, which returns slots[1].
	/// </summary>
	public static GameObject GetBoxAtIndex(int i) {
		if (i < 0) {
			return null;
		}
		if (i < open_slots.Count) {
			return open_slots[i];
		}
		i -= open_slots.Count;
		if (i < open_tourneyslots.Count) {
			return open_tourneyslots[i];
		}
		i -= open_tourneyslots.Count;
		if (i < slots.Count) {
			return slots[i];
		}
		i -= slots.Count;
		if (i < tourneyslots.Count) {
			return tourneyslots[i];
		}
		return null;
	}

	public void Redraw() {
		titles.DestroyAndClear();
		open_slots.DestroyAndClear();
		open_tourneyslots.DestroyAndClear();
		slots.DestroyAndClear();
		tourneyslots.DestroyAndClear();

		for (var i = 0; i < Scene_Lobby.rooms.Count; i++) {
			var p = Spawn.GO(slot_prefab, transform.Find("Slots"));
			p.GetComponent<GameSlot>().init(Scene_Lobby.rooms[i]);
			// CanJoin picks the section: joinable rooms go to the open lists, and the rest go to
			// the other lists.
			if (p.GetComponent<GameSlot>().CanJoin()) {
				open_slots.Add(p);
			}
			else {
				slots.Add(p);
			}
		}
		for (var i = 0; i < Scene_Lobby.tourneyRooms.Count; i++) {
			var p = Spawn.GO(tourneyslot_prefab, transform.Find("Slots"));
			p.GetComponent<TourneySlot>().init(Scene_Lobby.tourneyRooms[i]);
			if (p.GetComponent<TourneySlot>().CanJoin()) {
				open_tourneyslots.Add(p);
			}
			else {
				tourneyslots.Add(p);
			}
		}
		
		// Layout offset, separate from the field Y. Each title takes 0.5 and each slot 0.45, going
		// down.
		float Y = 0;
		var slotT = Spawn.GO(titlePrefab, transform.Find("Slots"), 0, Y, -0.2f);
		slotT.GetComponent<LobbyMissionTitle>().Init("OPEN GAMES");
		titles.Add(slotT);
		Y -= 0.5f;

		// Sorting comes before positions and boxIndex are set, so boxIndex follows the on-screen
		// order.
		open_slots.Sort(GameSlotSort);

		for (var i = 0; i < open_slots.Count; i++) {
			open_slots[i].transform.localPosition = new Vector3(0, Y, -0.1f);
			Y -= 0.45f;
			open_slots[i].Comp<GameSlot>().boxIndex = i;
		}

		slotT = Spawn.GO(titlePrefab, transform.Find("Slots"), 0, Y, -0.2f);
		slotT.GetComponent<LobbyMissionTitle>().Init("OPEN TOURNAMENTS");
		titles.Add(slotT);
		Y -= 0.5f;

		open_tourneyslots.Sort(TourneySlotSort);

		for (var i = 0; i < open_tourneyslots.Count; i++) {
			open_tourneyslots[i].transform.localPosition = new Vector3(0, Y, -0.1f);
			Y -= 0.45f;
			open_tourneyslots[i].Comp<TourneySlot>().boxIndex = open_slots.Count + i;
		}

		slotT = Spawn.GO(titlePrefab, transform.Find("Slots"), 0, Y, -0.2f);
		slotT.GetComponent<LobbyMissionTitle>().Init("OTHER GAMES");
		titles.Add(slotT);
		Y -= 0.5f;

		slots.Sort(GameSlotSort);

		for (var i = 0; i < slots.Count; i++) {
			slots[i].transform.localPosition = new Vector3(0, Y, -0.1f);
			Y -= 0.45f;
			slots[i].Comp<GameSlot>().boxIndex = open_slots.Count + open_tourneyslots.Count + i;
		}

		slotT = Spawn.GO(titlePrefab, transform.Find("Slots"), 0, Y, -0.2f);
		slotT.GetComponent<LobbyMissionTitle>().Init("OTHER TOURNAMENTS");
		titles.Add(slotT);
		Y -= 0.5f;

		tourneyslots.Sort(TourneySlotSort);

		for (var i = 0; i < tourneyslots.Count; i++) {
			tourneyslots[i].transform.localPosition = new Vector3(0, Y, -0.1f);
			Y -= 0.45f;
			tourneyslots[i].Comp<TourneySlot>().boxIndex = open_slots.Count + open_tourneyslots.Count + slots.Count + i;
		}
	}

	/// <summary>
	/// Sorts ascending by rank: 4 if playing, 3 if users reach the cap, 2 if LvlInsideDiff fails, 1
	/// if no friend is present, else 0. TourneySlotSort uses STARTED for rank 4.
	/// </summary>
	private int GameSlotSort(GameObject g1, GameObject g2) {
		var s1 = g1.GetComponent<GameSlot>().PLAYING ?
				 4
				 : g1.GetComponent<GameSlot>().r.OnlineUsers >= Convert.ToInt32(g1.GetComponent<GameSlot>().r.RoomData["cap"]) ?
				 3
				 : !LvlInsideDiff(g1.GetComponent<GameSlot>().r) ?
				 2
				 : !g1.GetComponent<GameSlot>().HasFriend() ?
				 1
				 : 0;

		var s2 = g2.GetComponent<GameSlot>().PLAYING ?
				4
				: g2.GetComponent<GameSlot>().r.OnlineUsers >= Convert.ToInt32(g2.GetComponent<GameSlot>().r.RoomData["cap"]) ?
				3
				: !LvlInsideDiff(g2.GetComponent<GameSlot>().r) ?
				2
				: !g2.GetComponent<GameSlot>().HasFriend() ?
				1
				: 0;

		return s1.CompareTo(s2);
	}

	private int TourneySlotSort(GameObject g1, GameObject g2) {
		var s1 = g1.GetComponent<TourneySlot>().STARTED ?
				 4
				 : g1.GetComponent<TourneySlot>().r.OnlineUsers >= Convert.ToInt32(g1.GetComponent<TourneySlot>().r.RoomData["cap"]) ?
				 3
				 : !LvlInsideDiff(g1.GetComponent<TourneySlot>().r) ?
				 2
				 : !g1.GetComponent<TourneySlot>().HasFriend() ?
				 1
				 : 0;

		var s2 = g2.GetComponent<TourneySlot>().STARTED ?
				4
				: g2.GetComponent<TourneySlot>().r.OnlineUsers >= Convert.ToInt32(g2.GetComponent<TourneySlot>().r.RoomData["cap"]) ?
				3
				: !LvlInsideDiff(g2.GetComponent<TourneySlot>().r) ?
				2
				: !g2.GetComponent<TourneySlot>().HasFriend() ?
				1
				: 0;

		return s1.CompareTo(s2);
	}

	/// <summary>
	/// With both keys present and host_lvl at least 1, it passes when the level gap is at most
	/// lvldiff. Host 10 and player 7 passes with lvldiff 3 and fails with 2.
	/// </summary>
	public static bool LvlInsideDiff(RoomInfo r) {
		return
		r.RoomData.ContainsKey("host_lvl")
		&& r.RoomData.ContainsKey("lvldiff") 
		&& Convert.ToInt32(r.RoomData["host_lvl"]) >= 1
		&& !(Mathf.Abs(Convert.ToInt32(r.RoomData["host_lvl"]) - Me.getXPLevel()) > Convert.ToInt32(r.RoomData["lvldiff"]));
	}


	public static void MouseEntered(int index) {
		MenuTree.SelSlider = true;
		selIndex = index;
	}

	/// <summary>
	/// Sets the selection, then joins whichever slot kind the box holds. An index with no box does
	/// nothing.
	/// </summary>
	public static void MouseClicked(int index) {
		MenuTree.SelSlider = true;
		selIndex = index;
		var box = GetBoxAtIndex(selIndex);
		if (box != null) {
			if (box.GetComponent<GameSlot>() != null) {
				box.GetComponent<GameSlot>().JoinGame();
			}
			else if (box.GetComponent<TourneySlot>() != null) {
				box.GetComponent<TourneySlot>().JoinTourney();
			}
		}
	}
	
	
}
