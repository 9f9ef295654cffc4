/*
 * Shows one BigItemSlot per item in a four-column grid and refreshes every slot each time the tab
 * is selected.
 */
using UnityEngine;
using System.Collections.Generic;

public class HubScreen_Items : HubScreen {
    public GameObject slotPrefab;

    private List<GameObject> slots = new List<GameObject>();

    public override void Init() {
        for (int i = 0; i < Content.C_ITEM.items.Count; i++) {
            GameObject slot = Spawn.GO(slotPrefab, this.transform, 0f, 0f, -0.1f);
            slot.GetComponent<BigItemSlot>().Init(Content.C_ITEM.items[i]);
            slots.Add(slot);
        }
    }

    public override void Selected() {
        foreach (GameObject slot in slots) {
            slot.GetComponent<BigItemSlot>().Refresh();
        }
    }

    public override void Deselected() {}

    void Update() {
        if (SelectedAndInitted()) {
            Vector3 tweak;
            float offset = 0f;
            for (int i = 0; i < slots.Count; i++) {
                tweak = slots[i].transform.localPosition;
                // Columns are 2.3 apart from x −3.4, and rows are 2.55 apart from y 1.2. Offset is
                // fixed at 0, so the scroll term adds nothing. Example: slot 5 sits at column 1,
                // row 1, at x −1.1, y −1.35.
                tweak.x = -3.4f + 2.3f * (i % 4);
                tweak.y = 1.2f + -2.55f * (Mathf.FloorToInt(i / 4f) + offset * Mathf.FloorToInt((slots.Count - 1) / 4f));
                slots[i].transform.localPosition = tweak;
            }
        }
    }
}
