using UnityEngine;
using System.Collections.Generic;
using PlayerIOClient;

public class TourneyTeam
{
	public int id;
	public TourneyPlayer plr;
	public string backupUsername; //if plr is null, they left, and we'll continue showing them as a backup

	public TourneyTeam(int id, TourneyPlayer p, string bu)
	{
		this.id = id;
		this.plr = p;
		this.backupUsername = bu;
	}
}


public class TourneyMatch
{
	public enum TourneyMatchState{
		WAITING,
		STARTED,
		FINISHED,
		UPCOMING
	}
	
	public TourneyTeam t1;
	public TourneyTeam t2;
	
	public TourneyTeam winner;
	
	public int t1hp, t2hp; //if a ROUND winner, save their HP (after repair) for next round. Put -1 here on first round
	
	public TourneyMatchState state;
	
	public TourneyMatch child1;
	public TourneyMatch child2;

	public bool started = false;
}

public class TourneyBracket
{
	public TourneyMatch finals;
	public List<TourneyMatch> matchList = new List<TourneyMatch>();
	
	public TourneyBracket(){
		
	}
	
	/// <summary>
	/// Clears the list first, so matchList holds only the matches of the latest message. The finals
	/// is the root of the tree.
	/// </summary>
	public void LoadFromMessage(Message m, ref uint next)
	{
		matchList.Clear();
		finals = LoadMatchFromMessage(m, ref next);
	}
	
	
	//used to recursively build a bracket as we see it in Message form.
	public TourneyMatch LoadMatchFromMessage(Message m, ref uint next)
	{
		//load in this match info
		TourneyMatch match = new TourneyMatch();	
		// Teams are looked up in Tournament.teams, so teams must be loaded before the bracket. An
		// id with no team gives null.
		match.t1 = Tournament.GetTeam(m.GetInt(next++));
		match.t2 = Tournament.GetTeam(m.GetInt(next++));
		match.winner = Tournament.GetTeam(m.GetInt(next++));
		match.t1hp = m.GetInt(next++);
		match.t2hp = m.GetInt(next++);
		match.state = (TourneyMatch.TourneyMatchState)m.GetInt(next++);	
				
		int childrenNo = m.GetInt(next++); //first messages says how many children this thing has
			
			
		if(childrenNo >= 1){
			match.child1 = LoadMatchFromMessage(m, ref next);
			
		}
		if(childrenNo >= 2){
			match.child2 = LoadMatchFromMessage(m, ref next);
			
		}
		
		// Children are added before their parent, so matchList runs leaves first and ends with the
		// finals.
		matchList.Add(match);
		
		return match;
	}



}


public class Tournament {
	public static int winnerXPAward = 0;
	public static int resetTimer = 0;

	public static int RESET_TIMER_CAP = 60;  //1 minute
    public static TourneyOptions options = new TourneyOptions();
    public static TourneyPlayer me;
	
	public static event System.Action InfoChanged;
	
	public static List<TourneyPlayer> players = new List<TourneyPlayer>();
	public static List<TourneyTeam> teams = new List<TourneyTeam>();
	public static TourneyBracket bracket;

    public static Chat chat;

	public static void NewTourney()
	{
		chat = new Chat(PIO.tournamentConn, false);
	}
	
	
	/// <summary>
	/// Reads in a fixed order: strings 0-2, ints 3-4, options from 5, then players (count + 9
	/// fields each), teams (count + 3 each), a bracket flag, then the bracket tree.
	/// </summary>
	public static void GotTourneyInfo(Message m)
	{
		options.roomID = m.GetString(0);
		options.title = m.GetString(1);
		options.host = m.GetString(2);
		winnerXPAward = m.GetInt(3);
		resetTimer = m.GetInt(4);

		uint messageIndex = 5;
        options.LoadFromMessage(m, messageIndex, ref messageIndex);

		//load players
		List<TourneyPlayer> oldPlayerList = new List<TourneyPlayer>();
		for (int i = 0; i < players.Count; i++)
			oldPlayerList.Add(players[i]);
		players.Clear();



		int playerNo = m.GetInt(messageIndex++);
		List<List<object>> pla = PIO.genArray(m, messageIndex, playerNo, 9, ref messageIndex);
		for (int i = 0; i < pla.Count; i++)
		{
			string playerconnectID = (string)pla[i][0];
			TourneyPlayer p = getPlayerFrom(playerconnectID, oldPlayerList);
			if (p == null)
                p = new TourneyPlayer();
			else
				oldPlayerList.Remove(p); //no need to let the oldPlayerList deref it and being destroyed

			p.cuid = playerconnectID;
			p.username = (string)pla[i][1];
			p.id = (int)pla[i][2];
			p.xp = (int)pla[i][3];
			p.mod = (bool)pla[i][4];
			p.partCode = (string)pla[i][5];

            p.clanTag = (string)pla[i][6];
            p.gears = (int)pla[i][7];
            p.elo = (float)pla[i][8];

            SteamAvatars.GetAvatar(p.getSteamID(), null); //request our avatar
			players.Add(p);

			if (p.cuid == PIO.client.ConnectUserId)
				me = p;
		}


		//load teams
		teams.Clear();
		// Teams come after players because GetPlayer resolves against the rebuilt list. A player
		// who left gives plr null, and backupUsername is shown instead.
		int teamNo = m.GetInt(messageIndex++);
        List<List<object>> tla = PIO.genArray(m, messageIndex, teamNo, 3, ref messageIndex);
        for (int i = 0; i < tla.Count; i++)
        {
            int tid = (int)tla[i][0];
            int pid = (int)tla[i][1];
			string bu = (string)tla[i][2];

            TourneyTeam t = new TourneyTeam(tid, GetPlayer(pid), bu);
            teams.Add(t);

        }

		
		if (m.GetBoolean(messageIndex++)) //we have a bracket
		{
			// The bracket object is reused across updates, and set to null when the message has
			// none.
			if (bracket == null)  //Create one
				bracket = new TourneyBracket();
			bracket.LoadFromMessage(m, ref messageIndex);
		}
		else
		{
			bracket = null;
			
		}


		bool doIBelong = shouldIBeInTourneyLobby();


		if (doIBelong)
		{ //we kicked out this person from their room (either we're done/waiting for starting)
			// Only the room scenes are left. The game connection is closed before loading the
			// lobby.
			if (Application.loadedLevelName == "Room" || Application.loadedLevelName == "RoomC")
			{
				if (PIO.gameConn != null && PIO.gameConn.Connected)
					PIO.gameConn.Disconnect();

				LoadingCover.HideAll();
				Application.LoadLevel("Tournament");
			}

		}
		
		// Raised only after players, teams and bracket are all rebuilt.
		if (InfoChanged != null)
			InfoChanged(); //let the world know things happened

     

	}



	

	
	
	public static bool shouldIBeInTourneyLobby() //Am I waiting for my next match?
	{
		
		if (bracket == null)
			return true; //Not started yet, no brackets yet
			
		if (bracket.finals.winner != null)
			return true;  //tournament has completed...
		
		TourneyMatch mm = getMyCurrentMatch();
		if (mm == null)
			return true;
		
		if (mm.state == TourneyMatch.TourneyMatchState.WAITING)
			return true; //waiting for my match to start
			
		
		return false; //tournament has begun and my match is STARTED, or I'm the winner
	}

	public static TourneyMatch getMyCurrentMatch() //For either P1 or P2
	{
		// Only called with a bracket present. Since matchList is leaves-first, the first open
		// match found is my lowest one.
		foreach (TourneyMatch m in bracket.matchList)
		{	
			bool c1 = m.t1 != null && m.t1.plr != null && m.t1.plr.isMe();
			bool c2 = m.t2 != null && m.t2.plr != null && m.t2.plr.isMe();
			if (c1 || c2)
			{
				if (m.state == TourneyMatch.TourneyMatchState.WAITING || m.state == TourneyMatch.TourneyMatchState.STARTED)
				{
					return m;
				}
					
			}
			
		}
		
		return null;
	}
	
	public static TourneyTeam GetTeam(int id)
	{
		foreach (TourneyTeam t in teams)
		{
			if (t.id == id)
				return t;
		}

		return null;
	}

	public static TourneyPlayer GetPlayer(int pid)
	{
		foreach (TourneyPlayer p in players)
		{
			if (p.id == pid)
				return p;
		}
		return null;
	}

	public static TourneyPlayer getPlayer(string cuid)
	{
		return getPlayerFrom(cuid, players);
	}
	public static TourneyPlayer getPlayerFrom(string cuid, List<TourneyPlayer> from)
	{
		foreach (TourneyPlayer p in from)
		{
			if (p.cuid == cuid)
				return p;
		}
		return null;
	}
	
	
	public static void EnterMatch(string tourneyID, int matchID)
	{	
			
		LoadingCover.Hide("joingame");
		
		// Both players build the same room id, for example "T1" and 3 give "T1_3", so they meet in
		// one room.
		PIO.client.Multiplayer.CreateJoinRoom(tourneyID + "_" + matchID, PIO.gameConnName, false, (new Dictionary<string, string>
			{
			{ "tourneyID", tourneyID },
			{ "matchID", matchID + "" }
			}), Scene_Lobby.getJoinData(), (Connection connection)=>{
				LoadingCover.Hide("joingame");
				Scene_Lobby.SetUpGame(connection);
				
			});
	}
}
