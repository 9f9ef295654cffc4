/*
 * Lists the tournament teams as a scrollable column of slots. The list is rebuilt from scratch at
 * Start and on every Tournament.InfoChanged while enabled.
 */
using System.Collections.Generic;
using UnityEngine;

public class TourneyPlayerList : MonoBehaviour
{
    public GameObject slotPrefab;
    public List<GameObject> slots = new List<GameObject>();
    float SLOT_HEIGHT = 0.22f;
    float LIST_HEIGHT = 2.7f;

    void Start()
    {
        Refresh();
    }

    void Refresh()
    {
        Clear();
        for(int i = 0; i < Tournament.teams.Count; i++)
        {
            GameObject slot = Spawn.GO(slotPrefab, transform.Find("Holder"), 0f, i*-SLOT_HEIGHT);
            slot.Comp<TourneyPlayerSlot>().Init(Tournament.teams[i]);
            slots.Add(slot);
        }
    }

    void Update()
    {
        // At 0.22 per slot in a 2.7-high view, up to 12 teams fit (12*0.22 = 2.64). At 13 teams
        // (2.86) the scrollbar appears and the holder shifts left to make room for it.
        float h = Tournament.teams.Count*SLOT_HEIGHT;
        if (h <= LIST_HEIGHT)
        {
            transform.Find("ScrollBar").transform.localScale = new Vector3(0f, 0f, 1f);
            transform.Find("ScrollBar").transform.Find("Scroller").GetComponent<Scroller>().SetToTop();
            transform.Find("Holder").SetX(-0.05f);
        }
        else
        {
            transform.Find("ScrollBar").transform.localScale = new Vector3(1f, 1f, 1f);
            transform.Find("Holder").SetX(-0.25f);
        }
        float pct = transform.Find("ScrollBar").transform.Find("Scroller").GetComponent<Scroller>().pct;
        // The scroller's pct scales the overflow. With 20 teams, a pct of 1 lifts the holder
        // 4.4-2.7 = 1.7 units.
        transform.Find("Holder").SetY((h - LIST_HEIGHT) * pct);
        foreach (GameObject slot in slots)
        {
            // A slot is deactivated once its position in the list's space reaches 0.2, which hides
            // rows scrolled off the top.
            slot.gameObject.SetActive(slot.transform.localPosition.y + transform.Find("Holder").localPosition.y < 0.2f);
        }
    }

    void Clear()
    {
        foreach(GameObject g in slots)
        {
            Destroy(g);
        }
        slots.Clear();
    }

    void OnEnable()
    {
        Tournament.InfoChanged += Refresh;
    }

    void OnDisable()
    {
        Tournament.InfoChanged -= Refresh;
    }
}
