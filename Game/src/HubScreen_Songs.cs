using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The hub's songs tab: a row (slotPrefab, clicked through its MouseDetector) for each victory song in
/// Content.C_SONG with its name and, while locked, what unlocks it; the chosen song (Settings.victorySong, which
/// the join data carries as victorySong) is checked. Clicking an unlocked row chooses it, keeps it and plays it.
/// </summary>
public class HubScreen_Songs : HubScreen {
	public GameObject slotPrefab;
	List<GameObject> slots = new List<GameObject>();

	public override void Init() {
		foreach (SongDef song in Content.C_SONG.songs) {
			SongDef s = song;
			GameObject slot = Spawn.GO(slotPrefab, transform, 0f, 1.9f - 0.5f * slots.Count, -0.1f);
			slot.Comp<MouseDetector>().mouseDown = () => Choose(s);
			slots.Add(slot);
		}
	}

	public override void Selected() {
		Redraw();
	}

	public override void Deselected() {
	}

	void Choose(SongDef s) {
		if (!s.criteria.Unlocked()) return;
		Audio.Play(Game.audio.menu, Vector3.zero);
		Settings.victorySong = s.key;
		Settings.SaveToDisk();
		Audio.PlayVicSong(s.key);
		Redraw();
	}

	void Redraw() {
		for (int i = 0; i < slots.Count; i++) {
			SongDef s = Content.C_SONG.songs[i];
			slots[i].transform.Find("Name").TMP().text = s.name;
			slots[i].transform.Find("Lock").TMP().text = s.criteria.Unlocked() ? "" : s.criteria.UnlockDesc();
			slots[i].transform.Find("Check").SR().enabled = s.isSelected();
		}
	}
}
