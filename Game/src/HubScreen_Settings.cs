/*
 * Lists one HubSettingSlot per entry of Settings.settings in a single column.
 */
using UnityEngine;
using System.Collections.Generic;

public class HubScreen_Settings : HubScreen {
    public GameObject slotPrefab;

    private List<GameObject> slots = new List<GameObject>();

    public override void Init() {
        for (int i = 0; i < Settings.settings.Length; i++) {
            GameObject slot = Spawn.GO(slotPrefab, this.transform, 0f, 0f, -0.1f);
            slot.GetComponent<HubSettingSlot>().Init(Settings.settings[i], i);
            slots.Add(slot);
        }
    }

    public override void Selected() {}
    public override void Deselected() {}

    void Update() {
        if (SelectedAndInitted()) {
            Vector3 tweak;
            float offset = 0f;
            for (int i = 0; i < slots.Count; i++) {
                tweak = slots[i].transform.localPosition;
                tweak.x = 0f;
                // Rows are 0.5 apart from y 1.9, so row 3 sits at 0.4. Offset stays 0, so the
                // scroll term has no effect.
                tweak.y = 1.9f - 0.5f * (i + offset * (slots.Count - 14));
                slots[i].transform.localPosition = tweak;
            }
        }
    }
}
