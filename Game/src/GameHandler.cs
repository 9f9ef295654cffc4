/*
 * Routes each incoming PlayerIO game message to the code that owns its data by switching on the
 * message type. Round and tank state go to Game.round, profile data goes to Me and its
 * sub-objects, and effects are spawned from prefabs on Scene_Game.instance. Cases that target a
 * tank read its index from the message and skip the update when no tank matches. Disconnect drops
 * the game connection, leaves the Steam lobby and picks a scene to return to from the current
 * scene and game type.
 */
using UnityEngine;
using System.Collections.Generic;

public static class GameHandler {

	/// <summary>
	/// Disconnect resets this to false when the game connection drops.
	/// </summary>
	public static bool AFFILIATED_WITH_GAME = false;

	private static Dictionary<string, int> gw;

	/// <summary>
	/// Message fields are positional, so each case reads them by index in the order the sender
	/// wrote them; a type with no case reaches the default and is dropped.
	/// </summary>
	public static void handleMessage(object sender, PlayerIOClient.Message m){
		switch (m.Type){
			case "GameInfo":
				Game.gotGameInfo(m);
				break;
			case "Launch":
				Game.Launch(m);
				break;
			case "Turn":
				Game.round.initTurn(m);
				break;
			case "TankLeft":
				Game.round.tankLeft(m);
				break;
			case "Movement":
				Game.round.movement(m);
				break;
			case "TankLockedIn":
				// Fields are tank index, weapon family key and index within that family; the pair
				// resolves the locked weapon, then the tank's TankMC refreshes its locked-weapon
				// display.
				int ind = m.GetInt(0);
				string fam = m.GetString(1);
				int indInFam = m.GetInt(2);
				Tank t = Game.round.getTank(ind);
				if(t != null){
					t.lockedIn = true;
					t.lockedWep = Content.C_WEP.getWeapon(fam, indInFam);
					t.mc.Comp<TankMC>().UpdateLockedWep();
				}
				break;
			case "MovementCorrection":
				Game.round.me.MovementCorrection(m);
				break;
			case "SetMoveShoot":
				Game.round.canMove = m.GetBoolean(0);
				Game.round.canShoot = m.GetBoolean(1);
				break;
			case "Simulation":
				Simulator.start(m);
				break;
			case "CrateHit":
				Crates.crateHit(m);
				break;
			case "WepDropHit":
				Prop_WeaponDrop.Hit(m);
				break;
			case "ChatMessage":
				Game.chat.GotMessage(m);
				break;
			case "EndRound":
				Results.EndRound(m);
				break;
			case "XPUpdate":
				Me.xp = m.GetInt(0);
				break;
			case "ELOUpdate":
				Me.elo = m.GetFloat(0);
				break;
			case "ItemUpdate":
				Me.itemStash.ItemUpdate(m);
				break;
			case "MissionItemUpdate":
				Me.itemStash.MissionItemUpdate(m);
				break;
			case "WeaponUpgUpdate":
				Me.weaponUpgrades.WeaponUpgUpdate(m);
				break;
			case "StatsUpdate":
				Me.statCenter.StatsUpdate(m);
				break;
			case "MissionUpdate":
				Me.missionControl.MissionUpdate(m);
				break;
			case "ClanUpdate":
				Me.clanCentral.GotUpdate(m);
				break;
			case "PlayerClanTagUpdate":
				// The player is found by the string in field 0; CallInfoChanged runs only when a
				// player matched and its tag was set.
				Player play = Game.getPlayer(m.GetString(0));
				if(play != null){
					play.clanTag = m.GetString(1);
					Game.CallInfoChanged();
				}
				break;
			case "DailyWinUpdate":
				Me.DailyWinUpdate(m);
				break;
			case "RefreshInitPlayerObject":
				// Answers over the init connection rather than the game connection.
				PIO.initConn.Send ("RefreshInitPlayerObject");
				break;
			case "RefreshPayVault":
				// The local gear stash is refreshed before RefreshPayVault goes out on the init
				// connection.
				Me.gearStash.Refresh(null);
				PIO.initConn.Send ("RefreshPayVault");
				break;
			case "AddMod":
				int tankInd = m.GetInt(0);
				string modKey = m.GetString(1);
				
				Tank tank = Game.round.getTank(tankInd);
				if(tank != null)
					tank.AddMod(new Modifier(modKey));
				break;
			case "TurAng":
				int turInd = m.GetInt(0);
				int angle = m.GetInt(1);
				
				Tank turtank = Game.round.getTank(turInd);
				if(turtank != null)
					turtank.turretAngle = angle;
				
				break;
			case "EndPreGameMove":
				Game.round.PREGAME_MOVE = false;
				break;
			case "SupplyDrop":
				int tInd = m.GetInt(0);
				int iteminturn = m.GetInt(1);
				
				Tank tonk = Game.round.getTank(tInd);
				if(tonk != null){
					GameObject go = Spawn.GO (Scene_Game.instance.supplyDropPrefab, null, -1000f, -1000f);
					go.GetComponent<Item_SupplyDropCrate>().Init (tonk);
					
					// Only for the local player, weapons are read from field 2 onward; readInd is
					// passed by ref so LoadWepsFromMessage can advance through the fields it
					// reads.
					if(tonk == Game.round.me){
						uint readInd = 0;
						Game.round.me.arsenal.LoadWepsFromMessage(m, 2, ref readInd);
					}
				}
				break;
			case "Tracer":
				// The message is a flat list of map x,y pairs, and Count/2 ignores a trailing odd
				// field. For example, 6 fields give three dots at (f0,f1), (f2,f3) and (f4,f5),
				// each converted to world space and numbered 0, 1, 2.
				for(uint i = 0; i < m.Count/2; i++){
					GameObject tr = Spawn.GO(Scene_Game.instance.tracerDotPrefab, null, Map.toWorldX(m.GetInt(i*2)), Map.toWorldY(m.GetInt(i*2+1)));
					tr.GetComponent<TracerDot>().Init ((int)i);
				}
				break;
			case "Jetpack":
				int tankTeInd = m.GetInt(0);
				int x = m.GetInt(1);
				
				Tank teTank = Game.round.getTank(tankTeInd);
				if(teTank != null){
					// Sets the tank's map x and restarts the jetpack animation with its timer at
					// zero.
					teTank.x = x;
					teTank.mc.Comp<TankMC>().jetpacking = true;
					teTank.mc.Comp<TankMC>().jetpackTimer = 0;
				}
					
				break;
			case "Teleport":
				int tankJPInd = m.GetInt(0);
				int jetpackToX = m.GetInt(1);
				
				Tank jetTank = Game.round.getTank(tankJPInd);
				if(jetTank != null){
					// Position is replaced outright and TankMC.Teleport plays the visual.
					jetTank.x = jetpackToX;
					jetTank.mc.Comp<TankMC>().Teleport ();
				}
				break;
			case "EMP":
				int empx = m.GetInt(0);
				int empy = m.GetInt(1);
				
				int empz = m.GetInt(2);//seed
				
				// The blast is placed at the message's map coordinates converted to world space.
				GameObject empBlast = Spawn.GO(Scene_Game.instance.empBlastPrefab, null, Map.toWorldX(empx), Map.toWorldY(empy));
				
				Audio.Play( Game.audio.emp );
				break;
			case "CompletedChallenge":
				Me.challengeCenter.processCompletedChallenge( m.GetString(0), m.GetInt(1) );
				break;
			case "HPArmorRegen":
				int tankRI = m.GetInt(0);
				bool armorRegen = m.GetBoolean(1);
				int amount = m.GetInt(2);
				
				Tank tonkster = Game.round.getTank(tankRI);
				if(tonkster != null){
					// The armor flag is negated before it reaches RegenPlus.Init, so RegenPlus
					// receives true for an HP regen.
					GameObject regenny = Spawn.GO(Scene_Game.instance.regenPlusPrefab, null, 0f, 0f);
					regenny.Comp<RegenPlus>().Init(tonkster, !armorRegen);
				}
				break;
			case "SpawnGear":
				// Gear debris is spawned only while the Game scene is loaded; cell, piece and seed
				// go straight to Debris.instance.
				if(Application.loadedLevelName == "Game"){
					int cell = m.GetInt(0);
					int piece = m.GetInt(1);
					int seed = m.GetInt(2);
					
					Debris.instance.SpawnGear(cell, piece, seed);
					
				}
				break;
			case "UpdateLeaderboardPos":
				LeaderboardPos.UpdatePos( m );
				break;
			case "GameMessage":
				GameMessage.Show( m.GetString(0) );
				// Every loading cover is hidden after the text is shown.
				LoadingCover.HideAll();
				break;
			case "DisconnectReason":
				// Each known reason code maps to a player-facing message; mission_over and
				// tourneymatch_over show nothing, and unknown codes are ignored.
				string reason = m.GetString(0);
				if(reason == "missed_turns"){
					GameMessage.Show("You were kicked because you missed too many turns!");
				}else if(reason == "mission_over"){
					//don't show anything because it'll be reported on the results screen
				}else if(reason == "mission_hero_already_exists"){
					GameMessage.Show("Error starting mission.  Please try again.");
				}else if(reason == "host_idle"){
					GameMessage.Show("You have been kicked because you were idle.");
				}else if(reason == "kicked"){
					GameMessage.Show("You have been kicked by the host.");
				}else if(reason == "full"){
					GameMessage.Show("The game you attempted to join is is full.");
				}else if(reason == "inprogress"){
					GameMessage.Show("The game you attempted to join is already in progress.");
				}else if(reason == "gamekilled"){
					GameMessage.Show("The game has been shut down.");
				}else if(reason == "sameidjoined"){
					GameMessage.Show("An error has occurred.  Please try again.");
				}else if(reason == "tourneymatch_over"){
					//slient
				}
				break;
			default: break;
		}
	}
	
	/// <summary>
	/// Runs when the game connection closes. It leaves the lobby from Game.getLobbySteamID, then
	/// stays on a mission Results screen. A tournament game goes to Tournament unless Results is
	/// already loaded, and anything else returns to Lobby.
	/// </summary>
	public static void Disconnect(object sender, string reason){
		AFFILIATED_WITH_GAME = false;
		
		PIO.gameConn = null;
		LoadingCover.Hide("leavegame");
		
		Steamworks.SteamMatchmaking.LeaveLobby( Game.getLobbySteamID() );
		
		if(Application.loadedLevelName == "Results" && Results.wasMission){
		
		}else if(Game.options.type == GameType.TM){
			if(Application.loadedLevelName == "Results"){
			}else{
				Transition.ChangeScene("Tournament");
			}
		}else{
			Transition.ChangeScene("Lobby");
		}
		
	}
	
	/// <summary>
	/// Collects connection state, the current scene and loading-cover visibility as strings, then
	/// shows the join-failure message.
	/// </summary>
	public static void TriedJoinAgain(){
		Dictionary<string,string> logVars = new Dictionary<string,string>();
		logVars["gameConnConnected"] = (PIO.gameConn != null && PIO.gameConn.Connected) + "";
		logVars["scene"] = Application.loadedLevelName;
		logVars["loadVis"] = LoadingCover.showing() + "";
		
		GameMessage.Show("Unable to join game.  If you can't join a game, please try restarting ShellShock Live.  We're working on a fix.");
	}
	
}
