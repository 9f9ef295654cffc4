using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The room's menu, one RoomMenuBtn per entry, top to bottom: READY, TEAM (team games where the
/// mode lets players choose), TANK, INVITE (multiplayer rooms), LEAVE. The pad and the keyboard
/// walk btns in this order. Rebuilt on every room change.
/// </summary>
public class RoomControllerList : MonoBehaviour {
	public static RoomControllerList instance;
	public GameObject btnPrefab;
	public List<GameObject> btns = new List<GameObject>();

	void Awake() {
		instance = this;
	}

	public void Redraw() {
		btns.DestroyAndClear();
		Add("READY", () => Scene_Room.instance.PressedReady()).isReadyBtn = true;
		if (Game.options.team && Game.options.mode.allowTeamChoice) Add("TEAM", () => Scene_Room.instance.CycleTeamChoice()).isTeamBtn = true;
		Add("TANK", () => Hub.Show(3));
		if (Game.options.type == GameType.MP) Add("INVITE", () => Scene_Room.instance.InviteFriend());
		Add("LEAVE", () => Scene_Room.instance.LeaveGame());
	}

	RoomMenuBtn Add(string text, Action select) {
		GameObject btn = Spawn.GO(btnPrefab, transform, 0, -0.3f * btns.Count, -0.1f);
		btn.Comp<RoomMenuBtn>().Init(btns.Count, text, select);
		btns.Add(btn);
		return btn.Comp<RoomMenuBtn>();
	}
}
