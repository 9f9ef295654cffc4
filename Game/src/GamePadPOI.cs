/*
 * Keeps a static list of points of interest that a gamepad cursor moves between, and places one
 * indicator object on the selected one. On each fixed step while the pad is active, dead or
 * inactive entries are dropped and the d-pad picks a new target by direction. The selected entry's
 * per-frame callback then runs, and Y fires its select callback. FixedUpdate does nothing until
 * Init stores the indicator, and Init also hooks scene changes to switch the indicator's layer and
 * scale.
 */
using UnityEngine;
using System.Collections.Generic;

public class GamePadPOI {
	
	static GameObject indicator;
	static public bool ENABLED = false;
	static public POI selected = null;
	
	static List<POI> list = new List<POI>();
	static float lastMag = 0f;
	static int magTimer = 0;
	
	static public void Init(GameObject indicator) {
		GamePadPOI.indicator = indicator;
		indicator.SetActive(false);
		UnityEngine.Object.DontDestroyOnLoad(indicator);
		indicator.transform.SetZ(-98f);
		Global.SceneChange += SceneChange;
	}
	
	static public bool isSel(GameObject go) { return ENABLED && selected != null && selected.go == go; }
	static public bool Contains(GameObject go) {
		foreach (POI poi in list) {
			if (poi.go == go) return true;
		}
		return false;
	}
	/// <summary>
	/// Returns null when the object is already registered, and the existing entry keeps its
	/// original callbacks.
	/// </summary>
	static public POI Add(GameObject go, System.Action sel = null, System.Func<bool> condition=null, System.Action onSel = null, System.Action onFrmSel=null, System.Action onDeSel=null) {
		if (!Contains(go)) {
			var poi = new POI(go, sel, condition, onSel, onFrmSel, onDeSel);
			list.Add(poi);
			return poi;
		}
		return null;
	}
	static public void Select(GameObject go) {
		foreach (POI poi in list) {
			if (poi.go == go) {
				selected = poi;
				break;
			}
		}
	}
	static public void Filter() {
		list.RemoveAll((poi) => IsDead(poi));
		if (selected != null) {
			if (IsDead(selected) || !selected.Active()) {
				selected = null;
			}
		}
		// When the selection was dropped, the active entry nearest the indicator's last position
		// takes over, so the cursor stays near where it was; its onSel is not called here.
		if (selected == null && list.Count > 0) {
			selected = GetNearestActive(indicator.transform.position);
		}
	}
	static POI GetNearestActive(Vector2 cur) {
		POI minPoi = null;
		var minDist = float.MaxValue;
		foreach (POI poi in list) {
			if (Vector2.Distance(cur, poi.pos)<minDist && poi.Active()) {
				minPoi = poi;
				minDist = Vector2.Distance(cur, poi.pos);
			}
		}
		return minPoi;
	}
	
	static bool IsDead(POI poi) => (poi == null || poi.go == null);
	
	static public void MoveCursor(Vector2 dir) {
		dir = dir.normalized;
		var cur = Vector2.zero;
		if (selected != null) {
			cur = selected.pos;
		}
		POI minPoi = null;
		var minVal = float.MaxValue;
		foreach (POI poi in list) {
			if (poi.Active()) {
				var toVec = poi.pos - cur;
				// Cosine of the angle between the push direction and the offset to the entry. Only
				// entries within about 78 degrees (cosine above 0.2) qualify, and the score is
				// distance times (2 - cosine). For example, an entry dead ahead at distance 3
				// scores 3, tying one at cosine 0.5 and distance 2. The selected entry itself has
				// a zero offset, which gives NaN, so it fails the test and is skipped.
				var dist = Vector2.Dot(toVec, dir) / toVec.magnitude;
				if (dist > 0.2f) {
					var val = toVec.magnitude * (2f-dist);
					if (val < minVal) {
						minPoi = poi;
						minVal = val;
					}
				}
			}
		}
		
		if (minPoi != null) {
			if (selected != null && !ReferenceEquals(selected, minPoi) && selected.onDeSel != null) {
				selected.onDeSel();
			}
			Audio.Play(Game.audio.gamepadWhoosh, Vector3.zero, 0.2f);
			selected = minPoi;
			if (selected.onSel != null) selected.onSel();
		}
	}
	
	/// <summary>
	/// While the controller is in use: the d-pad moves the cursor, Y presses the selected target (A, B and X belong to
	/// the menus' own lists), and the indicator sits on it.
	/// </summary>
	static public void FixedUpdate() {
		if (indicator == null) return;
		ENABLED = GamePad.ACTIVE;
		if (ENABLED) {
			Filter();
			if (GamePad.GetAxisPast(GamePad.Axis.Dpad, 0.5f)) MoveCursor(GamePad.GetAxis(GamePad.Axis.Dpad));
			if (selected != null) {
				indicator.transform.SetXY(selected.pos.x, selected.pos.y);
				if (selected.onFrmSel != null) selected.onFrmSel();
				if (GamePad.GetButtonDown(GamePad.Button.Y) && selected.sel != null) selected.sel();
			}
		}
		indicator.SetActive(ENABLED && selected != null);
	}
	static public void Update() {
	}
	
	static public void OnGUI() {
		Cursor.visible = !ENABLED;
	}
	
	static public void SceneChange() {
		var active = indicator.activeSelf;
		indicator.SetActive(true);
		if (Application.loadedLevelName == "Game") {
			indicator.transform.SetLayer("UI");
			indicator.transform.SetScale(0.6f);
		} else {
			indicator.transform.SetLayer("Default");
			indicator.transform.SetScale(1f);
		}
		indicator.SetActive(active);
	}
	
}
