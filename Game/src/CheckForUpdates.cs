/*
 * Compares the running Steam build id with the newest build id published on a server. Init reads
 * the current id, spawns the checker prefab once and hooks OneSec, which repeats both steps on
 * every 600th call when the update-check setting is on. LoadResponse parses the reply into
 * newestBuildID and release notes. IsUpdateAvailable reports true only after both ids have loaded
 * and the published one is higher.
 */
using Steamworks;
using UnityEngine;

public static class CheckForUpdates
{

    public static int newestBuildID = 0, buildID = 0;
    static bool initted = false, loadedCurrent = false, loadedNewest = false;

    public static GameObject checkerPrefab;

    public static void Init()
    {
        Timers.OneSec += OneSec;
        GetCurrent();
        // This first check runs regardless of Settings.checkForUpdates; only the periodic ones
        // consult it.
        Check();
        initted = true;
    }

    public static void GetCurrent()
    {
        buildID = SteamApps.GetAppBuildId();
        loadedCurrent = true;
    }

    public static void Check()
    {
        Spawn.GO(checkerPrefab);
    }

    static int secs = 0;

    public static void OneSec()
    {
        secs++;
        if (secs % 600 == 0)
        {
            if (Settings.checkForUpdates)
            {
                GetCurrent();
                Check();
            }
        }
    }

    public static void LoadResponse(WWW www)
    {
        if (string.IsNullOrEmpty(www.error))
        {
            try
            {
                string r = www.text;
                string[] lines = r.Split(new string[] { "::" }, System.StringSplitOptions.None);
                // Expects exactly "build::changes::platform"; e.g. "105::notes::win" sets
                // newestBuildID to 105. Any other part count is ignored without logging and leaves
                // loadedNewest unchanged.
                if (lines.Length == 3)
                {
                    newestBuildID = System.Convert.ToInt32(lines[0]);
                    string changes = lines[1];
                    string platform = lines[2];

                    ReleaseNotes.SetNextUpdate(changes, platform);

                    loadedNewest = true;
                }
            }
            catch (System.Exception e)
            {
                Debug.Log(e);
                // Reached when the first part is not a valid integer or a later step throws.
                PIO.client.ErrorLog.WriteError("Couldn't convert www Response to Int. Got " + www.text);
            }
        }
        else
        {
            Debug.Log(www.error);
        }
    }

    static System.Action cv;

    public static bool IsUpdateAvailable()
    {
        // Example: current 100 and newest 105 give true; before both loads finish the result is
        // false.
        return loadedCurrent && loadedNewest && (newestBuildID > buildID);
    }
}
