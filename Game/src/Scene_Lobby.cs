/*
 * Drives the lobby scene. Start either returns to Init when there is no PlayerIO client, follows a
 * pending Steam lobby invite, retries a mission, or lists rooms. RefreshRooms asks the game and
 * tournament servers for rooms and filters them into the static rooms and tourneyRooms lists,
 * which the multiplayer slider redraws from; FixedUpdate repeats this periodically. The game entry
 * points guard on GameHandler.AFFILIATED_WITH_GAME and send repeat attempts to
 * GameHandler.TriedJoinAgain; the flag is cleared when a connection fails. SetUpGame and
 * SetUpTourney attach message handlers to the new connection and change scene.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PlayerIOClient;

public class Scene_Lobby : kMonoBehaviour
{

  public GameObject tourneySlot_prefab;
  public GameObject friendSlot_prefab;
  public GameObject tutDialogPrefab;
  public GameObject tutDialog;
  public static Scene_Lobby instance = null;
  public List<UnityEngine.GameObject> gameSlots = new List<UnityEngine.GameObject>();
  public List<UnityEngine.GameObject> tourneySlots = new List<UnityEngine.GameObject>();

  /// <summary>
  /// Replaced by a fresh list on each successful refresh while in the Lobby scene.
  /// </summary>
  public static List<RoomInfo> rooms = new List<RoomInfo>();
  public static List<RoomInfo> tourneyRooms = new List<RoomInfo>();
  public static bool DIRECT_SHOW_SP_LIST = false;
  public static bool REFRESHING_ROOMS = false;
  public static bool REFRESHING_TOURNEYS = false;
  /// <summary>
  /// Stays true until both room requests have answered, with success or error.
  /// </summary>
  public static bool REFRESHING { get { return REFRESHING_ROOMS || REFRESHING_TOURNEYS; } }

  public static Transform root;

  void Awake(){
    instance = this;
  }

  void Start ()
  {
    // Without a client nothing else in Start runs.
    if (PIO.client == null)
    {
      Application.LoadLevel ("Init");
    }
    else
    {
      root = GameObject.FindGameObjectWithTag("Root").transform;
      Audio.UpdateMusicState(AudioManager.MusicState.NORMAL);
      Audio.StopVicSong();

      ReleaseNotes.ReadNews();

      // Priority order: a pending invite, then a mission retry, then the normal lobby. Only the
      // normal path lists rooms and may open the tutorial when Me.xp is zero or less.
      if (SteamLobbies.lobbyInvite != null)
      {
        string lobbyID = SteamLobbies.lobbyInvite;
        // Cleared before joining so the invite is used only once.
        SteamLobbies.lobbyInvite = null;
        JoinGame(lobbyID);
      }
      else if (Global.lobbyLoadRetryMission)
      {
        StartMission(Game.options.mission.set, Game.options.mission.num);
      }
      else
      {
        if(Me.xp <= 0) {
          tutDialog = Spawn.GO(tutDialogPrefab, (Transform)null, 0, 0, -5);
        }
        RefreshRooms();
      }

      if(DIRECT_SHOW_SP_LIST){
        root.Find("MenuTree").Comp<MenuTree>().GoToSP();
      }

      // Both one-shot flags are reset after every Start.
      DIRECT_SHOW_SP_LIST = false;
      Global.lobbyLoadRetryMission = false;
    }
  }

  /// <summary>
  /// Counts FixedUpdate steps between automatic refreshes.
  /// </summary>
  int refreshTimer = 0;

  /**
   * Lists the game and tournament rooms.
   * Redraws the multiplayer slider.
   */
  public void RefreshRooms ()
  {
    REFRESHING_ROOMS = true;
    REFRESHING_TOURNEYS = true;

    // Sends two independent requests for up to 1000 rooms each; their callbacks may arrive in
    // either order.
    PIO.client.Multiplayer.ListRooms(PIO.gameConnName, null, 1000, 0, delegate(RoomInfo[] rms){
      REFRESHING_ROOMS = false;

      // If the scene has changed, only the refreshing flag is updated and the results are dropped.
      if(Application.loadedLevelName == "Lobby"){
        rooms = new List<RoomInfo>();
        for(int i = 0; i < rms.Length; i++){
          // Keeps a room only if it has "cap" and "friends", and either "friends" is "False" or
          // the host_cuid belongs to an immediate Steam friend. A "True" room hosted by a
          // non-friend is dropped.
          if(rms[i].RoomData.ContainsKey("cap") && rms[i].RoomData.ContainsKey("friends")){
            if(rms[i].RoomData["friends"] == "False" || (rms[i].RoomData.ContainsKey("host_cuid") && Steamworks.SteamFriends.HasFriend(SteamUtils.getCSteamID(rms[i].RoomData["host_cuid"]), Steamworks.EFriendFlags.k_EFriendFlagImmediate))){
              rooms.Add(rms[i]);
            }
          }
        }
       root.Find("Sliders").Find("Slider_Multiplayer").Comp<Slider_Multiplayer>().Redraw();
        // Calling FixedUpdate here also advances refreshTimer by one.
        FixedUpdate();
      }

    }, delegate(PlayerIOError e) {
      REFRESHING_ROOMS = false;
      GameMessage.Show("Could not Refresh List:\n" + e);
    });

    PIO.client.Multiplayer.ListRooms(PIO.tournamentConnName, null, 1000, 0, delegate(RoomInfo[] rms){
      REFRESHING_TOURNEYS = false;

      if(Application.loadedLevelName == "Lobby"){
        tourneyRooms = new List<RoomInfo>();
        for(int i = 0; i < rms.Length; i++){
          // Tournament rooms need only a "cap" entry.
          if(rms[i].RoomData.ContainsKey("cap")){
            tourneyRooms.Add(rms[i]);
          }
        }
        root.Find("Sliders").Find("Slider_Multiplayer").Comp<Slider_Multiplayer>().Redraw();
        FixedUpdate();
      }

    }, delegate(PlayerIOError e) {
      REFRESHING_TOURNEYS = false;
      GameMessage.Show("Could not Refresh List:\n" + e);
    });
  }

  void FixedUpdate(){
    refreshTimer++;
    // The timer reaches 1001 before it refreshes, so rooms reload every 1001 fixed steps.
    if(refreshTimer > 1000){
      RefreshRooms();
      refreshTimer = 0;
    }
  }

  void Update(){
    
  }

  /** Returns the data to send to the server when joining a game. */
  public static Dictionary<string, string> getJoinData(){
    // Sent with every create and join: part code, player name and victory song.
    Dictionary<string, string> ret = new Dictionary<string, string>();
    ret.Add("partCode", Me.partGarage.partCode);
    ret.Add("username", Me.getName());
    ret.Add("victorySong", Settings.victorySong);
    return ret;
  }

  /** Callback subscriber for Steam while creating Lobby. */
  Steamworks.Callback<Steamworks.LobbyCreated_t> cgCallback;
  /** Callback subscriber for Steam while joining Lobby. */
  Steamworks.Callback<Steamworks.LobbyEnter_t> jgCallback;

  /// <summary>
  /// The affiliation flag is not set here; CreatedGame sets it once Steam reports the new lobby.
  /// </summary>
  public void CreateGame() {
    if(!GameHandler.AFFILIATED_WITH_GAME) {
      LoadingCover.Show("creategame", "Creating Game...");
      cgCallback = Steamworks.Callback<Steamworks.LobbyCreated_t>.Create(CreatedGame);
      // Settings.steamLobby 0 gives a private lobby and 1 gives friends only; any other value is
      // public. Capacity is 8.
      Steamworks.SteamMatchmaking.CreateLobby (Settings.steamLobby == 0 ? Steamworks.ELobbyType.k_ELobbyTypePrivate : (Settings.steamLobby == 1 ? Steamworks.ELobbyType.k_ELobbyTypeFriendsOnly : Steamworks.ELobbyType.k_ELobbyTypePublic), 8);
    }
    else {
      GameHandler.TriedJoinAgain();
    }
  }

  /** Callback listener for Steam lobby creation. */
  public void CreatedGame(Steamworks.LobbyCreated_t value){
    // The callback is one-shot, so it unregisters on first use.
    cgCallback.Unregister();

    if(!GameHandler.AFFILIATED_WITH_GAME){
      GameHandler.AFFILIATED_WITH_GAME = true;
      SteamLobby.curGameLobby = new Steamworks.CSteamID(value.m_ulSteamIDLobby);
      // The PlayerIO room id is the Steam lobby id as a decimal string, which JoinGame converts
      // back with Convert.ToInt64. The room is created visible.
      PIO.client.Multiplayer.CreateJoinRoom(value.m_ulSteamIDLobby + "", PIO.gameConnName, true, new Dictionary<string, string>{{"title", Me.getName() + "'s Game"}}, getJoinData(),
        delegate(Connection connection){
          LoadingCover.Hide("creategame");
          SetUpGame(connection);
        }, delegate(PlayerIOError e) {
          LoadingCover.Hide("creategame");
          GameMessage.Show("Could not Create Game:\n" + e);
          GameHandler.AFFILIATED_WITH_GAME = false;
        });

    }
    else {
      GameHandler.TriedJoinAgain();
    }
  }

  public void CreateTourney() {
    LoadingCover.Show("createtourney", "Creating Tournament...");
    // Tournament creation lets the server choose the room id and does not touch the affiliation
    // flag.
    PIO.client.Multiplayer.CreateJoinRoom(null, PIO.tournamentConnName, true, new Dictionary<string, string>{{"title", Me.getName() + "'s Tournament"}}, getJoinData(),
      delegate(Connection connection){
        LoadingCover.Hide("createtourney");
        SetUpTourney(connection);
      }, delegate(PlayerIOError e) {
        LoadingCover.Hide("createtourney");
        GameMessage.Show("Could not Create Tournament:\n" + e);
      });
  }

  /** Joins the game with given id. */
  public void JoinGame(string id){
    if(!GameHandler.AFFILIATED_WITH_GAME){
      GameHandler.AFFILIATED_WITH_GAME = true;
      LoadingCover.Show("joingame", "Joining Game...");
      jgCallback = Steamworks.Callback<Steamworks.LobbyEnter_t>.Create(JoinLobbyCallback);
      // The id must parse as a 64-bit integer. The Steam lobby join and the PlayerIO room join
      // start together without waiting for each other.
      Steamworks.SteamMatchmaking.JoinLobby(new Steamworks.CSteamID((ulong)Convert.ToInt64(id)));
      PIO.client.Multiplayer.JoinRoom(id, getJoinData(),
        delegate(Connection connection){
          LoadingCover.Hide("joingame");
          SetUpGame(connection);
        }, delegate(PlayerIOError e) {
          LoadingCover.Hide("joingame");
          GameMessage.Show("Could not Join Game:\n" + e);
          GameHandler.AFFILIATED_WITH_GAME = false;
        });
    }
    else {
      GameHandler.TriedJoinAgain();
    }
  }

  public void JoinTourney(string id){
    LoadingCover.Show("jointourney", "Joining Tournament...");
    PIO.client.Multiplayer.JoinRoom(id, getJoinData(),
      delegate(Connection connection){
        LoadingCover.Hide("jointourney");
        SetUpTourney(connection);
      }, delegate(PlayerIOError e) {
        LoadingCover.Hide("jointourney");
        GameMessage.Show("Could not Join Tournament:\n" + e);
      });
  }

  public void JoinLobbyCallback(Steamworks.LobbyEnter_t value){
    jgCallback.Unregister();
    // Records the entered lobby id from Steam's answer.
    SteamLobby.curGameLobby = new Steamworks.CSteamID(value.m_ulSteamIDLobby);
  }

  public void StartFR() {
    if(!GameHandler.AFFILIATED_WITH_GAME) {
      GameHandler.AFFILIATED_WITH_GAME = true;
      LoadingCover.Show("enterfr", "Entering Firing Range...");
      // The firing range is an unlisted room marked "range". On success the cover stays up, so
      // SetUpGame sees the "enterfr" reason and skips its scene change.
      PIO.client.Multiplayer.CreateJoinRoom(null, PIO.gameConnName, false, new Dictionary<string, string>{{"range", "true"}}, getJoinData(),
        delegate(Connection connection){
          SetUpGame(connection);
        }, delegate(PlayerIOError e) {
          LoadingCover.Hide("enterfr");
          GameMessage.Show("Could not enter Firing Range:\n" + e);
          GameHandler.AFFILIATED_WITH_GAME = false;
        });
    }
    else {
      GameHandler.TriedJoinAgain();
    }
  }

  public void StartMission(string set, int num) {
    if(!GameHandler.AFFILIATED_WITH_GAME) {
      // A locked mission does nothing and shows no message.
      if(Me.missionControl.isUnlocked(set, num)) {
        GameHandler.AFFILIATED_WITH_GAME = true;
        LoadingCover.Show("startmission", "Starting Mission...");
        PIO.client.Multiplayer.CreateJoinRoom(null, PIO.gameConnName, false, new Dictionary<string, string>{{"mission", "true"}, {"missionSet", set}, {"missionNum", "" + num}}, getJoinData(),
          delegate(Connection connection){
            SetUpGame(connection);
          }, delegate(PlayerIOError e) {
            LoadingCover.Hide("startmission");
            GameMessage.Show("Could not start Mission:\n" + e);
            GameHandler.AFFILIATED_WITH_GAME = false;
          });
      }
    }
    else {
      GameHandler.TriedJoinAgain();
    }
  }

  /**
   * Sets up the connected game.
   */
  public static void SetUpGame(Connection conn){
    // Stores the connection and attaches the handlers before Game.NewGame, so messages reach
    // GameHandler from the start.
    PIO.gameConn = conn;

    PIO.gameConn.OnMessage += GameHandler.handleMessage;
    PIO.gameConn.OnDisconnect += GameHandler.Disconnect;
    Game.NewGame();
    // The scene change is skipped while an "enterfr" or "startmission" cover is showing, which the
    // firing range and mission success paths leave up.
    if(!LoadingCover.hasCurrentReason("enterfr") && !LoadingCover.hasCurrentReason("startmission")) {
      Transition.ChangeScene (Game.GetRoomScene());
    }
  }

  public void SetUpTourney(Connection conn){
    PIO.tournamentConn = conn;

    PIO.tournamentConn.OnMessage += TournamentHandler.handleMessage;
    PIO.tournamentConn.OnDisconnect += TournamentHandler.Disconnect;
    Tournament.NewTourney();
    // The same cover check applies to tournaments.
    if(!LoadingCover.hasCurrentReason("enterfr") && !LoadingCover.hasCurrentReason("startmission")) {
      Transition.ChangeScene ("Tournament");
    }
  }

  /**
   * Finds an open game to join and sets the game up.
   */
  public void QuickJoin(){
    LoadingCover.Show("quickjoin", "Finding game...");
    PIO.client.Multiplayer.ListRooms(
      PIO.gameConnName,
      null,
      1000,
      0,
      delegate(RoomInfo[] rms){
        List<RoomInfo> inrms = new List<RoomInfo>();
        for(int i = 0; i < rms.Length; i++){
          // Rooms without "cap" are dropped before the Convert.ToInt32 on "cap" below.
          if(rms[i].RoomData.ContainsKey("cap")){
            inrms.Add(rms[i]);
          }
        }
        // Shuffling makes ties in level difference go to a random room.
        inrms.Shuffle();
        // A room qualifies when it has fewer users than its cap, passes the friends filter and
        // LvlInsideDiff, and has an average-level difference under 100. The smallest difference
        // wins; with no qualifying room a new game is created.
        int lowestDiff = 100;
        RoomInfo target = null;
        for (int i = 0; i < inrms.Count; i++) {
          if (inrms[i].OnlineUsers < Convert.ToInt32 (inrms[i].RoomData["cap"]) && inrms[i].RoomData.ContainsKey("friends")){
            if(inrms[i].RoomData["friends"] == "False" || (inrms[i].RoomData.ContainsKey("host_cuid") && Steamworks.SteamFriends.HasFriend(SteamUtils.getCSteamID(inrms[i].RoomData["host_cuid"]), Steamworks.EFriendFlags.k_EFriendFlagImmediate))){
              if (LvlInsideDiff (inrms[i])) {
                int diff = AvgLvlDiff (inrms[i]);
                if(diff < lowestDiff) {
                  lowestDiff = diff;
                  target = inrms[i];
                }
              }
            }
          }
        }
        if(target != null) {
          LoadingCover.Hide("quickjoin");
          JoinGame(target.Id);
        }
        else {
          LoadingCover.Hide("quickjoin");
          CreateGame();
        }

      },
      delegate(PlayerIOError e) {
        LoadingCover.Hide("quickjoin");
        GameMessage.Show("Could not Join Game:\n" + e);
      });
  }

  public static int AvgLvlDiff(RoomInfo r){
    if (r.RoomData.ContainsKey ("avglvl")) {
      // For example, avglvl 12 and a player level of 9 give 3. A room without "avglvl" returns -1,
      // which is lower than any real difference and so wins the selection.
      return Mathf.Abs (Convert.ToInt32 (r.RoomData ["avglvl"]) - Me.getXPLevel ());
    }
    return -1;
  }

  public static bool LvlInsideDiff(RoomInfo r){
    // The host's level must be at least 1 and within lvldiff of the player's level: host 10 with
    // lvldiff 3 admits players at levels 7 to 13.
    return r.RoomData.ContainsKey ("host_lvl") && r.RoomData.ContainsKey ("lvldiff") && Convert.ToInt32(r.RoomData ["host_lvl"]) >= 1 && Mathf.Abs (Convert.ToInt32(r.RoomData ["host_lvl"]) - Me.getXPLevel ()) <= Convert.ToInt32 (r.RoomData ["lvldiff"]);
  }

  public void Skirmish() {
    if(!GameHandler.AFFILIATED_WITH_GAME) {
      GameHandler.AFFILIATED_WITH_GAME = true;
      LoadingCover.Show("createskirmish", "Creating Skirmish...");
      // A skirmish is an unlisted game room marked "SP".
      PIO.client.Multiplayer.CreateJoinRoom(null, PIO.gameConnName, false, new Dictionary<string, string>{{"SP", "true"}}, getJoinData(),
        delegate(Connection connection){
          LoadingCover.Hide("createskirmish");
          SetUpGame(connection);
        }, delegate(PlayerIOError e) {
          LoadingCover.Hide("createskirmish");
          GameMessage.Show("Could not create Skirmish:\n" + e);
          GameHandler.AFFILIATED_WITH_GAME = false;
        });
    }
    else {
      GameHandler.TriedJoinAgain();
    }
  }

}
