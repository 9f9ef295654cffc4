/*
 * Keeps one TourneyOption row for each key in the tournament option constraints and stacks the
 * rows vertically. Refresh runs at Start once the game is initialised, and again on every
 * Tournament.InfoChanged while enabled. It reuses rows whose key still exists, creates rows for
 * new keys, reinitialises every row and destroys rows whose key is gone. The static instance lets
 * a row close all the others through CloseAll.
 */
using System.Collections.Generic;
using PlayerIOClient;
using UnityEngine;
using UnityEngine.UI;

public class TourneyOptionsHolder : kMonoBehaviour
{
    public static TourneyOptionsHolder instance = null;
    public GameObject tourneyOption_prefab;

    private List<GameObject> slots = new List<GameObject>();

    private bool initted = false;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        if(Game.initted)
        {
            Refresh();
        }
    }

    public GameObject GetOrCreateSlot(List<GameObject> oldSlots, string key)
    {
        for (int i = 0; i < oldSlots.Count; i++)
        {
            if (oldSlots[i].Comp<TourneyOption>().constraint.key == key)
            {
                GameObject sl = oldSlots[i];
                // Taking the match out of oldSlots marks it as kept, so only rows left unmatched
                // are destroyed afterwards.
                oldSlots.RemoveAt(i);
                slots.Add(sl);
                sl.transform.Find("Name").TMP().text = Tournament.options.constraints[key].title;
                return sl;
            }
        }
        return addSlot(Tournament.options.constraints[key].title);
    }

    public void Refresh()
    {
        // Unity's overloaded equality makes this == null true once the object has been destroyed,
        // so an event that arrives late does nothing.
        if (!(this == null))
        {
            List<GameObject> oldSlots = new List<GameObject>();
            foreach (GameObject sl in slots)
            {
                oldSlots.Add(sl);
            }
            slots.Clear();
            
            foreach (string key in Tournament.options.constraints.Keys)
            {
                GameObject slot = GetOrCreateSlot(oldSlots, key);
                slot.GetComponent<TourneyOption>().Init(Tournament.options.constraints[key]);
            }
            foreach (GameObject oldSlot in oldSlots)
            {
                Destroy(oldSlot);
            }
        }
    }
    GameObject addSlot(string name)
    {
        // The spawn position only depends on the count. FixedUpdate restacks every row each step
        // by its eased height, so an opening row pushes the rows below it down.
        GameObject slot = Spawn.GO(tourneyOption_prefab, transform, 0f, -.4f + slots.Count * -0.22f);
        slot.transform.Find("Name").TMP().text = name;
        slots.Add(slot);
        return slot;
    }

    public void CloseAll()
    {
        foreach (GameObject s in slots)
        {
            s.Comp<TourneyOption>().open = false;
        }
    }

    void OnEnable()
    {
        Tournament.InfoChanged += Refresh;
    }

    void OnDisable()
    {
        Tournament.InfoChanged -= Refresh;
    }

    void FixedUpdate()
	{
        float pos = -0.4f;
        foreach (GameObject s in slots)
        {
            s.transform.localPosition = new Vector3(0f,pos,-0.7f);
            pos -= s.GetComponent<TourneyOption>().height;
        }
	}
}
