/*
 * Routes server messages from the PlayerIO connection to game systems by message type; types not
 * listed are ignored. Some updates are also forwarded to the game room connection, when connected,
 * so the room picks up the change. Disconnect closes the game connection, shows the reason and
 * returns to the Connect scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class InitHandler
{
	private static Dictionary<string, int> hw;

	public static void handleMessage(object sender, PlayerIOClient.Message m)
	{
		string loadedLevelName;
		switch (m.Type)
		{
		case "InitSuccess":
		{
			Scene_Connect.SetStatus("InitSuccess");
			Scene_Connect instance = Scene_Connect.instance;
			if (instance != null)
			{
				instance.initSuccess(m);
			}
			break;
		}
		case "TankUpgUpdate":
			Me.tankUpgrades.TankUpgUpdate(m);
			loadedLevelName = Application.loadedLevelName;
			// The player object only needs rebuilding in the room scenes, and only if the game
			// connection is still up.
			if (loadedLevelName == "Room" || loadedLevelName == "RoomC")
			{
				if (PIO.gameConn != null && PIO.gameConn.Connected)
				{
					PIO.gameConn.Send("RefreshGamePlayerObject", new object[0]);
				}
			}
			break;
		case "ClanUpdate":
			Me.clanCentral.GotUpdate(m);
			break;
		case "CompletedChallenge":
			// The message carries the challenge key as a string at index 0 and an integer at index
			// 1.
			Me.challengeCenter.processCompletedChallenge(m.GetString(0u), m.GetInt(1u));
			break;
		case "RefreshPayVault":
			Me.gearStash.Refresh(null);
			if (PIO.gameConn != null && PIO.gameConn.Connected)
			{
				PIO.gameConn.Send("RefreshPayVault", new object[0]);
			}
			break;
		case "UpdateLeaderboardPos":
			LeaderboardPos.UpdatePos(m);
			break;
		case "DailyWinUpdate":
			Me.DailyWinUpdate(m);
			break;
		case "DailyWinSpin":
			// The spinner is shown only in the Lobby scene when a spinner instance exists;
			// otherwise the message is dropped.
			if (Application.loadedLevelName == "Lobby" && DailyWinSpinner.instance != null)
			{
				DailyWinSpinner.instance.Show(m.GetInt(0u));
			}
			break;
		case "GameMessage":
			GameMessage.Show(m.GetString(0u));
			LoadingCover.HideAll();
			break;
		case "DisconnectReason":
		{
			string @string = m.GetString(0u);
			// Only three reasons show a message. "suspended" and any unlisted reason show nothing.
			if (@string == "already_on")
			{
				GameMessage.Show("This user is already logged on elsewhere.  Please wait a minute and try again.");
			}
			else if (@string == "logged_on_elsewhere")
			{
				GameMessage.Show("This user has been logged on elsewhere.");
			}
			else if (@string == "not_steam_cuid")
			{
				GameMessage.Show("Invalid Steam id.");
			}
			else if (@string == "suspended")
			{
			}
			break;
		}
		}
	}

	public static void Disconnect(object sender, string reason)
	{
		if (PIO.gameConn != null && PIO.gameConn.Connected)
		{
			PIO.gameConn.Disconnect();
		}
		// The reason is appended on its own line under the fixed text.
		GameMessage.Show("You lost connection with the ShellShock servers.\n" + reason);
		Application.LoadLevel("Connect");
	}
}
