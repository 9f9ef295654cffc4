/*
 * Rate-limits three actions with counters that go up by one on each Timers.OneSec tick once Init
 * has subscribed. Calling Init twice would subscribe twice and double the rate.
 */
using UnityEngine;

public class Cooldowns : MonoBehaviour {
    public static int sendReady = 2, sendReadyCap = 2;
    public static int postClanMsg = 300, postClanMsgCap = 300;
    public static int playGearSound = 300, playGearSoundCap = 300;

    /// <summary>
    /// The check is strictly greater: with a cap of 2, three ticks must pass after didSendReady.
    /// The counters start at their caps, so the first use also waits one tick.
    /// </summary>
    public static bool canSendReady() {
        return sendReady > sendReadyCap;
    }

    public static void didSendReady() {
        sendReady = 0;
    }

    public static bool canPostClanMsg() {
        return postClanMsg > postClanMsgCap;
    }

    public static void didPostClanMsg() {
        postClanMsg = 0;
    }

    public static bool canPlayGearSound() {
        return playGearSound > playGearSoundCap;
    }

    public static void didPlayGearSound() {
        playGearSound = 0;
    }

    public static void Init() {
        Timers.OneSec += OneSec;
    }

    public static void OneSec() {
        sendReady += 1;
        postClanMsg += 1;
        playGearSound += 1;
    }
    
}
