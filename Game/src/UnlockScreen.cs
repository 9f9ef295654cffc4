using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The queue of unlock and level-up screens. Each Show adds one; the first is spawned from
/// screenPrefab (which carries this script; children Title, Name, Desc, Icon, PrevIcon, Arrow,
/// Token, Accent), and each closed screen brings up the next. A screen pops in, can be closed after
/// 20 ticks by a click, Enter, Space, Escape or pad A, and closes by itself after 200. Showing() is
/// true while a screen is up or queued: Results and the challenge screen wait for it.
/// </summary>
public class UnlockScreen : kMonoBehaviour {
	public static GameObject screenPrefab;
	public static Sprite levelUpArrow;
	public static Sprite tankUpgradeToken;

	class Entry {
		public string title, name, desc;
		public Sprite icon, prevIcon, token;
		public Color accent;
	}
	static Queue<Entry> queue = new Queue<Entry>();
	static GameObject screen;
	int timer;

	public static bool Showing() {
		return screen != null || queue.Count > 0;
	}

	public static void Show(string title, string name, Sprite icon, Color accent) {
		Show(title, name, icon, accent, null, null);
	}

	/// <summary>An upgrade from prevIcon to the weapon wep, whose description is shown.</summary>
	public static void Show(string title, string name, Sprite icon, Color accent, Sprite prevIcon, WeaponDef wep) {
		Add(new Entry { title = title, name = name, icon = icon, accent = accent, prevIcon = prevIcon, desc = wep != null ? wep.desc : "" });
	}

	public static void ShowLevelUp(int level) {
		Add(new Entry { title = "LEVEL UP", name = "LEVEL " + level, icon = levelUpArrow, accent = new Color(1, 0.9f, 0), token = tankUpgradeToken, desc = "+1 tank upgrade point" });
	}

	public static void ShowUnlockMap(MapDef map) {
		Add(new Entry { title = "MAP UNLOCKED", name = map.name, accent = new Color(0.5f, 0.75f, 1), desc = map.criteria.UnlockDesc() });
	}

	public static void ShowUnlockPart(PartDef part) {
		Add(new Entry { title = "PART UNLOCKED", name = "TANK " + part.fam.title.ToUpper() + ": " + part.name.ToUpper(), icon = Content.C_PART.partUnlockSprite, accent = Color.green, desc = part.criteria.UnlockDesc() });
	}

	public static void ShowUnlockWep(FamilyDef fam) {
		Add(new Entry { title = "WEAPON UNLOCKED", name = fam.weps[0].name, icon = fam.weps[0].getIcon(), accent = fam.accent, desc = fam.weps[0].desc });
	}

	static void Add(Entry e) {
		queue.Enqueue(e);
		if (screen == null) Next();
	}

	static void Next() {
		Entry e = queue.Dequeue();
		screen = Spawn.GO(screenPrefab, null, 0, 0, -7f, "UnlockScreen");
		if (Application.loadedLevelName == "Game") screen.transform.SetLayer("UI");
		Transform t = screen.transform;
		t.Find("Title").TMP().text = e.title;
		t.Find("Name").TMP().text = e.name;
		t.Find("Desc").TMP().text = e.desc;
		t.Find("Icon").SR().sprite = e.icon;
		t.Find("PrevIcon").SR().sprite = e.prevIcon;
		t.Find("Arrow").SR().enabled = e.prevIcon != null;
		t.Find("Token").SR().sprite = e.token;
		t.Find("Accent").SR().SetColorExceptAlpha(e.accent);
		t.localScale = Vector3.zero;
		Audio.Play(Game.audio.heaven, Vector3.zero);
	}

	void Close() {
		if (screen != gameObject) return;
		Destroy(screen);
		screen = null;
		if (queue.Count > 0) Next();
	}

	void FixedUpdate() {
		timer++;
		transform.localScale = KMath.EaseOut(new Vector3(0.5f, 0.5f, 1), new Vector3(1, 1, 1), Mathf.Min(1, timer / 10f));
		if (timer > 200) Close();
	}

	void Update() {
		if (timer > 20 && (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Escape) || GamePad.GetButtonDown(GamePad.Button.A))) Close();
	}

	void OnMouseDown() {
		if (timer > 20) Close();
	}
}
