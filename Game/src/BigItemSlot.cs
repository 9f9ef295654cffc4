/*
 * Shows one item's card: its name, XP toward the next level, owned count, level and an XP bar, all
 * read from Me.itemStash. For the results screen, ResultsInit stores the XP gained and hides the
 * card. ResultsStep is then called once per tick: it plays the card in its own 100-tick window
 * offset by its index, counts the shown XP up with beeps and opens an upgrade screen when the
 * shown level rises. After its window ends it sets done. SetAlpha stores a fade factor that
 * Refresh applies to the texts and the bar.
 */
using UnityEngine;
using System.Collections.Generic;

public class BigItemSlot : kMonoBehaviour {

    private List<GameObject> icons = new List<GameObject>();
    private List<GameObject> seps = new List<GameObject>();

    private ItemDef def;

    public bool RESULTS = false;
    /// <summary>
    /// Progress of the XP count-up, from 0 to 1; ResultsStep turns it into the XP shown.
    /// </summary>
    public float PCT = 0;
    public bool done = false;
    private ItemXPBonus bonus;
    private int index;
    private int totalTimer = 0;
    private int startxp, endxp;
    private int lastXP = -1;
    /// <summary>
    /// Fade factor stored by SetAlpha and applied by Refresh to the text and bar colors.
    /// </summary>
    private float alphaMult = 1;
    /// <summary>
    /// XP seen by the previous CheckUnlock call; it stays -1 until the first call, so the first
    /// step never reports an upgrade.
    /// </summary>
    private int oldXP = -1;

    // Use this for initialization
    void Start() {
    }

    public void Init(ItemDef f) {
        // Outside the Results scene, the definition is only taken once Game.initted is set.
        if (Game.initted || Application.loadedLevelName == "Results") {
            this.def = f;
            transform.Find("Accent").GetComponent<SpriteRenderer>().color = new Color(def.accent.r, def.accent.g, def.accent.b, 0.5f);
            transform.Find("Icon").GetComponent<SpriteRenderer>().sprite = Content.C_ITEM.itemIcons[def.key];
        }
    }

    public void Refresh() {
        Refresh(Me.itemStash.itemXP(def.key));
    }

    void Refresh(int xp) {
        transform.Find("ItemName").GetComponent<TextMesh>().text = def.name;
        transform.Find("ItemName").GetComponent<TextMesh>().color = new Color(1, 1, 1, alphaMult);
        transform.Find("ItemXP").GetComponent<TextMesh>().text = xp + "/" + def.nextLvlXP() + " Uses";
        transform.Find("ItemXP").GetComponent<TextMesh>().color = new Color(0, 0, 0, 0.95f * alphaMult);

        transform.Find("Count").GetComponent<TextMesh>().text = string.Concat("x", Me.itemStash.num(def.key));
        transform.Find("Level").GetComponent<TextMesh>().text = string.Concat("Lv. ", Me.itemStash.itemLvl(def.key, xp));

        // Shows the XP still to come while counting, e.g. endxp 50 and xp 30 show "+20"; the text
        // is blank once the count reaches endxp.
        if (RESULTS && xp != endxp) {
            transform.Find("ItemXPAdd").GetComponent<TextMesh>().text = "+" + (endxp - xp);
        }
        else {
            transform.Find("ItemXPAdd").GetComponent<TextMesh>().text = string.Empty;
        }

        transform.Find("ItemXPAdd").GetComponent<TextMesh>().color = new Color(1, 1, 1, alphaMult);

        float p = Me.itemStash.itemPct(def.key, xp);
        // The bar is scaled on x by the level fraction, so 0.25 fills a quarter of it.
        transform.Find("Bar").transform.localScale = new Vector3(p, 1, 1);

        transform.Find("Bar").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f * alphaMult);
    }

    public void ResultsInit(ItemXPBonus b, int index) {
        this.RESULTS = true;
        this.PCT = 0;
        Init(Content.C_ITEM.getItem(b.key));

        this.bonus = b;
        this.index = index;
        // b.xp is the gain and b.finalxp the total after it, so finalxp 50 and xp 20 count from 30
        // to 50.
        startxp = b.finalxp - b.xp;
        endxp = b.finalxp;

        transform.localPosition = new Vector3(-1000, 0, 0);
    }

    public void ResultsStep() {
        ++totalTimer;
        // Each slot waits index * 100 ticks, so slot 2 starts at tick 201. Local ticks 1 to 40
        // show the card and scale it up, 41 to 60 run the count, 61 to 90 hold, and 91 to 100
        // shrink it. After that the card moves off screen and done is set.
        int localTimer = (totalTimer) - index * 100;
        if (localTimer <= 0) {
            transform.position = new Vector3(1000, 1000, 0);
        }
        else if (localTimer <= 40) {
            transform.position = new Vector3(0, 1, 0);
            if (localTimer == 1) {
                Audio.Play(Game.audio.health, Vector3.zero);
                Audio.Play(Game.audio.angels, Vector3.zero, 0.5f);
                GetComponent<ParticleSystem>().Emit(1);
                transform.Find("Sparks").GetComponent<ParticleSystem>().Emit(100);
            }
            transform.localScale = KMath.EaseOut(new Vector3(0.6f, 0.6f, 1), new Vector3(1, 1, 1), localTimer / 40f);
        }
        else if (localTimer <= 60) {
            // Eases PCT from 0 to 1 over 20 ticks; local tick 50 feeds 0.5 into the ease.
            PCT = KMath.EaseOut(0, 1, (localTimer - 40f) / 20f);
            transform.Find("Glow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f - 0.5f * (localTimer - 2));
        }
        else if (localTimer <= 90) {
            //Do nothing
        }
        else if (localTimer <= 100) {
            transform.localScale = KMath.EaseIn(new Vector3(1, 1, 1), new Vector3(0.8f, 0.8f, 1), (localTimer - 90) / 10f);
        }
        else {
            transform.position = new Vector3(1000, 1000, 0);
            done = true;
        }

        // PCT is 0 before tick 41, so startxp shows; after tick 60 it stays 1, so endxp shows.
        int newxp = (int)Mathf.RoundToInt(KMath.Linear(startxp, endxp, PCT));
        Refresh(newxp);

        CheckUnlock(newxp);

        // Beeps only when the shown XP rises, and never on the first step, while lastXP is still
        // -1.
        if (newxp > lastXP && lastXP >= 0) {
            Audio.Play(Game.audio.xpbeep, Vector3.zero, 0.2f);
        }

        lastXP = newxp;
    }

    /// <summary>
    /// Back and Accent change at once, with Accent kept at half the factor; the texts and the bar
    /// pick up the factor on the next Refresh.
    /// </summary>
    public void SetAlpha(float pct) {
        alphaMult = pct;
        transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, pct);
        Color c = transform.Find("Accent").GetComponent<SpriteRenderer>().color;
        c.a = pct * 0.5f;
        transform.Find("Accent").GetComponent<SpriteRenderer>().color = c;
    }

    /// <summary>
    /// Compares the level at the previous shown XP with the level at the current one. During
    /// results, it shows the upgrade screen in each step where the level rises.
    /// </summary>
    private void CheckUnlock(int xp) {

        if (RESULTS) {
            if (oldXP >= 0) {
                int lvlLast = Me.itemStash.itemLvl(def.key, oldXP);
                int lvlNew = Me.itemStash.itemLvl(def.key, xp);
                if (lvlNew > lvlLast) {
                    UnlockScreen.Show("ITEM UPGRADED", def.name, def.getIcon(), def.accent);
                }
            }
            oldXP = xp;
        }
    }
}
