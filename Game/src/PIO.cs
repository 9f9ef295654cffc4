/*
 * Handles login and the first server connection. connectInit reads command-line flags and then
 * logs in either as a tester account (and registers it if it does not exist) or with a Steam
 * session ticket. Both paths end in authenticateSuccess, which stores the client, picks local or
 * live servers, and joins the init room. Incoming messages and disconnects from that room go to
 * InitHandler. Each failure calls the caller's fail callback. The other connection fields are only
 * declared here.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PlayerIOClient;
using Steamworks;

public static class PIO
{
	public static Client client;
	
	public static Connection initConn;
	public static Connection gameConn;
	public static Connection chatConn;
	public static Connection tournamentConn;
	
	/// <summary>
	/// These names are the server room types that are requested. Joining fails if the server has no
	/// room type with the requested name.
	/// </summary>
	public static string initConnName = "SSLU Init v94";
	public static string gameConnName = "SSLU Game v94";
	public static string chatConnName = "SSLU Chat v94";
	public static string tournamentConnName = "SSLU Tournament v94";
	
	public static bool TESTER_ACCT;
	public static string TESTER_NAME;
    public static bool DEBUG_MODE;
	
	public static bool FILTER_PORTS;
	
	public static void connectInit(System.Action fail)
	{
		Scene_Connect.SetStatus("Init");
		
		string[] args = Environment.GetCommandLineArgs();
		for(int i = 0; i < args.Length; i++)
		{
			// -tanky and -random each switch on a tester account. If both are given, the later one
			// sets the name.
			if(args[i] == "-tanky")
			{
				TESTER_ACCT = true;
				TESTER_NAME = "tankytankytankytankytanky";
			}
			if(args[i] == "-random")
			{
				TESTER_ACCT = true;
				TESTER_NAME = "random" + UnityEngine.Random.Range(0,20);
			}
            if (args[i] == "-debug")
            {
                DEBUG_MODE = true;
            }
		}
		
		Scene_Connect.SetStatus("Tester: " + TESTER_ACCT);
		
		if(TESTER_ACCT)
		{
			// The tester path first tries to log in. An error message that contains "does not
			// exist" starts a registration under the same name, and any other error is reported.
			PlayerIO.QuickConnect.SimpleConnect("<PLAYERIO_GAME_ID>", TESTER_NAME, "password", null, delegate (Client client) {
				authenticateSuccess(client, fail);
			}, delegate (PlayerIOError error) {
				if(error.Message.Contains("does not exist"))
				{
					PlayerIO.QuickConnect.SimpleRegister("<PLAYERIO_GAME_ID>", TESTER_NAME, "password", null, null, null, null, null, null, delegate (Client client) {
						authenticateSuccess(client, fail);
					}, delegate (PlayerIORegistrationError error2) {
						Debug.Log(" Error registering: " + error2.ToString());
						GameMessage.Show("Error registering:\n" + error2);
						fail();
					});
				}
				else
				{
					Debug.Log(" Error connecting: " + error.ToString());
					GameMessage.Show("Error connecting:\n" + error);
					fail();
				}
			});
		}
		else
		{
			byte[] ticket = new byte[1024];
			uint nLen;

			SteamUser.GetAuthSessionTicket(ticket, 1024, out nLen);
			
			string tickethex = "";
			// Only the first nLen bytes of the ticket buffer are used. Each byte becomes two
			// uppercase hex digits, so 10 becomes "0A".
			for(int i = 0; i < nLen; i++)
			{
				tickethex += ticket[i].ToString("X2");
			}
			
			Scene_Connect.SetStatus("Authenticating...");
			PlayerIO.Authenticate("<PLAYERIO_GAME_ID>", "public", new Dictionary<string, string> {
						{ "steamAppId", "<STEAM_APP_ID>" },
						{ "steamSessionTicket", tickethex }
					}, null, delegate (Client client) {
						Scene_Connect.SetStatus("Authentication success");
						authenticateSuccess(client, fail);
					}, delegate (PlayerIOError error) {
						Scene_Connect.SetStatus("Authentication fail");
						Debug.Log("Error connecting: " + error.ToString());
						GameMessage.Show("Error connecting:\n" + error);
						fail();
					});
		}
	}
	
	public static void authenticateSuccess(Client client, System.Action fail)
	{
		Scene_Connect.SetStatus("Creating Room (1/2)...");
		PIO.client = client;
		
		if(FILTER_PORTS)
		{
			// When the filter is on, endpoints on ports 80 and 443 are removed; see
			// GameServerEndpointFilterDelegate.
			PIO.client.Multiplayer.GameServerEndpointFilter = GameServerEndpointFilterDelegate;
		}
		
		if(Application.isEditor || TESTER_ACCT)
		{
			// In the editor or on tester accounts, the local development server is used unless R
			// is held down at the moment this runs.
			if(Input.GetKey(KeyCode.R))
			{
				Debug.Log("Using (R)eal Servers");
			}
			else
			{
				Debug.Log("Using (D)ebug Servers");
				client.Multiplayer.DevelopmentServer = new ServerEndpoint("127.0.0.1", 8184);
			}
		}
		else
		{
			Debug.Log("Using (R)eal Servers");
		}
		Scene_Connect.SetStatus("Creating Room (2/2)... " + client.ConnectUserId + " " + initConnName);
		try
		{
		// The room id is the user's own id, so each user creates or joins a separate init room.
		// The username is passed as join data.
		client.Multiplayer.CreateJoinRoom(client.ConnectUserId, initConnName, false, null, new Dictionary<string, string> {
			{ "username", Me.getName() }
		}, delegate (Connection connection) {
			Scene_Connect.SetStatus("Room Created");
			
			initConn = connection;
			initConn.OnMessage += InitHandler.handleMessage;
			initConn.OnDisconnect += InitHandler.Disconnect;
		}, delegate (PlayerIOError error) {
			Scene_Connect.SetStatus("Room Failed");
			string errStr = error.ToString();
			
			// This known server error is replaced with a message asking the user to update.
			if(errStr.Contains("doesn't have server type with the name"))
			{
				errStr = "The server type requested is no longer supported.  Please update ShellShock Live by restarting Steam.";
			}
			
			Debug.Log("Error Joining Room: " + error.ToString());
			GameMessage.Show("Error Joining Room:\n" + errStr);
			// Errors are sent to the remote error log only outside the editor.
			if(!Application.isEditor)
			{
			PIO.client.ErrorLog.WriteError("Error Joining Room: " + error.ToString());
			}
			
			
			fail();
		});
		}catch(Exception ex){
			Scene_Connect.SetStatus("Room Exception: " + ex.Message);
			Debug.Log("Exception Joining Room: " + ex.Message);
		GameMessage.Show("Exception Joining Room:\n" + ex.Message);
			if(!Application.isEditor)
			{
			PIO.client.ErrorLog.WriteError("Exception Joining Room: " + ex.Message);
			}
		fail();
		}
	}
	
	//used to handle 2D arrays from PIO
	public static List<List<object>> genArray(Message m, uint start, int num, int sublen, ref uint nextIndex)
	{
		List<List<object>> data = new List<List<object>>();

		for(int i = 0; i < num; i++)
		{
			List<object> row = new List<object>();
			for(int j = 0; j < sublen; j++)
			{
				// Reads num rows of sublen values each from a flat message. For example, start 3,
				// num 2 and sublen 4 read indices 3 to 10 and set nextIndex to 11.
				row.Add(m[(uint)(start+i*sublen+j)]);
			}
			data.Add (row);
		}
		
		nextIndex = (uint)(start + num*sublen);
		return data;
	}
	
	public static List<ServerEndpoint> GameServerEndpointFilterDelegate(List<ServerEndpoint> endpoints)
	{
		List<ServerEndpoint> he = new List<ServerEndpoint>();
		for(int i = 0; i < endpoints.Count; i++)
		{
			// Removes every endpoint on port 80 or 443 and logs each one it removes.
			if(endpoints[i].Port != 80 && endpoints[i].Port != 443)
			{
				he.Add(endpoints[i]);
			}
			else
			{
				UnityEngine.Debug.Log ("Filtering " + endpoints[i].Address + " : " + endpoints[i].Port);
			}
		}
		
		return he;
	}
}
