/*
 * Tracks challenge progress and syncs completed challenges to Steam achievements. The constructor
 * registers a Steam stats callback and requests the player's stats on a worker thread. When the
 * stats arrive, the callback sets STEAM_ACH_LOADED and starts another thread that runs
 * PushToSteam. Completing a challenge updates the player's XP and queues the challenge for the
 * completion screen.
 */
using System.Threading;
using PlayerIOClient;
using Steamworks;
using UnityEngine;

public class ChallengeCenter
{
    /// <summary>
    /// Set only once Steam has delivered the user's stats; PushToSteam does nothing until then.
    /// </summary>
    public bool STEAM_ACH_LOADED;
    protected Steamworks.Callback<UserStatsReceived_t> SteamUserStatsReceived;

    public ChallengeCenter() {
        Thread statThread = new Thread(delegate () {
            RequestSteamStats();
        });
        statThread.Start();
    }

    private void RequestSteamStats() {
        this.SteamUserStatsReceived = Steamworks.Callback<UserStatsReceived_t>.Create(new Steamworks.Callback<UserStatsReceived_t>.DispatchDelegate(this.OnSteamUserStatsReceived));
        SteamUserStats.RequestCurrentStats();
    }

    private void OnSteamUserStatsReceived(UserStatsReceived_t pCallback) {
        this.STEAM_ACH_LOADED = true;
        Thread postThread = new Thread(delegate () {
            PushToSteam();
        });
        postThread.Start();
    }

    public int getProgress( string key) {
        ChallengeDef c = Content.C_CHAL.getChallenge( key);
        if (c != null) {
            return c.getProgress();
        }
        return 0;
    }

    public bool getComplete( string key) {
        ChallengeDef c = Content.C_CHAL.getChallenge( key);
        if (c != null) {
            return c.getComplete();
        }
        return false;
    }

    /// <summary>
    /// Me.xp is set before the key is queued, so the completion screen reads an XP total that
    /// already includes the reward.
    /// </summary>
    public void processCompletedChallenge( string key, int newXP) {
        int amt = Content.C_CHAL.getChallenge(key).xpReward;
        Me.xp = newXP;
        ChallengeCompleteScreen.CompletedChal(key);
    }

    /// <summary>
    /// Sends a request to the game server, not to Steam directly, for each challenge that is
    /// complete locally but not yet achieved on Steam.
    /// </summary>
    public void PushToSteam() {
        bool achieved;
        if (STEAM_ACH_LOADED) {
            foreach (ChallengeDef def in Content.C_CHAL.challenges) {
                SteamUserStats.GetAchievement(def.key, out achieved);
                if (def.getComplete() && !achieved) {
                    PIO.initConn.Send("PushSteamAchievement", new object[] { def.key });
                }
            }
        }
    }

}
