/*
 * Builds a two-level lobby menu from one prefab and drives its selection by keyboard, gamepad and
 * mouse. Start fills the static root list with top-level options, some of which hold a submenu
 * list of rows with their own actions. The static fields are shared state: par is the open parent
 * (null at top level), selIndex and selIndex2 pick rows at each level, and SelSlider hands input
 * focus to the lobby sliders. Update reads input and calls SelectItem, while FixedUpdate eases
 * each Lag value toward its target and lays out and highlights rows from those eased values. Mouse
 * hooks go through FindItem to reach the same selection state.
 */
using UnityEngine;
using System.Collections.Generic;
using Steamworks;

public class MenuTree : MonoBehaviour
{

	public GameObject menuOptionPrefab;

	/// <summary>
	/// Static, so it outlives this component and survives scene reloads.
	/// </summary>
	public static List<GameObject> root = new List<GameObject>();
	/// <summary>
	/// Open top-level option whose submenu is shown; null means the top level is active.
	/// </summary>
	public static GameObject par = null;

	/// <summary>
	/// Eased copy of whether a submenu is open, running from 0 (top level) to 1 (submenu).
	/// </summary>
	public static float selLevelLag = 0;

	/// <summary>
	/// Top-level cursor; it is kept while a submenu is open, so going back restores the same row.
	/// </summary>
	public static int selIndex = 0;
	public static float selIndexLag = 0;

	/// <summary>
	/// Cursor inside the open submenu; SelectItem resets it to 0 whenever a submenu opens.
	/// </summary>
	public static int selIndex2 = 0;
	public static float selIndex2Lag = 0;

	/// <summary>
	/// True while input belongs to the lobby sliders: Update then ignores menu keys and the row
	/// highlights fade out. MouseEntered clears it.
	/// </summary>
	public static bool SelSlider = false;
	public static float selSliderLag = 0;

	public static MenuTree instance;

	public Sprite icon_multiplayer;
	public Sprite icon_serverlist;
	public Sprite icon_quickjoin;
	public Sprite icon_creategame;
	public Sprite icon_createtournament;
	public Sprite icon_back;
	public Sprite icon_singleplayer;
	public Sprite icon_campaign;
	public Sprite icon_skirmish;
	public Sprite icon_firingrange;
	public Sprite icon_community;
	public Sprite icon_forums;
	public Sprite icon_leaderboards;
	public Sprite icon_xp;
	public Sprite icon_elo;
	public Sprite icon_clans;
	public Sprite icon_site;
	public Sprite icon_options;
	public Sprite icon_exit;

	/// <summary>
	/// The SINGLEPLAYER top option, kept so GoToSP can open its submenu without searching.
	/// </summary>
	public GameObject go_sp;

	void Start ()
	{
        instance = this;

		// Without this, a reloaded scene would append a second set of options to the static list.
		root.Clear();

		GameObject top;
		GameObject ob;

		top = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		top.Comp<MenuOption>().Init("MULTIPLAYER", icon_multiplayer);
		// Selecting this switches the sliders to MP; because it has a submenu, SelectItem then
		// opens it in the same call.
		top.Comp<MenuOption>().action = delegate(){
			Scene_Lobby.root.Find("Sliders").Comp<LobbySliders>().SetState(LobbySliders.SliderState.MP);
		};
		root.Add(top);
		top.Comp<MenuOption>().submenu = new List<GameObject>();

		ob = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		ob.Comp<MenuOption>().Init("SERVER LIST", icon_serverlist);
		ob.Comp<MenuOption>().action = delegate(){
			// Hands focus to the slider panel that the MULTIPLAYER action already put in MP state.
			SelSlider = true;
		};
		top.Comp<MenuOption>().submenu.Add(ob);

		ob = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		ob.Comp<MenuOption>().Init("QUICK JOIN", icon_quickjoin);
		ob.Comp<MenuOption>().action = delegate(){
			Scene_Lobby.instance.QuickJoin();
		};
		top.Comp<MenuOption>().submenu.Add(ob);

		ob = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		ob.Comp<MenuOption>().Init("CREATE GAME", icon_creategame);
		ob.Comp<MenuOption>().action = delegate(){
			Scene_Lobby.instance.CreateGame();
		};
		top.Comp<MenuOption>().submenu.Add(ob);

		ob = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		ob.Comp<MenuOption>().Init("CREATE TOURNAMENT", icon_createtournament);
		ob.Comp<MenuOption>().action = delegate(){
			Scene_Lobby.instance.CreateTourney();
		};
		top.Comp<MenuOption>().submenu.Add(ob);

		ob = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		ob.Comp<MenuOption>().Init("BACK", icon_back);
		ob.Comp<MenuOption>().action = delegate(){
			GoToRoot();
		};
		top.Comp<MenuOption>().submenu.Add(ob);

		top = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		top.Comp<MenuOption>().Init("SINGLEPLAYER", icon_singleplayer);
		top.Comp<MenuOption>().action = delegate(){
			Scene_Lobby.root.Find("Sliders").Comp<LobbySliders>().SetState(LobbySliders.SliderState.SP);
		};
		go_sp = top;
		root.Add(top);
		top.Comp<MenuOption>().submenu = new List<GameObject>();

		ob = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		ob.Comp<MenuOption>().Init("CAMPAIGN", icon_campaign);
		ob.Comp<MenuOption>().action = delegate(){
			SelSlider = true;
		};
		top.Comp<MenuOption>().submenu.Add(ob);

		ob = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		ob.Comp<MenuOption>().Init("SKIRMISH", icon_skirmish);
		ob.Comp<MenuOption>().action = delegate(){
			Scene_Lobby.instance.Skirmish();
		};
		top.Comp<MenuOption>().submenu.Add(ob);

		ob = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		ob.Comp<MenuOption>().Init("BACK", icon_back);
		ob.Comp<MenuOption>().action = delegate(){
			GoToRoot();
		};
		top.Comp<MenuOption>().submenu.Add(ob);

		top = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		top.Comp<MenuOption>().Init("FIRING RANGE", icon_firingrange);
		top.Comp<MenuOption>().action = delegate(){
			Scene_Lobby.instance.StartFR();
		};
		// FIRING RANGE gets no submenu list here, so SelectItem only runs its action and stays at
		// top level.
		root.Add(top);

		top = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		top.Comp<MenuOption>().Init("LEADERBOARDS", icon_leaderboards);
		// Empty action, so selecting LEADERBOARDS only opens its submenu.
		top.Comp<MenuOption>().action = delegate(){
		};
		root.Add(top);
		top.Comp<MenuOption>().submenu = new List<GameObject>();

		ob = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		ob.Comp<MenuOption>().Init("TOP XP", icon_xp);
		ob.Comp<MenuOption>().action = delegate(){
			// The XP and ELO entries open a web page in the Steam overlay instead of changing the
			// slider state.
			SteamFriends.ActivateGameOverlayToWebPage("http://steamcommunity.com/stats/APP_ID/leaderboards/743177/");
		};
		top.Comp<MenuOption>().submenu.Add(ob);

		ob = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		ob.Comp<MenuOption>().Init("TOP ELO", icon_elo);
		ob.Comp<MenuOption>().action = delegate(){
			SteamFriends.ActivateGameOverlayToWebPage("http://steamcommunity.com/stats/APP_ID/leaderboards/940832/");
		};
		top.Comp<MenuOption>().submenu.Add(ob);

		ob = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		ob.Comp<MenuOption>().Init("TOP CLANS", icon_clans);
		ob.Comp<MenuOption>().action = delegate(){
			// Clans are shown through the sliders' LB state rather than the overlay.
			Scene_Lobby.root.Find("Sliders").Comp<LobbySliders>().SetState(LobbySliders.SliderState.LB);
		};
		top.Comp<MenuOption>().submenu.Add(ob);

		ob = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		ob.Comp<MenuOption>().Init("BACK", icon_back);
		ob.Comp<MenuOption>().action = delegate(){
			GoToRoot();
		};
		top.Comp<MenuOption>().submenu.Add(ob);

		top = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		top.Comp<MenuOption>().Init("COMMUNITY", icon_community);
		top.Comp<MenuOption>().action = delegate(){
		};
		root.Add(top);
		top.Comp<MenuOption>().submenu = new List<GameObject>();
		
		ob = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		ob.Comp<MenuOption>().Init("FORUMS", icon_forums);
		ob.Comp<MenuOption>().action = delegate(){
			SteamFriends.ActivateGameOverlayToWebPage("http://forums.game.example");
		};
		top.Comp<MenuOption>().submenu.Add(ob);

		ob = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		ob.Comp<MenuOption>().Init("OFFICIAL SITE", icon_site);
		ob.Comp<MenuOption>().action = delegate(){
			SteamFriends.ActivateGameOverlayToWebPage("http://www.game.example");
		};
		top.Comp<MenuOption>().submenu.Add(ob);
		
		ob = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		ob.Comp<MenuOption>().Init("BACK", icon_back);
		ob.Comp<MenuOption>().action = delegate(){
			GoToRoot();
		};
		top.Comp<MenuOption>().submenu.Add(ob);

		top = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		top.Comp<MenuOption>().Init("OPTIONS", icon_options);
		top.Comp<MenuOption>().action = delegate(){
			Hub.Toggle(0);
		};
		root.Add(top);

		top = Spawn.GO(menuOptionPrefab, transform, 0, 0, 0);
		top.Comp<MenuOption>().Init("EXIT", icon_exit);
		top.Comp<MenuOption>().action = delegate(){
			Application.Quit();
		};
		root.Add(top);
	}

	/// <summary>
	/// Sets the sliders to NEWS and leaves selIndex alone, so the previous top-level row stays
	/// highlighted.
	/// </summary>
	public void GoToRoot(){
		par = null;
		Scene_Lobby.root.Find("Sliders").Comp<LobbySliders>().SetState(LobbySliders.SliderState.NEWS);
	}
	/// <summary>
	/// Opens the SINGLEPLAYER submenu with focus on the sliders without going through SelectItem,
	/// so the title text and selIndex2 keep their current values.
	/// </summary>
	public void GoToSP(){
		par = go_sp;
		Scene_Lobby.root.Find("Sliders").Comp<LobbySliders>().SetState(LobbySliders.SliderState.SP);
		SelSlider = true;
	}

	void FixedUpdate ()
	{
		// Averaging with the target halves the gap each fixed step: from 0 toward 1 it runs 0.5,
		// 0.75, 0.875, so slides settle within a few steps.
		selLevelLag = (selLevelLag + (par != null ? 1.0f : 0.0f)) / 2.0f;

		selIndexLag = (selIndexLag + selIndex) / 2.0f;
		selIndex2Lag = (selIndex2Lag + selIndex2) / 2.0f;

		selSliderLag = (selSliderLag + (SelSlider ? 1.0f : 0.0f)) / 2.0f;

		for(int i=0; i<root.Count; i++){
			// Top-level row i sits at y = -2 - 0.5i, and its x is taken between 1.4 and -3 by
			// selLevelLag, so the column shifts as a submenu opens.
			root[i].transform.SetXY(KMath.Linear(1.4f, -3f, selLevelLag), -2 - 0.5f*i);
			// Highlight weight is 1 minus the distance from the eased cursor, floored at 0. With
			// selIndexLag 1.25, row 1 gets 0.75, row 2 gets 0.25 and every other row gets 0. The
			// factor 1 - selSliderLag fades all highlights once focus moves to the sliders.
			root[i].Comp<MenuOption>().DrawSel((1.0f - Mathf.Min(1.0f, Mathf.Abs(selIndexLag - i))) * (1.0f-selSliderLag));
			if(root[i].Comp<MenuOption>().submenu != null){
				for(int j=0; j<root[i].Comp<MenuOption>().submenu.Count; j++){
					// Only the open parent's rows are active; every other submenu is hidden on
					// each step.
					root[i].Comp<MenuOption>().submenu[j].gameObject.SetActive(root[i] == par);
					// Submenu rows stack down from y = -2.5, half a unit apart, and their x is
					// taken between 5.8 and 1.4 by selLevelLag.
					root[i].Comp<MenuOption>().submenu[j].transform.SetXY(KMath.Linear(5.8f, 1.4f, selLevelLag), -2.5f - 0.5f*j);
					root[i].Comp<MenuOption>().submenu[j].Comp<MenuOption>().DrawSel((1.0f - Mathf.Min(1.0f, Mathf.Abs(selIndex2Lag - j))) * (1.0f-selSliderLag));
				}
			}
		}

		// The title's x and the alpha of its Back sprite and Title text follow selLevelLag, so the
		// title appears only as a submenu opens.
		transform.Find("MenuTitle").transform.SetX(KMath.Linear(3.8f, -0.6f, selLevelLag));
		transform.Find("MenuTitle").Find("Back").SR().SetAlpha(KMath.Linear(0, 1, selLevelLag));
		transform.Find("MenuTitle").Find("Title").TMP().SetAlpha(KMath.Linear(0, 1, selLevelLag));
	}

	void Update ()
	{
		// Orthographic size is half the view height, and multiplying by aspect gives half the
		// width, so the menu stays at the view's left edge for a camera at x = 0, whatever the
		// window shape.
		transform.SetX(-1 * (Camera.main.orthographicSize * Camera.main.aspect));
		
		// While the sliders hold focus, no menu input is read; focus returns only once SelSlider
		// is cleared, as MouseEntered does.
		if(!SelSlider){
			if(Input.GetKeyDown(KeyCode.UpArrow) || GamePad.GetAxisDirPast(GamePad.Axis.LeftStick, GamePad.Dir.Up, 15, 4)){
				if(par == null){
					// Clamped with no wrap-around: pressing Up on row 0 stays on row 0.
					selIndex = Mathf.Max(0, selIndex - 1);
				} else {
					selIndex2 = Mathf.Max(0, selIndex2 - 1);
				}
			}
			if(Input.GetKeyDown(KeyCode.DownArrow) || GamePad.GetAxisDirPast(GamePad.Axis.LeftStick, GamePad.Dir.Down, 15, 4)){
				if(par == null){
					selIndex = Mathf.Min(root.Count - 1, selIndex + 1);
				} else {
					// Bounded by the open submenu's length; the five MULTIPLAYER rows give a
					// maximum index of 4.
					selIndex2 = Mathf.Min(par.Comp<MenuOption>().submenu.Count - 1, selIndex2 + 1);
				}
			}

			if(Input.GetKeyDown(KeyCode.RightArrow) || GamePad.GetAxisDirPast(GamePad.Axis.LeftStick, GamePad.Dir.Right, 15, 4)){
				if(par != null){
					// Right passes focus to the sliders only from inside a submenu.
					SelSlider = true;
				}
			}

			if(Input.GetKeyDown(KeyCode.Return) || GamePad.GetButtonDown(GamePad.Button.A)){
				SelectItem(par, par == null ? selIndex : selIndex2);
			}

			// Escape, B or X leave a submenu; at top level they do nothing.
			if(Input.GetKeyDown(KeyCode.Escape) || GamePad.GetButtonDown(GamePad.Button.B) || GamePad.GetButtonDown(GamePad.Button.X)){
				if(par != null){
					GoToRoot();
				}
			}
		}
	}
	
	/// <summary>
	/// Searches the top level first, then each submenu in order, and returns the first match. A
	/// top-level hit gives a null parGO and its index, and a submenu hit gives its parent and row.
	/// If ob is found nowhere, the outputs stay null and 0, the same as the first top-level row.
	/// </summary>
	public static void FindItem(GameObject ob, out GameObject parGO, out int index){
		parGO = null;
		index = 0;
		for(int i=0; i<root.Count; i++){
			GameObject op = root[i];
			if(op == ob){
				parGO = null;
				index = i;
				return;
			}
			if(op.Comp<MenuOption>().submenu != null){
				for(int j=0; j<op.Comp<MenuOption>().submenu.Count; j++){
					GameObject oc = op.Comp<MenuOption>().submenu[j];
					if(oc == ob){
						parGO = op;
						index = j;
						return;
					}
				}
			}
		}
	}

	/// <summary>
	/// At top level this runs the option's action, and if the option has a non-empty submenu it
	/// opens it and sets the title to the option's text. It also zeroes the submenu cursor and its
	/// eased copy, so the highlight starts on the first row instead of gliding from an old one.
	/// index must be a valid row, because it is not range-checked.
	/// </summary>
	public static void SelectItem(GameObject parGO, int index){


		Audio.Play(Game.audio.menu, Vector3.zero, 1.0f, 1.0f, false);

		//main
		if(parGO == null){
			if(root[index].Comp<MenuOption>().action != null){
				root[index].Comp<MenuOption>().action.Invoke();
			}
			if(root[index].Comp<MenuOption>().submenu != null && root[index].Comp<MenuOption>().submenu.Count > 0){
				par = root[index];
				instance.transform.Find("MenuTitle").Find("Title").TMP().text = root[index].Comp<MenuOption>().text;
				selIndex2 = 0;
				selIndex2Lag = 0;
			}
		//sub
		} else {
			if(parGO.Comp<MenuOption>().submenu[index].Comp<MenuOption>().action != null){
				parGO.Comp<MenuOption>().submenu[index].Comp<MenuOption>().action.Invoke();
			}
		}
	}
	/// <summary>
	/// par is written directly through FindItem, so hovering a top-level row closes any open
	/// submenu and hovering a submenu row makes its parent the open one. This also takes focus back
	/// from the sliders.
	/// </summary>
	public static void MouseEntered(GameObject ob){
		int index = 0;
		FindItem(ob, out par, out index);
		if(par == null){
			selIndex = index;
		} else {
			selIndex2 = index;
		}
		SelSlider = false;
	}
	/// <summary>
	/// Unlike MouseEntered, this leaves par untouched and acts on the row at its own level.
	/// </summary>
	public static void MouseClicked(GameObject ob){
		int index = 0;
		GameObject parGO;
		FindItem(ob, out parGO, out index);
		SelectItem(parGO, index);
	}
}
