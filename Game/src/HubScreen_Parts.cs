/*
 * Lists one PartPickerSlot per part family and draws a tank from the part chosen in each. The
 * static instance holds the most recently awakened screen.
 */
using UnityEngine;
using System.Collections.Generic;

public class HubScreen_Parts : HubScreen {
    public static HubScreen_Parts instance;

    public GameObject slotPrefab;

    private int timer = 0;
    private List<GameObject> slots = new List<GameObject>();

    void Awake() {
        instance = this;
    }

    public override void Init() {
        for (int i = 0; i < Content.C_PART.partFams.Length; i++) {
            GameObject slot = Spawn.GO(slotPrefab, this.transform, 0f, -0.7f - 0.5f * i, -0.1f);
            slot.GetComponent<PartPickerSlot>().Init(Content.C_PART.partFams[i], i);
            slots.Add(slot);
        }

        UpdateTank();
    }

    public override void Selected() {
        timer = 0;
    }

    public override void Deselected() {}

    public void UpdateTank() {
        // Concatenates each slot's selected part key in slot order, which follows partFams order,
        // and draws the tank in green from that string.
        string keys = string.Empty;
        foreach (GameObject slot in slots) {
            keys += slot.Comp<PartPickerSlot>().f.parts[slot.Comp<PartPickerSlot>().valIndex].key;
        }
        this.transform.Find("Tank").Comp<DynamicTank>().Draw(keys, new Color(0f, 1f, 0f));
    }

    void FixedUpdate() {
        if (SelectedAndInitted()) {
            timer++;
            // After each selection the light eases from y 8 to y 2 over 100 fixed steps, then
            // stays there.
            Utils.SetY(this.transform.Find("Light").transform, KMath.EaseOut(8f, 2f, (Mathf.Min (100, timer) / 100f)));
        }
    }
}
