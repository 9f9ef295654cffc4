/*
 * Runs two web requests in sequence as a coroutine, handing the first response to CheckForUpdates
 * and the second to Leaderboards. The object survives scene loads until both requests finish and
 * then destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UpdateCheckerObject : MonoBehaviour{

    IEnumerator Start(){
        DontDestroyOnLoad(gameObject);

        WWW www = new WWW("http://r.playerio.com/r/YOUR_PLAYERIO_GAME_ID/CurrentBuildID.txt");
        yield return www;
        CheckForUpdates.LoadResponse(www);

        WWW www2 = new WWW("http://leaderboards-server.example/lb");
        yield return www2;
        Leaderboards.LoadResponse(www2);

        Destroy(gameObject);
    }
}
