/*
 * Static store for the local player's profile: Steam identity and name, avatar, XP and rating,
 * flags, and the per-area managers for items, upgrades, stats, missions and parts. Load fills
 * everything from one server message, and the XP helpers pass the current xp to Content.
 */
using UnityEngine;
using PlayerIOClient;
using Steamworks;

public static class Me
{
	public static Texture2D avatarTex;
	
	public static bool possibleHacker = false;
	
	
	public static bool VACBanned;
	
	public static int xp;
	public static float elo;
	public static bool mod;
	public static int LAST_NEWS_SEEN;
	
	public static ItemStash itemStash;
	public static GearStash gearStash;
	
	public static TankUpgrades tankUpgrades;
	public static WeaponUpgrades weaponUpgrades;
	
	public static ChallengeCenter challengeCenter;
	public static StatCenter statCenter;
	public static MissionControl missionControl;
	public static PartGarage partGarage;
	
	public static Steamworks.CSteamID getSteamID()
	{
		// CSteamID is a struct, so a separate flag records whether a value has been cached yet.
		if(CACHED_STEAMID_YET) return CACHED_STEAMID;

		CSteamID mySteamID = Steamworks.SteamUser.GetSteamID();
		
		CACHED_STEAMID = mySteamID;
		CACHED_STEAMID_YET = true;
		return mySteamID;
	}
	
	public static string getName()
	{
		// Tester accounts return TESTER_NAME without caching it. Only the Steam persona name is
		// stored in CACHED_NAME.
		if(CACHED_NAME != null) return CACHED_NAME;

		if(PIO.TESTER_ACCT) return PIO.TESTER_NAME;
		string nm = Steamworks.SteamFriends.GetFriendPersonaName(getSteamID());
		CACHED_NAME = nm;
		return nm;
	}
	
	public static bool clanLeader = false;
	
	public static bool inClan = false;
	
	public static int agreedWager = 0;
	
	public static ClanCentral clanCentral = new ClanCentral();
	
	private static Steamworks.CSteamID CACHED_STEAMID;
	private static bool CACHED_STEAMID_YET = false;
	private static string CACHED_NAME = null;
	
	public static void Load(Message m)
	{
		// The avatar arrives in a callback, so avatarTex can still be unset after Load returns.
		SteamAvatars.GetAvatar(getSteamID(), delegate(Texture2D tex)
		{
			avatarTex = tex;
		});
		
		
		xp = m.GetInt(0);
		elo = m.GetFloat(1);
		mod = m.GetBoolean(2);
		LAST_NEWS_SEEN = m.GetInt(3);
		possibleHacker = m.GetBoolean(4);
		
		
		// Fields 0 to 4 are fixed, and the sections after them have variable length. Each loader
		// reads from next and moves it past what it read, so the loaders must run in this order to
		// match the message layout.
		uint next = 5;
		
		itemStash = new ItemStash();
		itemStash.loadFromMessage(m, next, ref next);
		
		// gearStash, challengeCenter and partGarage are built without reading anything from the
		// message.
		gearStash = new GearStash();
		
		tankUpgrades = new TankUpgrades();
		tankUpgrades.loadFromMessage(m, next, ref next);
		
		weaponUpgrades = new WeaponUpgrades();
		weaponUpgrades.loadFromMessage(m, next, ref next);
		
		challengeCenter = new ChallengeCenter();
		
		statCenter = new StatCenter();
		statCenter.loadFromMessage(m, next, ref next);
		
		missionControl = new MissionControl();
		missionControl.loadFromMessage(m, next, ref next);
		
		partGarage = new PartGarage();
	}
	
	public static int getXPLevel()
	{
		return Content.getXPLevel(xp);
	}
	
	public static int getXPDiff()
	{
		return Content.getXPDiff(xp);
	}
	
	public static int getXPSurplus()
	{
		return Content.getXPSurplus(xp);
	}
	
	public static float getXPPercent()
	{
		return Content.getXPPercent(xp);
	}
	
	public static bool isMaxLevel()
	{
		// Counts as max level when the level equals the number of entries in Content.XPLevels.
		return getXPLevel() == Content.XPLevels.Length;
	}
	
	public static bool dailywin_wonToday = false;
	public static bool dailywin_claimedToday = false;
	
	public static void DailyWinUpdate(Message m)
	{
		dailywin_wonToday = m.GetBoolean(0);
		dailywin_claimedToday = m.GetBoolean(1);
	}
}
