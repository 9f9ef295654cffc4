/*
 * Builds one room entry in the multiplayer list from a RoomInfo's RoomData: seat boxes, title and
 * host, level and mode details, map preview, status bar, wager, friends in the room, and a grey
 * cover with tooltip when the room can't be joined. init must run first, because FULL, wagerAmt,
 * CanJoin and JoinGame all read r. When RoomData has no "cap", init only stores r and the
 * position, and PLAYING stays false. Mouse enter and click are passed on to Slider_Multiplayer as
 * boxIndex. A controller selector drives the hover alpha through controllerSel.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using Cyclone;
using PlayerIOClient;

public class GameSlot : kMonoBehaviour {
	public GameObject plrCountBox_prefab;
	List<GameObject> plrCountBoxes;
	float plrCountBoxSpacing = 0.08f;
	public GameObject friend_prefab;
	List<GameObject> friendBoxes = new List<GameObject>();

	Color finalBackColor = new Color(1,1,1);

	public RoomInfo r;
	public bool PLAYING;

	public static Hashtable textDict_name = new Hashtable(); public static Hashtable textDict_host = new Hashtable();

	public bool FULL() {
		// A missing "cap" counts as full; with cap 4 and 4 users online, the room is full.
		return !r.RoomData.ContainsKey("cap") || !(r.OnlineUsers < Convert.ToInt32(r.RoomData["cap"]));
	}

	public void init(RoomInfo r) {
		this.r = r;

		if(r.RoomData.ContainsKey("cap")) {
			// Only the exact string "True" marks the room as started.
			PLAYING = r.RoomData.ContainsKey("playing") && r.RoomData["playing"] == "True";

			int cap = Convert.ToInt32(r.RoomData["cap"]);

			plrCountBoxes = new List<GameObject>();
			for(int x = 0; x<cap; x++) {
				var g = Spawn.GO(plrCountBox_prefab, transform.Find("CountBoxes"), plrCountBoxSpacing*x, 0, -0.1f,null);
				// Seats at or past OnlineUsers are drawn dark. With 2 users online and cap 4,
				// boxes at x 0 and 0.08 are lit, and boxes at 0.16 and 0.24 are dark.
				if(x >= r.OnlineUsers)
					g.GetComponent<SpriteRenderer>().color = new Color(0.02f,0.04f,0.06f,1);
				else
					g.GetComponent<SpriteRenderer>().color = new Color(.7f,.85f,1,1);
				plrCountBoxes.Add(g);
			}

			transform.Find("Name").TMP().text = Profanity.Filter(r.RoomData["title"]); transform.Find("Host").TMP().text = r.RoomData["host"];

			int avgLvl = r.RoomData.ContainsKey("avglvl") ? Convert.ToInt32(r.RoomData["avglvl"]) : 0;
			int diff = Mathf.Abs(avgLvl - Me.getXPLevel());
			// Colour band from the absolute level gap. An average of 35 against a player level of
			// 12 gives a gap of 23, which is the third band (21–30).
			string sColor = diff <= 10 ? "<#99FF99>" : diff <= 20 ? "<#BBFF99>" : diff <= 30 ? "<#FFFF99>" : diff <= 40 ? "<#FFBB99>" : "<#FF9999>";

			// The level prefix shows only for an average level from 1 to XPLevels.Length, so a
			// missing "avglvl" (read as 0) hides it. The four listed modes show hp; every other
			// mode shows turns, defaulting to "5".
			transform.Find("Details").TMP().text = (avgLvl >= 1 && avgLvl <= Content.XPLevels.Length ? sColor+"lv. " + avgLvl + " " : "") + (r.RoomData["team"] == "True" ? "<#99FF99>TEAM " : "<#99CCFF>FFA ") + (
				r.RoomData["mode"]==GM_Deathmatch._key ||
				r.RoomData["mode"]==GM_Assassin._key ||
				r.RoomData["mode"]==GM_Juggernaut._key ||
				r.RoomData["mode"]==GM_Rebound._key ? "<#FFFFFF>"+r.RoomData["hp"]+"hp" : "<#FFFFFF>"+(r.RoomData.ContainsKey("turns") ? r.RoomData["turns"] : "5")+"T");

			// MAP
			MapDef map = Content.C_MAP.maps[Convert.ToInt32(r.RoomData["map"])];

			transform.Find("Map").Find("Random").SR().enabled = map.random;
			// The bar shows for started, full or level-mismatch rooms. The text below checks them
			// in that order, so STARTED wins over FULL.
			transform.Find("Map").Find("TopBar").SR().enabled = PLAYING || FULL() || !Scene_Lobby.LvlInsideDiff(r);
			transform.Find("Map").Find("TopBar").Find("Text").TMP().text = PLAYING ? "STARTED" : FULL() ? "FULL" : !Scene_Lobby.LvlInsideDiff(r) ? "LVL DIFF" : "";

			if(!map.random) {
				// Random maps get no terrain preview. The theme index defaults to 0 when absent.
				transform.Find("Map").GetComponent<MiniTerrain>().Draw(map.hpa, Content.C_THM.GetTheme(r.RoomData.ContainsKey("theme") ? Convert.ToInt32(r.RoomData["theme"]) : 0));
			}

			if(r.RoomData.ContainsKey("mode")) {
				transform.Find("modeIcon").SR().sprite = GameMode.getIcon(r.RoomData["mode"]);
				transform.Find("modeIconGlow").SR().SetColorExceptAlpha(GameMode.getColor(r.RoomData["mode"]));
			}


			transform.Find("Wager").gameObject.SetActive(wagerAmt() > 0);
			transform.Find("Wager").Find("Text").TMP().text = wagerAmt()+"";


			int friendCount = 0;
			foreach(var f in Friends.friends) {
				// The friend's lobby id is compared as a string with the room Id. Matching friends
				// are placed 0.22 apart.
				if(f.inGame && f.inGameLobby.ToString() == r.Id) {
					var box = Spawn.GO(friend_prefab, transform.Find("Friends"), friendCount++ * 0.22f, 0, -0.1f,null);
					box.Comp<GameSlotFriend>().Init(f);
					friendBoxes.Add(box);
				}
			}

			if(CanJoin()) {
				transform.Find("Grey").SR().enabled = false;
				transform.Comp<ToolTip>().enabled = false;
			}
			else {
				transform.Find("Grey").SR().enabled = true;
				transform.Comp<ToolTip>().enabled = true;
				// Uses the same priority order as the status bar text.
				transform.Comp<ToolTip>().text = PLAYING ? "This game has already started." : FULL() ? "This game is full." : !Scene_Lobby.LvlInsideDiff(r) ? "Your tank level does not meet the requirements for this game." : "";
			}


		}

		pos = transform.localPosition;
	}

	public int boxIndex;

	Vector3 pos;

	public int wagerAmt() {
		return r.RoomData.ContainsKey("wager") ? Convert.ToInt32(r.RoomData["wager"]) : 0;
	}

	/// <summary>
	/// Checks in order: joinable, enough gears for the wager, then level gap. A gap of 40 or more
	/// from Scene_Lobby.AvgLvlDiff asks for confirmation before joining.
	/// </summary>
	public void JoinGame() {
		if(CanJoin()) {
			Audio.Play(Game.audio.menu, Vector3.zero, 1,1, false);
			if(Me.gearStash.gears >= wagerAmt()) {
				if(Scene_Lobby.AvgLvlDiff(r) < 40) {
					Scene_Lobby.instance.JoinGame(r.Id);
				} else {
					PopupDialog.Show("Players in this game are a much "+(Convert.ToInt32(r.RoomData["avglvl"])>Me.getXPLevel()?"higher":"lower")+" level than you.  Still join?",
						"Cancel", ()=>{},
						"Join", ()=>Scene_Lobby.instance.JoinGame(r.Id)
					);
				}
			}
			else
				GameMessage.Show("You do not have enough gears to join");
		}
	}

	public bool HasFriend() {
		return friendBoxes.Count > 0;
	}


	public void OnMouseEnter() {
		Audio.Play(Game.audio.hover, Vector3.zero, 1,1, false);
		Slider_Multiplayer.MouseEntered(boxIndex);
	}

	public void OnMouseDown() {
		Slider_Multiplayer.MouseClicked(boxIndex);
	}

	public bool CanJoin() {
		// Stricter than !FULL(): the room must also not be started and must pass the level check.
		return !PLAYING && r.RoomData.ContainsKey("cap") && r.OnlineUsers < Convert.ToInt32(r.RoomData["cap"]) && Scene_Lobby.LvlInsideDiff(r);
	}

	public float controllerSel = 0;
	void FixedUpdate() {
		// controllerSel is used directly as the alpha and is set from outside this class.
		transform.Find("Hover").SR().color = new Color(1,1,1,controllerSel);
	}
}
