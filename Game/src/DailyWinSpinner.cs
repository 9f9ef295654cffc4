/*
 * Shows the daily reward wheel. Start labels the eight numbers and hides the panel, and Show picks
 * a random stopping angle inside the chosen reward's sector and reveals the panel. FixedUpdate
 * then runs one timed sequence over 340 ticks: the panel slides in, the needle spins down to the
 * angle with a tick sound at each sector change, the won number is enlarged with a win or lose
 * sound, and the panel slides out. Finally the gear stash is refreshed and the panel hidden.
 */
using UnityEngine;
using System.Collections.Generic;

public class DailyWinSpinner : MonoBehaviour
{

    float endRot;
    public static DailyWinSpinner instance;
    private List<GameObject> nums = new List<GameObject>();

    /// <summary>
    /// Upper bounds of the sectors as fractions of a turn; sector i spans from the previous bound
    /// (0 for the first) to rewardLocs[i].
    /// </summary>
    private float[] rewardLocs = new float[] { 1f / 8, 3f / 8, 4f / 8, 5f / 8, 0.708f, 0.791f, 7f / 8, 8f / 8 }; //don't add locs without changing num locs in prefab
    /// <summary>
    /// Reward shown on sector i; zero selects the losing sound.
    /// </summary>
    private int[] rewardVals = new int[] { 10, 3, 10, 1, 0, 100, 0, 1 }; //this too

    void Start()
    {
        instance = this;

        for (int i = 0; i < 8; i++)
        {
            transform.Find("Spinner").Find("Nums").Find("Num" + i).Comp<SpinnerNum>().Init(i, rewardVals[i]);
            nums.Add(transform.Find("Spinner").Find("Nums").Find("Num" + i).gameObject);
        }
        gameObject.SetActive(false);
    }

    public void Show(int index)
    {
        timer = 0;
        gameObject.SetActive(true);
        transform.SetY(20);
        // Example: index 2 picks a fraction between 3/8 and 4/8, so endRot lies between -135 and
        // -180 degrees.
        float startPt = index == 0 ? 0 : rewardLocs[index - 1];
        float endPt = rewardLocs[index];
        endRot = Random.Range(startPt, endPt) * -360;
    }

    int lastIdxOn = -1;

    int whichIndex(float r)
    {
        int idx = 0;
        // Returns the first sector whose bound is at least r, capped at the last sector.
        for (; idx < rewardLocs.Length - 1 && rewardLocs[idx] < r; idx++) ;
        return idx;
    }


    int timer;
    int bipTimer;
    float bipStartScale;

    void FixedUpdate()
    {
        timer++;
        bipTimer++;
        transform.Find("Spinner").SetGlobalRotation(3f * Mathf.Sin(timer * 0.02f));
        if (timer <= 300)
        {
            // Starts 4000 degrees ahead and eases out, so the needle slows to a stop exactly on
            // endRot.
            transform.Find("Spinner").Find("Needle").SetRotation(KMath.EaseOut(endRot + 4000, endRot, timer / 300f));
        }
        // Euler z lies in 0..360, so 360 minus it turns the negative needle angle back into a turn
        // fraction; e.g. endRot -150 reads as z 210, giving 150/360 ≈ 0.42, which is sector 2.
        int idxOn = whichIndex((360 - transform.Find("Spinner").Find("Needle").localRotation.eulerAngles.z) / 360);
        // bipTimer limits the sound to at most once every four ticks, and the first tick only
        // records the sector because lastIdxOn starts at -1.
        if (lastIdxOn >= 0 && lastIdxOn != idxOn && bipTimer > 3)
        {
            Audio.Play(Game.audio.bip, Vector3.zero);
            bipTimer = 0;
        }
        lastIdxOn = idxOn;

        for (int i = 0; i < nums.Count; i++)
        {
            nums[i].transform.SetGlobalRotation(5 * Mathf.Sin(i + timer * 0.06f));
            // Averages toward 1.5 for the sector under the needle and toward 1 otherwise, so the
            // highlight eases instead of jumping.
            nums[i].transform.SetScale(((idxOn == i ? 1.5f : 1f) + nums[i].transform.localScale.x) / 2);
        }

        if (timer <= 20)
        {
            transform.SetY(KMath.EaseOut_Cube(20, 0, timer / 20f));
        }
        else if (timer <= 300)
        {

        }
        else if (timer <= 320)
        {
            // Runs once, on the first tick after the spin ends, and records the number's current
            // scale as the start of the win zoom.
            if (timer == 301)
            {
                if (rewardVals[idxOn] > 0)
                {
                    Audio.Play(Game.audio.goodpiano, Vector3.zero);
                }
                else
                    Audio.Play(Game.audio.fart, Vector3.zero);
                bipStartScale = nums[idxOn].transform.localScale.x;
            }
            nums[idxOn].transform.SetScale(KMath.EaseOut(bipStartScale, 2.5f, (timer - 300) / 20f));
        }
        else if (timer <= 340)
        {
            transform.SetY(KMath.EaseIn_Cube(0, 20, (timer - 320) / 20f));
            nums[idxOn].transform.SetScale(2.5f);
        }
        else
        {
            // Runs once per Show, on tick 341, before the panel is disabled and its updates stop.
            Me.gearStash.Refresh();
            gameObject.SetActive(false);
        }
    }
}
