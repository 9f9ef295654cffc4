/*
 * Static session state shared across scenes: the local player, room options, the lists of humans,
 * AIs and additional tanks, the current round and the game chat. gotGameInfo rebuilds all of it
 * from one server message. That message is read in order: a fixed header, then the options, then
 * three counted arrays. gotGameInfo destroys the tanks of players who dropped out, then raises
 * InfoChanged so listening scripts can redraw. Launch builds the Round from its message and
 * switches to the game scene.
 */
using UnityEngine;
using System.Collections.Generic;
using Steamworks;

public static class Game {
    public static bool initted;

    public static DebugConsole console;

    public static Audio audio;

    public static System.Random rand = new System.Random();

    public static Player me;

    public static GameOptions options = new GameOptions();

    public static List<Player> players = new List<Player>();
    public static List<AI> ais = new List<AI>();
    public static List<AdditionalTank> additionalTanks = new List<AdditionalTank>();

    public static Round round;

    public static Chat chat;

    public static void NewGame() {
        chat = new Chat(PIO.gameConn, false);
    }
	
	public static event System.Action InfoChanged;

    public static string GetRoomScene() {
        return Application.isEditor ? "Room" : "Room";
    }

    public static void gotGameInfo(PlayerIOClient.Message m) {
        // Header fields sit at fixed indices 0 to 7; everything after index 8 is read through the
        // running position next.
        options.roomID = m.GetString(0);
        options.title = m.GetString(1);
        options.host = m.GetString(2);
        options.type = (GameType) m.GetInt(3);
        options.range = options.type == GameType.RANGE;
        options.xpMult = m.GetFloat(4);
        bool isMission = m.GetBoolean(5);
        string theme = m.GetString(6);
        int mis = m.GetInt(7);
        options.mission = isMission ? Content.C_MIS.getMission(theme, mis) : null;
        // LoadFromMessage overwrites this with the index just past the options block.
        uint next = 0;
        options.LoadFromMessage(m, 8, ref next);

        //load players, enabling any previously-disabled players
        List<Player> oldPlayers = new List<Player>();
        for (int i = 0; i < players.Count; ++i) {
            oldPlayers.Add(players[i]);
        }
        players.Clear();
        int playerCt = m.GetInt(next++);
        // Each tuple is cast below in a fixed order of 12 values, and next moves past them to the
        // AI block.
        List<List<object>> playerTups = PIO.genArray(m, next, playerCt, 12, ref next);
        for (int i = 0; i < playerTups.Count; ++i) {
            string playerCuid = (string)playerTups[i][0];
            // Reusing the old object keeps existing references to it, such as tank.plr, pointing
            // at the updated player.
            Player player = getPlayerFrom(playerCuid, oldPlayers);
            if (player == null) {
                player = new Player();
            } else {
                oldPlayers.Remove(player);
            }

            player.cuid = playerCuid;
            player.username = (string) playerTups[i][1];
            player.xp = (int) playerTups[i][2];
            player.mod = (bool) playerTups[i][3];
            player.ready = (bool) playerTups[i][4];
            player.team = (int) playerTups[i][5];
            player.partCode = (string) playerTups[i][6];
            player.inResults = (bool) playerTups[i][7];
            player.wonLastRound = (bool) playerTups[i][8];
            player.clanTag = (string) playerTups[i][9];
            player.gears = (int) playerTups[i][10];
            player.elo = (float) playerTups[i][11];

            SteamAvatars.GetAvatar(player.getSteamID(), null);
            players.Add(player);

            // me changes only on a match; if no tuple matches this connection, me keeps its
            // earlier value.
            if (player.cuid == PIO.client.ConnectUserId) {
                me = player;
            }
        }
        ais.Clear();
        playerCt = m.GetInt(next++);
        List<List<object>> aiTups = PIO.genArray(m, next, playerCt, 6, ref next);
        for (int i = 0; i < aiTups.Count; ++i) {
            AI ai = new AI();

            ai.cuid = (string)aiTups[i][0];
            ai.name = (string) aiTups[i][1];
            ai.lvl = (int) aiTups[i][2];
            ai.team = (int) aiTups[i][3];
            ai.partCode = (string) aiTups[i][4];
            ai.wonLastRound = (bool) aiTups[i][5];

            ais.Add(ai);
        }
        additionalTanks.Clear();
        playerCt = m.GetInt(next++);
        List<List<object>> adTups = PIO.genArray(m, next, playerCt, 2, ref next);
        for (int i = 0; i < adTups.Count; ++i) {
            AdditionalTank adTank = new AdditionalTank();

            adTank.team = (int) adTups[i][0];
            adTank.username = (string) adTups[i][1];

            additionalTanks.Add(adTank);
        }

        //update tanks
        if (Application.loadedLevelName == "Game") {
            // Tanks still owned by departed players are exploded and killed. Nulling plr stops
            // them from matching again on the next update. round must exist whenever the Game
            // scene is loaded.
            foreach (Tank tank in round.tanks) {
                if (tank.plr != null && oldPlayers.Contains(tank.plr)) {
                    //destroy tank
                    tank.explode();
                    tank.die();
                    tank.plr = null;
                }
            }
        }

        if (options.type == GameType.SP) {
            // The options were already rebuilt inside LoadFromMessage, but that ran before
            // additionalTanks was refreshed. The shot constraint depends on additionalTankCount,
            // so single-player rebuilds here again.
            options.RebuildConstraints();
        }

        //rebuilds in game through existing scripts, such as chatscroll
        if (InfoChanged != null) {
            InfoChanged();
        }
    }

    public static void CallInfoChanged() {
        if (InfoChanged != null) {
            InfoChanged();
        }
    }

    public static void Launch(PlayerIOClient.Message m) {
        // The round is built before the scene change is requested, and InitRound runs only after
        // it.
        round = new Round(m);

        LoadingCover.Hide("enterfr");
        LoadingCover.Hide("startmission");
        Transition.ChangeScene("Game");

        round.InitRound();
    }

    //Utility functions
    public static Player getPlayer(string cuid) {
        for (int i = 0; i < players.Count; ++i) {
            if (players[i].cuid == cuid) {
                return players[i];
            }
        }
        return null;
    }
    public static Player getPlayerFrom(string cuid, List<Player> from) {
        for (int i = 0; i < from.Count; ++i) {
            if (from[i].cuid == cuid) {
                return from[i];
            }
        }
        return null;
    }

    public static bool AllReady() {
        // An empty player list counts as all ready.
        foreach (Player p in players) {
            if (!p.ready) {
                return false;
            }
        }
        return true;
    }
    public static int numReady() {
        int ready = 0;
        foreach (Player p in players) {
            if (p.ready) {
                ++ready;
            }
        }
        return ready;
    }
    public static bool AtCap() {
        // Counts humans, AIs and additional tanks together and needs an exact match with the cap;
        // a count above the cap returns false.
        return (players.Count + ais.Count + additionalTanks.Count) == options.cap;
    }

    //steam
	public static CSteamID getLobbySteamID() {
        // The room id is used as a Steam lobby id only for plain rooms, not range or mission ones.
        // A failed parse, as with the default empty id, gives id 0.
        if (!options.range && options.mission == null && options.roomID != null) {
            ulong result;
            bool parsed = ulong.TryParse(options.roomID, out result);
            if (parsed) {
                return new CSteamID(result);
            } else {
                return new CSteamID(0);
            }
        } else {
            return new CSteamID(0);
        }
    }
}
