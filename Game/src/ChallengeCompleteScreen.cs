/*
 * Plays a full-screen celebration for each completed challenge, one at a time. Keys pile up in the
 * static queue. OnFrm must be polled regularly, and it spawns a screen for the next key only when
 * none is showing, no transition is running and the scene is neither Game nor Results. Static
 * fields hold the single live screen, its challenge and a shared frame counter, so only one screen
 * exists at once. Update drives a fixed frame timeline of fade-in, unlock popups, an XP bar
 * count-up and fade-out, then Hide destroys the screen and frees the slot for the next key.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChallengeCompleteScreen : kMonoBehaviour {
    public static Queue<string> queue = new Queue<string>();
    public static GameObject screenPrefab;
    public static GameObject XPBarPrefab;

    public static GameObject screen;
    public static ChallengeDef def;

    /// <summary>
    /// Frame counter for the animation timeline; Show resets it to zero for each new screen.
    /// </summary>
    private static int timer = 0;

    /// <summary>
    /// Scale that fits the screen to the camera, reused as the starting point of the fade-out zoom.
    /// </summary>
    public static float DEFAULT_SCALE;

    public static Hashtable textDict = new Hashtable();

    private float iconSizeMult;
    /// <summary>
    /// XP already added to the bar during the count-up; starts at zero on each spawned screen.
    /// </summary>
    private int xpCommitted;

    public static bool Showing() {
        return screen != null;
    }

    public static void CompletedChal(string key) {
        queue.Enqueue(key);
    }

    private static void Show(string key) {
        if (!Showing()) {
            def = Content.C_CHAL.getChallenge(key);
            screen = Spawn.GO(screenPrefab, null, 0f, 0f, -2f, null);
            timer = 0;
            screen.GetComponent<ChallengeCompleteScreen>().SetFields();
            var cam = Camera.main;
            if (Application.loadedLevelName == "Game") {
                screen.transform.SetLayer("UI");
                cam = GameObject.Find("UI Camera").GetComponent<Camera>();
            }
            screen.transform.position = new Vector3(cam.transform.position.x, cam.transform.position.y, -2f);
            // Scale grows with the camera's orthographic size: a size of 5 gives 1, and a size of
            // 7.5 gives 1.5.
            DEFAULT_SCALE = cam.orthographicSize / 5f;
            screen.transform.localScale = new Vector3(DEFAULT_SCALE, DEFAULT_SCALE, 1f);
        }
    }

    public static void Hide() {
        if (Showing()) {
            Destroy(screen);
            screen = null;
        }
    }

    public static void OnFrm() {
        if (queue.Count > 0 && !Showing() && !Transition.isShowing() && Application.loadedLevelName != "Game" && Application.loadedLevelName != "Results") {
            Show(queue.Dequeue());
        }
    }

    private void Start() {
        Utils.SetAlpha(transform.Find("BlackBack").GetComponent<SpriteRenderer>(), 0f);
        Utils.SetAlpha(transform.Find("GlowBack").GetComponent<SpriteRenderer>(), 0f);
    }

    private void SetFields() {
        Spawn.GO(XPBarPrefab, transform.Find("XPBar_Holder").transform, 0f, 0f, 0f, "XPBar");
        // Me.xp already includes the reward, so the bar starts from the pre-reward total and the
        // count-up later adds xpReward back.
        transform.Find("XPBar_Holder").Find("XPBar").GetComponent<ResultsXPBar>().Init(Me.xp - def.xpReward);
        transform.Find("XP").GetComponent<TextMesh>().text = "+" + def.xpReward + " XP";
        transform.Find("Box").Find("Title").GetComponent<TextMesh>().text = def.title;
        var ts = new TextSize(transform.Find("Box").Find("Desc").GetComponent<TextMesh>(), ChallengeCompleteScreen.textDict);
        transform.Find("Box").Find("Desc").GetComponent<TextMesh>().text = ts.AddBreaks(def.desc, 4.4f);
        transform.Find("Box").Find("Icon").SR().sprite = def.getIcon();
    }

    private void Update() {
        // While an unlock popup is showing, the timeline is frozen, so popups opened at frame 120
        // pause this screen until they close.
        if (!UnlockScreen.Showing()) {
            timer++;
            // Frames 1 to 10: the backdrop fades to full, the glow to half, and the box grows from
            // half size; the text stays transparent.
            if (timer <= 10) {
                Utils.SetAlpha(transform.Find("BlackBack").GetComponent<SpriteRenderer>(), (timer) / (float)10);
                Utils.SetAlpha(transform.Find("GlowBack").GetComponent<SpriteRenderer>(), (timer) / (float)10 * 0.5f);
                transform.Find("Box").transform.localScale = KMath.EaseIn(new Vector3(0.5f, 0.5f, 1f), new Vector3(1f, 1f, 1f), (timer) / (float)10);
                transform.Find("Text").GetComponent<TextMesh>().color = new Color(1f, 1f, 1f, 0);
            } else if (timer <= 60) {
                // First frame after the fade-in: a burst of 100 particles, four sounds, and a
                // camera shake when the main camera has a Shaker.
                if (timer == 11) {
                    transform.Find("Effect").GetComponent<ParticleSystem>().Emit(100);
                    Audio.Play(Game.audio.reloadShotgun, Vector3.zero, 1f, 1f, false);
                    Audio.Play(Game.audio.reloadRifle, Vector3.zero, 1f, 1f, false);
                    Audio.Play(Game.audio.deep, Vector3.zero, 1f, 1f, false);
                    Audio.Play(Game.audio.heaven, Vector3.zero, 1f, 1f, false);
                    if (Camera.main.GetComponent<Shaker>() != null) {
                        Camera.main.GetComponent<Shaker>().Shake(30f, 6);
                    }
                }
                Utils.SetAlpha(transform.Find("GlowBack").GetComponent<SpriteRenderer>(), KMath.EaseBoth(1f, 0.5f, (timer - 10) / (float)50));
                transform.Find("Text").GetComponent<TextMesh>().color = new Color(1f, 1f, 1f, 1f);
            } else if (timer <= 160) {
                // Opens an unlock popup for every weapon family, map and part whose unlock
                // criteria name this challenge; several can open together.
                if (timer == 120) {
                    var f = Content.C_WEP.getFamilyFromCriteria("challenge", def.key);
                    if (f != null) {
                        UnlockScreen.ShowUnlockWep(Content.C_WEP.getFamily(f.key));
                    }
                    var m = Content.C_MAP.getMapFromCriteria("challenge", def.key);
                    if (m != null) {
                        UnlockScreen.ShowUnlockMap(m);
                    }
                    var p = Content.C_PART.getPartFromCriteria("challenge", def.key);
                    if (p != null) {
                        UnlockScreen.ShowUnlockPart(p);
                    }
                }
            } else if (timer <= 180) {
                // Frames 161 to 180: the XP bar slides up from y -6 to -3.
                Utils.SetY(transform.Find("XPBar_Holder"), KMath.EaseOut(-6f, -3f, (timer - 160) / (float)20));
            } else if (timer <= 200) {
            } else if (timer <= 220) {
                // Frames 201 to 220. The eased fraction reaches exactly 1 at frame 220, so the amt
                // values over these frames add up to xpReward. Example with a reward of 100: a
                // fraction of 0.5 commits 50, and a next fraction of 0.6 adds 10.
                float xpframe = KMath.EaseOut(0f, 1f, (float)(timer - 200) / (float)20);
                int new_xpcommitted = Mathf.FloorToInt(def.xpReward * xpframe);
                int amt = new_xpcommitted - xpCommitted;
                xpCommitted = new_xpcommitted;
                transform.Find("XPBar_Holder").Find("XPBar").GetComponent<ResultsXPBar>().AddToBar(amt);
                if (amt > 0) {
                    Audio.Play(Game.audio.xpbeep, Vector3.zero, 1f, 1f, false);
                }
            } else if (timer <= 240) {
            } else if (timer <= 260) {
                // Frames 241 to 260: the XP bar slides back down.
                Utils.SetY(transform.Find("XPBar_Holder"), KMath.EaseIn(-3f, -6f, (timer - 240) / (float)20));
            } else if (timer <= 310) {
            } else if (timer <= 330) {
                // Frames 311 to 330: the screen zooms to 110 percent while the backdrop, glow and
                // text fade out; frame 331 hides it.
                float x = (float)(timer - 310) / (float)20;
                transform.localScale = KMath.EaseIn(new Vector3(DEFAULT_SCALE, DEFAULT_SCALE, 1f), new Vector3(1.1f * DEFAULT_SCALE, 1.1f * DEFAULT_SCALE, 1f), x);
                Utils.SetAlpha(transform.Find("BlackBack").GetComponent<SpriteRenderer>(), 1f - x);
                Utils.SetAlpha(transform.Find("GlowBack").GetComponent<SpriteRenderer>(), (1f - x) * 0.5f);
                transform.Find("Text").GetComponent<TextMesh>().color = new Color(1f, 1f, 1f, 1f - x);
            } else {
                Hide();
            }
            // Steady trickle of particles from frame 21 to frame 320.
            if (timer <= 20) {
            } else if (timer <= 320) {
                transform.Find("Effect").GetComponent<ParticleSystem>().Emit(2);
            }
        }
    }
}
