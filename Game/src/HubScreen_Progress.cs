/*
 * Shows five progress category slots and one row per XP level. On each selection it scrolls the
 * level list toward the player's current level over 60 fixed steps, then lets the scroller move
 * it.
 */
using UnityEngine;
using System.Collections.Generic;

public class HubScreen_Progress : HubScreen {
    public GameObject slotPrefab;
    public GameObject lvlSlotPrefab;

    /// <summary>
    /// Keys and display names for the category slots, placed top to bottom from y 2.65 at 0.7
    /// apart.
    /// </summary>
    private HubProgressBlueprint[] blueprints = new HubProgressBlueprint[] {
        new HubProgressBlueprint("weapons", "Weapons"),
        new HubProgressBlueprint("tank", "Tank"),
        new HubProgressBlueprint("maps", "Maps"),
        new HubProgressBlueprint("challenges", "Challenges"),
        new HubProgressBlueprint("missions", "Missions")
    };

    private int timer = 0;
    private List<GameObject> slots = new List<GameObject>();
    private List<GameObject> lvlSlots = new List<GameObject>();

    public override void Init() {
        for (int i = 0; i < blueprints.Length; i++) {
            GameObject slot = Spawn.GO(slotPrefab, this.transform, 0f, 2.65f - 0.7f * i, -0.1f);
            slot.GetComponent<HubProgressSlot>().Init(blueprints[i], i);
            slots.Add(slot);
        }

        for (int i = 0; i < Content.XPLevels.Length; i++) {
            // These spawn positions are replaced by FixedUpdate's layout once the screen is
            // selected.
            GameObject lvlSlot = Spawn.GO(lvlSlotPrefab, this.transform, 0f, 0f - 0.4f * i, -0.1f);
            lvlSlot.GetComponent<HubProgressLevelSlot>().Init(i);
            lvlSlots.Add(lvlSlot);
        }
    }

    public override void Selected() {
        timer = 0;
    }

    public override void Deselected() {}

    void FixedUpdate() {
        if (SelectedAndInitted()) {
            timer++;

            //SCROLL TO CURRENT LEVEL
            if (timer <= 60) this.transform.Find("Scroller").GetComponent<Scroller>().SetPct(KMath.EaseOut(0f, 1f, (timer / 60f)) * -1f * Me.getXPLevel() / Content.XPLevels.Length);

            //SCROLLER
            Vector3 tweak;
            // For the first 60 steps after selection, pct eases toward −level / XPLevels.Length.
            // Rows sit 0.41 apart from −1.3, are shifted by pct × (count − 9) rows, and are shown
            // only between −0.8 and −6. Example: with 30 levels at level 10, pct ends at −1/3, a
            // 7-row shift, so row 7 lands at −1.3.
            float offset = this.transform.Find("Scroller").GetComponent<Scroller>().pct;
            for (int i = 0; i < lvlSlots.Count; i++) {
                tweak = lvlSlots[i].transform.localPosition;
                tweak.x = 0f;
                tweak.y = -1.3f - 0.41f * (i + offset * (lvlSlots.Count - 9));
                lvlSlots[i].transform.localPosition = tweak;
                lvlSlots[i].SetActive(tweak.y <= -0.8f && tweak.y >= -6f);
            }
        }
    }
}

public class HubProgressBlueprint {
    public string key;
    public string name;

    public HubProgressBlueprint(string k, string n) {
        key = k;
        name = n;
    }
}
