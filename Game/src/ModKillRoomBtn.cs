/*
 * Shows the button only to moderators, and a moderator's click sends Mod_KillRoom over the game
 * connection.
 */
using UnityEngine;

public class ModKillRoomBtn : MonoBehaviour {

	void Start () {
		GetComponent<SpriteRenderer>().enabled = Me.mod;
	}
	
	void Update () {
		GetComponent<SpriteRenderer>().enabled = Me.mod;
	}
	
	void OnMouseDown () {
		if(Me.mod){
			PIO.gameConn.Send("Mod_KillRoom");
		}
	}
}
