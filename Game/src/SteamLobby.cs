/*
 * Holds the current chat lobby and game lobby Steam IDs in static fields.
 */
using Steamworks;
using UnityEngine;

public class SteamLobby : MonoBehaviour {

	public static CSteamID curChatLobby;

	public static CSteamID curGameLobby;
}
