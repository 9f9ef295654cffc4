/*
 * Manages the chat bubbles shown above tanks, kept in one static list ordered newest first.
 * AddBubble creates a bubble for the latest chat message and trims each sender's older bubbles
 * past a count or character limit. FixedUpdate removes expired or orphaned bubbles, then lays out
 * the rest: it scales each by its age, clamps it to the screen horizontally and stacks it above
 * any earlier-placed bubble it overlaps. Kill is the removal path that keeps the list and the
 * scene in step.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChatBubbles
{

    /// <summary>
    /// Index 0 is the newest bubble; both trimming and stacking depend on this order.
    /// </summary>
    public static List<GameObject> bubbles = new List<GameObject>();
    public static float SPACING = 0.08f, BUBBLE_SPACING = 0.01f;
    public static int MAX_BUB_PER_TANK = 5;
    public static int MAX_CHAR_PER_TANK = 400;

    public static void AddBubble()
    {
        GameObject bub = Spawn.GO(Scene_Game.instance.chatBubblePrefab);
        // Uses the last entry of Game.chat.messages, so the message must already be appended when
        // this is called.
        bub.GetComponent<ChatBubble>().Init(Game.chat.messages[Game.chat.messages.Count - 1]);
        bubbles.Insert(0, bub);

        Dictionary<string, int> tankCounts = new Dictionary<string, int>();
        Dictionary<string, int> tankCharCounts = new Dictionary<string, int>();
        // Walks newest to oldest, keeping running totals per sender cuid. A killed bubble's counts
        // stay in the totals, so once a sender passes a limit every older bubble of that sender is
        // removed too. Example: three 150-character messages give totals 150, 300 and 450, so the
        // oldest is killed.
        for (int i = 0; i < bubbles.Count; i++)
        {
            string t = bubbles[i].Comp<ChatBubble>().message.cuid;
            if (tankCharCounts.ContainsKey(t))
            {
                tankCounts[t]++;
                tankCharCounts[t] += bubbles[i].Comp<ChatBubble>().message.txt.Length;
            }
            else
            {
                tankCounts[t] = 1;
                tankCharCounts[t] = bubbles[i].Comp<ChatBubble>().message.txt.Length;
            }
            if (tankCounts[t] > MAX_BUB_PER_TANK || tankCharCounts[t] > MAX_CHAR_PER_TANK)
            {
                Kill(bubbles[i]);
                // Kill shifts later items down one place, so the same index is checked again.
                i--;
            }
        }
    }

    public static void FixedUpdate()
    {
        List<Rect> rects = new List<Rect>();
        // Runs backwards so a removal does not skip the following element.
        for (int i = bubbles.Count - 1; i >= 0; i--)
        {
            GameObject b = bubbles[i];
            if (b == null)
            {
                Kill(b); //lol how?
                continue;
            }
            // A bubble goes once its tank or that tank's mc is gone, or after 300 ticks of age.
            if (b.Comp<ChatBubble>().t == null || b.Comp<ChatBubble>().t.mc == null || b.Comp<ChatBubble>().timer > 300)
            {
                Kill(b);
            }
        }
        foreach (GameObject b in bubbles)
        {
            // Counts bubbles of the same tank that come earlier in the list, i.e. newer ones; 0
            // means this is that tank's newest bubble.
            int nth = 0;
            foreach (GameObject b2 in bubbles)
            {
                if (b2.Comp<ChatBubble>().t == b.Comp<ChatBubble>().t)
                {
                    if (b2 == b)
                        break;
                    nth++;
                }
            }
            // The newest bubble's nub is fully opaque; every other one loses 0.1 alpha per tick
            // from its current value.
            b.transform.Find("Nub").SR().SetAlpha((nth == 0) ? 1 : b.transform.Find("Nub").SR().color.a - 0.1f);
            int timer = b.Comp<ChatBubble>().timer;
            // Scale factor: grows from 0 to 1 over ticks 0–10, holds until 290, shrinks to 0 by
            // 300, and stays 0 past that.
            float sm = 0;
            if (timer <= 10)
            {
                sm = KMath.EaseOut(0, 1, timer / 10f);
            }
            else if (timer <= 290)
            {
                sm = 1;
            }
            else if (timer <= 300)
            {
                sm = KMath.EaseIn(1, 0, (timer - 290) / 10f);
            }
            float w = (b.Comp<ChatBubble>().wid * sm);
            float h = (b.Comp<ChatBubble>().hei * sm);
            float x = b.Comp<ChatBubble>().t.mc.transform.position.x;
            // Keeps the whole bubble inside x from -4.9 to 4.9; e.g. width 2 limits its center to
            // -3.9..3.9.
            x = Mathf.Clamp(x, -4.9f + w / 2, 4.9f - w / 2);

            float y = b.Comp<ChatBubble>().t.mc.transform.position.y + KMath.EaseOut(0, 0.7f, sm);

            // rects holds bubbles already placed this tick, which are all newer in list order, so
            // an older bubble is pushed above newer ones whose span overlaps it horizontally, with
            // SPACING as padding.
            foreach (Rect r in rects)
            {
                if (x - w / 2 - SPACING <= r.xMax && x + w / 2 + SPACING >= r.xMin)
                {
                    y = Mathf.Max(y, r.yMax + ((h / 2) + SPACING) + BUBBLE_SPACING);
                }
            }

            // Moves one third of the way from the current position to the target each tick,
            // smoothing jumps when the stack changes.
            b.transform.SetXY((b.transform.position.x * 2 + x) / 3, (b.transform.position.y * 2 + y) / 3);
            b.transform.SetScale(sm);

            rects.Add(new Rect(x - w / 2, y - h / 2, w, h));
        }
    }

    public static void Kill(GameObject bub)
    {
        // Removing from the list before destroying keeps later layout passes from reaching a
        // destroyed object.
        if (bubbles.Contains(bub))
        {
            bubbles.Remove(bub);
        }
        GameObject.Destroy(bub);
    }
}
