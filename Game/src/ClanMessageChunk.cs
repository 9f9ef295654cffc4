/*
 * Renders one clan chat message with its sender name, fading it by position, and measures its
 * rendered height for layout.
 */
using UnityEngine;

public class ClanMessageChunk : MonoBehaviour
{
    ClanMessage msg;

    public void Init(ClanMessage msg, int index)
    {
        this.msg = msg;

        transform.Find("Username").TMP().text = SteamUtils.getSteamName(msg.cuid);
        transform.Find("Message").TMP().text = msg.text;
        // Alpha rises 0.08 per index from 0.2: index 0 gives 0.2, 5 gives 0.6, and 10 or more caps
        // at 1.
        transform.Find("Username").TMP().SetAlpha(Mathf.Min(1, 0.2f + 0.8f * index / 10));
        transform.Find("Message").TMP().SetAlpha(Mathf.Min(1, 0.2f + 0.8f * index / 10));
    }

    public float GetHeight()
    {
        // Forces the text mesh to rebuild so bounds reflect the text just set.
        transform.Find("Message").TMP().ForceMeshUpdate();
        return transform.Find("Message").TMP().bounds.size.y;
    }
}
