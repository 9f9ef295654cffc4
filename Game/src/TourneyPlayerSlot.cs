/*
 * Shows one team in a list row. When a player is attached, the row gets the player's username in a
 * bright gradient and then requests a Steam avatar; otherwise it shows the backup username in a
 * dim gradient.
 */
using UnityEngine;
using UnityEngine.UI;
using PlayerIOClient;

public class TourneyPlayerSlot : MonoBehaviour
{
    TourneyTeam t;

    public void Init(TourneyTeam t)
    {
        this.t = t;
        if (t.plr != null)
        {
            transform.Find("Name").TMP().text = t.plr.username;
            transform.Find("Name").TMP().SetColorGradient(Color.white, new Color(0.71f, 0.88f, 0.86f));
        }
        else
        {
            transform.Find("Name").TMP().text = t.backupUsername;
            transform.Find("Name").TMP().SetColorGradient(new Color(0.18f, 0.39f, 0.37f), new Color(0.4f, 0.65f, 0.63f));
        }
        // The avatar arrives later through the SetTex callback, possibly after a list refresh has
        // destroyed this row. That is why SetTex rechecks the object, the team and the Avatar
        // child before touching them.
        if (t != null && t.plr != null) SteamAvatars.GetAvatar(SteamUtils.getCSteamID(t.plr.cuid), SetTex);
    }

    public void SetTex(Texture2D tex)
    {
        if (tex != null && this != null && transform != null && t != null && t.plr != null && transform.Find("Avatar") != null)
        {
            transform.Find("Avatar").GetComponent<SpriteRenderer>().sprite = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2(0f, 0f));
            // Scaling by 18 over the texture size keeps every avatar the same size. With
            // Sprite.Create's default of 100 pixels per unit, that is 0.18 units square.
            transform.Find("Avatar").transform.localScale = new Vector3(18f / (float)tex.width, 18f / (float)tex.height, 1f);
        }
    }
}
