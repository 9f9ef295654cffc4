/*
 * Record of one human in the room, filled by Game.gotGameInfo from server tuples. Its helpers
 * compare the cuid with the local player and the host, and map it to a Steam ID.
 */
using UnityEngine;
using Steamworks;

public class Player {
	public string cuid;
	public string username;
	public int xp;
	public bool mod;
	public bool ready;
	public int team;
	public string partCode;
	public bool inResults;
	public bool wonLastRound;
	public string clanTag;
	public int gears;
	
	//steam
	public float elo;
	
	//results
	public bool playingTheme;
	
	public Player() {
	}
	
	public bool isMe() {
		// Needs Game.me to be set, which gotGameInfo does when a cuid matches the connection's
		// user id.
		return cuid == Game.me.cuid;
	}
	public bool isHost() {
		return cuid == Game.options.host;
	}
	//steam
	public CSteamID getSteamID() {
		return SteamUtils.getCSteamID(cuid);
	}
	public string getSteamName() {
		return username;
	}
}
