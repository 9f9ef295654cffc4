/*
 * Builds and runs a tabbed menu of ten screens that opens over the sidebar. Static members hold
 * the single open instance, the list of tab/screen pairs and the selected and previously selected
 * indices, so Show, Hide, Toggle and clickedTab can be called from anywhere. Show spawns the
 * prefab and calls Init, which appends the pairs in index order 0 to 9 and initializes only the
 * currently selected screen. Other screens are initialized lazily the first time clickedTab
 * selects them. FixedUpdate eases the tab strip and screens toward the selection each tick, and
 * Hide clears the list and destroys the instance.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class Hub : MonoBehaviour
{
    /// <summary>
    /// Show spawns this prefab, so it must be assigned before the first call.
    /// </summary>
    public static GameObject prefab;
    public static class Menu { public const int ACCT = 1, GEARS = 8; }
    public GameObject hubTabPrefab;

    /// <summary>
    /// The one open instance, or null when closed; every open and close check keys off this.
    /// </summary>
    public static Hub hub = null;
    /// <summary>
    /// Counts fixed steps since this instance spawned; it drives the fade-in, the tank-tab pulse
    /// and the gamepad close delay.
    /// </summary>
    private int timer = 0;

    public GameObject settingsScreenPrefab;
    public GameObject progressScreenPrefab;
    public GameObject tankScreenPrefab;
    public GameObject partsScreenPrefab;
    public GameObject weaponsScreenPrefab;
    public GameObject itemsScreenPrefab;
    public GameObject challengesScreenPrefab;
    public GameObject clanScreenPrefab;
    public GameObject shopScreenPrefab;
    public GameObject songScreenPrefab;

    public Sprite settingsIcon;
    public Sprite progressIcon;
    public Sprite tankIcon;
    public Sprite partsIcon;
    public Sprite weaponsIcon;
    public Sprite itemsIcon;
    public Sprite challengesIcon;
    public Sprite clanIcon;
    public Sprite shopIcon;
    public Sprite songIcon;

    /// <summary>
    /// Both indices are static, so they survive Hide: on reopening, Init first restores the last
    /// tab, then Show switches to the requested one.
    /// </summary>
    public static int oldSelected = 1;
    public static int selected = 1;
    /// <summary>
    /// Position in this list equals the tab index passed to HubTab.Init, so selected indexes it
    /// directly. Init appends without clearing, which is why Hide replaces the list before the next
    /// Show.
    /// </summary>
    public static List<HubPair> pairs = new List<HubPair>();

    public HubPair tankPair;

    /// <summary>
    /// Opens on the given tab with the whoosh sound, or closes without sound if already open.
    /// </summary>
    public static void Toggle(int index = 1) {
        if (hub == null) {
            Audio.Play (Game.audio.whoosh, Vector3.zero, 1f, 1f, false);
            Show (index);
        } else {
            Hide ();
        }
    }

    /// <summary>
    /// Three cases: if closed, it opens on settings (0); if open on another tab, it switches to
    /// settings; if already on settings, it closes.
    /// </summary>
    public static void ToggleSettings() {
        if (hub == null) {
            Audio.Play (Game.audio.whoosh, Vector3.zero, 1f, 1f, false);
            Show (0);
        } else {
            if (selected != 0) {
                clickedTab (0);
            } else {
                Hide ();
            }
        }
    }

    /// <summary>
    /// Order matters: Init builds the pairs and initializes the screen for the still-stored
    /// selected index, then clickedTab(index) deselects it and switches. Example: if the hub last
    /// closed on tab 8, Show(1) initializes screen 8, then deselects it and initializes screen 1.
    /// Does nothing if already open.
    /// </summary>
    public static void Show(int index = 1) {
        if (hub == null) {
            hub = Spawn.GO(prefab, GameObject.Find("Sidebar").transform, 0f, 0f, 0f).GetComponent<Hub>();
            hub.transform.position = new Vector3(0f, 0f, -4f);
            hub.Init();
            clickedTab(index);
            if (GamePadPOI.ENABLED) GamePadPOI.Select(pairs[selected].tab);
        }
    }

    /// <summary>
    /// Replacing the static list, not just destroying the object, keeps the next Init from
    /// appending to stale pairs.
    /// </summary>
    public static void Hide() {
        if (hub != null) {
            pairs = new List<HubPair>();
            Destroy(hub.gameObject);
            hub = null;
        }
    }

    public static bool showing() {
        return (hub != null);
    }

    /// <summary>
    /// Fractional tab position that trails selected. Starting at -10 makes every diff about i + 10,
    /// so all tabs and screens begin far to the right and slide into place on open.
    /// </summary>
    private float slideAmt = -10f;
    private float tab_spacing = 2f;
    private float screen_spacing = 20f;

    /// <summary>
    /// Builds nothing unless Game.initted. Each tab and screen spawns at y = 100 and is placed only
    /// by FixedUpdate's layout. The index passed to each HubTab.Init must match its order of
    /// pairs.Add.
    /// </summary>
    public void Init() {
        if (Game.initted) {
            //Settings
            GameObject screen_settings = Spawn.GO(settingsScreenPrefab, this.transform, 0f, 100f, 0f);
            GameObject tab_settings = Spawn.GO(hubTabPrefab, this.transform, 0f, 100f, 0f);
            tab_settings.GetComponent<HubTab>().Init(0, "SETTINGS", screen_settings, settingsIcon);
            pairs.Add(new HubPair(tab_settings, screen_settings));

            //Progess
            GameObject screen_progress = Spawn.GO(progressScreenPrefab, this.transform, 0f, 100f, 0f);
            GameObject tab_progress = Spawn.GO(hubTabPrefab, this.transform, 0f, 100f, 0f);
            tab_progress.GetComponent<HubTab>().Init(1, "PROGRESS", screen_progress, progressIcon);
            pairs.Add(new HubPair(tab_progress, screen_progress));

            //Tank
            GameObject screen_tank = Spawn.GO(tankScreenPrefab, this.transform, 0f, 100f, 0f);
            GameObject tab_tank = Spawn.GO(hubTabPrefab, this.transform, 0f, 100f, 0f);
            tab_tank.GetComponent<HubTab>().Init(2, "TANK", screen_tank, tankIcon);
            // tankPair is kept separately so FixedUpdate can pulse this tab's text with alpha 0.5
            // + 0.5·cos(timer / 10) while upgrade points are unspent.
            tankPair = new HubPair(tab_tank, screen_tank);
            pairs.Add(tankPair);

            //Parts
            GameObject screen_parts = Spawn.GO(partsScreenPrefab, this.transform, 0f, 100f, 0f);
            GameObject tab_parts = Spawn.GO(hubTabPrefab, this.transform, 0f, 100f, 0f);
            tab_parts.GetComponent<HubTab>().Init(3, "PARTS", screen_parts, partsIcon);
            pairs.Add(new HubPair(tab_parts, screen_parts));

            //Weapons
            GameObject screen_weapons = Spawn.GO(weaponsScreenPrefab, this.transform, 0f, 100f, 0f);
            GameObject tab_weapons = Spawn.GO(hubTabPrefab, this.transform, 0f, 100f, 0f);
            tab_weapons.GetComponent<HubTab>().Init(4, "WEAPONS", screen_weapons, weaponsIcon);
            pairs.Add(new HubPair(tab_weapons, screen_weapons));

            //Items
            GameObject screen_items = Spawn.GO(itemsScreenPrefab, this.transform, 0f, 100f, 0f);
            GameObject tab_items = Spawn.GO(hubTabPrefab, this.transform, 0f, 100f, 0f);
            tab_items.GetComponent<HubTab>().Init(5, "ITEMS", screen_items, itemsIcon);
            pairs.Add(new HubPair(tab_items, screen_items));

            //Challenges
            GameObject screen_challenges = Spawn.GO(challengesScreenPrefab, this.transform, 0f, 100f, 0f);
            GameObject tab_challenges = Spawn.GO(hubTabPrefab, this.transform, 0f, 100f, 0f);
            tab_challenges.GetComponent<HubTab>().Init(6, "CHALLENGES", screen_challenges, challengesIcon);
            pairs.Add(new HubPair(tab_challenges, screen_challenges));

            //Clan
            GameObject screen_clan = Spawn.GO(clanScreenPrefab, this.transform, 0f, 100f, 0f);
            GameObject tab_clan = Spawn.GO(hubTabPrefab, this.transform, 0f, 100f, 0f);
            tab_clan.GetComponent<HubTab>().Init(7, "CLAN", screen_clan, clanIcon);
            pairs.Add(new HubPair(tab_clan, screen_clan));

            //Shop
            GameObject screen_shop = Spawn.GO(shopScreenPrefab, this.transform, 0f, 100f, 0f);
            GameObject tab_shop = Spawn.GO(hubTabPrefab, this.transform, 0f, 100f, 0f);
            tab_shop.GetComponent<HubTab>().Init(8, "SHOP", screen_shop, shopIcon);
            pairs.Add(new HubPair(tab_shop, screen_shop));

            //Song
            GameObject screen_song = Spawn.GO(songScreenPrefab, this.transform, 0f, 100f, 0f);
            GameObject tab_song = Spawn.GO(hubTabPrefab, this.transform, 0f, 100f, 0f);
            tab_song.GetComponent<HubTab>().Init(9, "SONGS", screen_song, songIcon);
            pairs.Add(new HubPair(tab_song, screen_song));

            // INITTED is set before Init so the screen's own INITTED and SelectedAndInitted checks
            // already pass inside Init; HubScreen_Clan.Refresh returns early otherwise.
            HubScreen hs = (HubScreen) pairs[selected].screen.GetComponent(typeof(HubScreen));
            hs.INITTED = true;
            hs.Init();
            hs.Selected();
        }
    }

    /// <summary>
    /// Returns null when the list has fewer than selected + 1 entries (for example, after Hide) or
    /// before the game is initialized.
    /// </summary>
    public static GameObject SelectedScreen() {
        if (pairs == null || pairs.Count <= selected || !Game.initted) return null;

        return pairs[selected].screen;
    }

    /// <summary>
    /// A repeat click on the current tab does nothing. The old screen is notified first, then both
    /// indices move. The new screen is initialized only once, flagged INITTED before Init for the
    /// same reason as in Init, and then notified.
    /// </summary>
    public static void clickedTab(int index) {
        if (selected != index) {
            Audio.Play(Game.audio.whoosh, Vector3.zero, 1f, 1f, false);

            HubScreen hs_old = (HubScreen) pairs[selected].screen.GetComponent(typeof(HubScreen));
            hs_old.Deselected();
            oldSelected = selected;
            selected = index;

            HubScreen hs_new = (HubScreen) pairs[selected].screen.GetComponent(typeof(HubScreen));
            if (!hs_new.INITTED) {
                hs_new.INITTED = true;
                hs_new.Init();
            }
            hs_new.Selected();
        }
    }

    /// <summary>
    /// The back panel, top bar and close button start transparent; FixedUpdate fades them in.
    /// </summary>
    void Start() {
        this.transform.Find("Back").GetComponent<SpriteRenderer>().SetAlpha(0f);
        this.transform.Find("TopBlack").GetComponent<SpriteRenderer>().SetAlpha(0f);
        this.transform.Find("X").GetComponent<SpriteRenderer>().SetAlpha(0f);

        this.transform.Find("X").GetComponent<MouseDetector>().mouseDown = () => {
            Hide();
        };
    }

    public void FixedUpdate() {
        timer++;
        // Fade-in over 20 fixed steps: alpha = timer / 20, for example 0.5 at step 10, then it
        // stays at 1.
        if (timer <= 20) {
            this.transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, timer / 20f);
            this.transform.Find("TopBlack").GetComponent<SpriteRenderer>().SetAlpha(timer / 20f);
            this.transform.Find("X").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, timer / 20f);
        }

        // Exponential ease: each step closes one fifth of the gap to selected. Moving from -10
        // toward 1, the gap of 11 drops to 8.8, so slideAmt becomes -7.8 after one step.
        slideAmt = (slideAmt * 4f + Hub.selected) / 5f;

        // Later in this loop, screens are made active only if they are the selected or previously
        // selected one and lie within 0.95 of slideAmt, so every other screen stays inactive.
        for (int i = 0; i < Hub.pairs.Count; i++) {
            float diff = i - slideAmt;

            //Scale
            float scale = Mathf.Abs(diff) < 1f ? 1f - Mathf.Abs(diff) * 0.4f : 0.6f;
            if (i != Hub.selected) scale *= 1f + 0.1f * pairs[i].tab.transform.Comp<HubTab>().hoverPct;
            pairs[i].tab.transform.localScale = new Vector3(scale, scale, 1f);

            //Position
            float bump = Mathf.Min(1f, Mathf.Max(-1f, diff));
            pairs[i].tab.transform.localPosition = new Vector3(diff * (tab_spacing * 0.5f) + bump * (tab_spacing * 0.2f), 3.75f, -1.8f);
            // Screens sit screen_spacing (20) apart in x and move in step with their tabs.
            pairs[i].screen.transform.localPosition = new Vector3(diff * screen_spacing, 0f, -0.1f);

            //Glow Alpha
            pairs[i].tab.transform.Find("Glow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, i == Hub.selected ? 1f : 0.75f * pairs[i].tab.transform.Comp<HubTab>().hoverPct);

            //Screen Active
            pairs[i].screen.SetActive(Mathf.Abs(diff) < 0.95f && (i == Hub.selected || i == Hub.oldSelected));
        }

        // Keeps the close button 0.3 in from x = 5 × camera aspect, so it follows the window's
        // width.
        this.transform.Find("X").transform.SetX(5f * Camera.main.aspect - 0.3f);

        //Post Alpha
        if (Me.tankUpgrades != null && Me.tankUpgrades.numPoints () > 0) this.tankPair.tab.transform.Find("Text").TMP().SetAlpha(0.5f + 0.5f * Mathf.Cos(timer / 10f));
        else this.tankPair.tab.transform.Find("Text").TMP().SetAlpha(1f);

        // The hub closes itself whenever the loaded scene's name is in Sidebar.hide.
        if (Sidebar.hide.Contains(Application.loadedLevelName)) {
            Hide();
        }
    }

    public void Update() {
        if (GamePad.GetButton(GamePad.Button.Back) || GamePad.GetButton(GamePad.Button.Start) || GamePad.GetButton(GamePad.Button.B) || GamePad.GetButton(GamePad.Button.Y) || GamePad.GetButton(GamePad.Button.X)) {
            // Any of these gamepad buttons closes the hub, but only after 30 fixed steps, so a
            // button still held from opening it does not close it at once.
            if (this.timer > 30) {
                Hide();
            }
        }
    }
}

/// <summary>
/// Links one tab object to the screen it shows; Hub positions both from the same diff.
/// </summary>
public class HubPair {
    public GameObject tab;
    public GameObject screen;

    public HubPair(GameObject tab, GameObject screen) {
        this.tab = tab;
        this.screen = screen;
    }
}

/// <summary>
/// Contract for screens: Hub sets INITTED and calls Init once, on first selection, then calls
/// Selected each time the screen becomes current and Deselected when another tab is chosen.
/// </summary>
public abstract class HubScreen : MonoBehaviour {
    public bool INITTED = false;

    public abstract void Init();
    public abstract void Selected();
    public abstract void Deselected();

    /// <summary>
    /// True only for the open hub's current screen after it has been initialized; screens use it to
    /// gate per-frame work.
    /// </summary>
    public bool SelectedAndInitted() {
        return (Hub.SelectedScreen() == this.gameObject && INITTED);
    }
}
