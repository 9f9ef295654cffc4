/*
 * Lists single-player missions grouped by mission set and lets the player start one by keyboard,
 * gamepad or mouse. Redraw places one title per set and one box per mission of each unlocked set,
 * in a flat index that selIndex follows. FixedUpdate highlights and scrolls to the selected box by
 * easing selIndexLag and the list offset halfway each step.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class Slider_Singleplayer : MonoBehaviour {

	private static int selIndex = 0;
	private float selIndexLag;

	/// <summary>
	/// Static like selIndex, so the static MouseClicked can start a mission directly.
	/// </summary>
	private static List<GameObject> boxes = new List<GameObject>();
	public GameObject boxPrefab;
	public GameObject titlePrefab;

	private float Y = 4.4f;
	
	private List<GameObject> titles = new List<GameObject>();

	private float EDGE_PADDING = 2;

	private int setOn = 1;

	void Start() {
		// Nothing is built until Game.initted is set.
		if (Game.initted) {
			while (Content.C_MIS.missionSetList[setOn].isComplete() && setOn < Content.C_MIS.missionSetList.Count-1) {
				setOn ++;
			}
			Redraw();
		}
	}
	
	// Update is called once per frame
	public void Update () {
		if (MenuTree.SelSlider && MenuTree.selSliderLag > 0.9f && LobbySliders.state == LobbySliders.SliderState.SP) {
			if (Input.GetKeyDown(KeyCode.UpArrow) || GamePad.GetAxisDirPast(GamePad.Axis.LeftStick, GamePad.Dir.Up, 15, 4)) {
				selIndex = (int)Mathf.Max(0, selIndex - 1);
			}
			if (Input.GetKeyDown(KeyCode.DownArrow) || GamePad.GetAxisDirPast(GamePad.Axis.LeftStick, GamePad.Dir.Down, 15, 4)) {
				// Clamped to the last box, which Return then starts through StartMission.
				selIndex = (int)Mathf.Min(boxes.Count-1, selIndex + 1);
			}
			if (Input.GetKeyDown(KeyCode.LeftArrow) || GamePad.GetAxisDirPast(GamePad.Axis.LeftStick, GamePad.Dir.Left, 15, 4)) {
				MenuTree.SelSlider = false;
			}
			if (Input.GetKeyDown(KeyCode.Return) || GamePad.GetButtonDown(GamePad.Button.A)) {
				boxes[selIndex].Comp<LobbyMissionBox>().StartMission();
			}
			
			if (Input.GetKeyDown(KeyCode.Escape) || GamePad.GetButtonDown(GamePad.Button.B) || GamePad.GetButtonDown(GamePad.Button.X)) {
				MenuTree.SelSlider = false;
			}
		}
	}

	void Redraw() {
		foreach (var box in boxes) {
			Destroy(box);
		}
		boxes = new List<GameObject>();
		foreach (var title in titles) {
			Destroy(title);
		}
		titles = new List<GameObject>();

		float Y = 0;
		int boxCounter = 0;
		bool selIndexSet = false;
		int i = 0;
		for (int a = 0; a < Content.C_MIS.missionSetList.Count; a++) {
			var slotT = Spawn.GO(titlePrefab, base.transform.Find("SetHolder").transform, 0, Y, -0.2f);
			// The first set's title is hidden but still takes its 0.5 of spacing.
			if (a == 0) {
				slotT.SetActive(false);
			}
			Y -= 0.5f;
			slotT.GetComponent<LobbyMissionTitle>().Init(Content.C_MIS.missionSetList[a]);
			titles.Add(slotT);
			
			var subList = Content.C_MIS.missionSetList[a].missions;

			// Locked sets get only a title, so box indexes count only missions of unlocked sets.
			// Both i and boxCounter advance once per box.
			if (Content.C_MIS.missionSetList[a].criteria.Unlocked()) {
				for (var k = 0; k < subList.Count; k++) {
					var m = Spawn.GO(boxPrefab, base.transform.Find("SetHolder").transform, 0, Y, -0.2f);
					Y -= 0.45f;
					m.GetComponent<LobbyMissionBox>().Init(subList[k], boxCounter++);
					boxes.Add(m);
					// The selection starts on the first incomplete mission. If every shown mission
					// is complete, selIndex keeps its earlier value.
					if (!selIndexSet && !Me.missionControl.isComplete(Content.C_MIS.missionSetList[a].key, k)) {
						selIndexSet = true;
						selIndex = i;
					}
					i++;
				}
			}
		}
		
		// Runs one step at once so the highlight and scroll match the new list.
		FixedUpdate();
	}
	
	void FixedUpdate () {
		selIndexLag = (selIndexLag + selIndex) / 2f;
		
		for (var i = 0; i < boxes.Count; i++) {
			boxes[i].Comp<LobbyMissionBox>().controllerSel = (1E0f - Mathf.Min(1, Mathf.Abs(selIndexLag - i))) * MenuTree.selSliderLag;
		}

		// Guards against an empty list before indexing with selIndex.
		if (boxes.Count > 0 && boxes[selIndex] != null) {
			var boxY = boxes[selIndex].transform.localPosition.y + Y;
			if (boxY > Camera.main.orthographicSize - EDGE_PADDING) {
				Y -= boxY - (Camera.main.orthographicSize - EDGE_PADDING);
			}
			if (boxY < -1 * (Camera.main.orthographicSize - EDGE_PADDING)) {
				Y -= boxY - (-1 * Camera.main.orthographicSize + EDGE_PADDING);
			}
		}
		transform.SetY((transform.position.y + Y) / 2f);
	}

	public static void MouseEntered(int index) {
		MenuTree.SelSlider = true;
		selIndex = index;
	}
	
	public static void MouseClicked(int index) {
		MenuTree.SelSlider = true;
		selIndex = index;
		boxes[selIndex].Comp<LobbyMissionBox>().StartMission();
	}
	
	
}
