/*
 * Fills one lobby chat user row from a LobbyChatUser, showing the name, level, clan tag, a
 * moderator tint and an avatar requested asynchronously from SteamAvatars. The mute button's click
 * handler toggles the user in MuteList and re-reads the mute state into MUTED, which FixedUpdate
 * uses to draw the mute icon together with the hover fade.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class LobbyChatUserSlot : MonoBehaviour {

    LobbyChatUser u;
    bool MUTED;
    public static Hashtable textDict = new Hashtable();

    public void Init(LobbyChatUser u) {
        this.u = u;
        MUTED = MuteList.isMuted(u.cuid);
        transform.Find("Name").TMP().text = u.username;
        // The local user's own name is white and every other name is light blue.
        transform.Find("Name").TMP().color = u.cuid == PIO.client.ConnectUserId ? new Color(1.0f, 1.0f, 1.0f) : new Color(0.65f, 0.75f, 0.9f, 1.0f);
        transform.Find("Level").TMP().text = Content.getXPLevel(u.xp) + "";
        // At level 81 and above, the level text gets a white-to-pale-yellow gradient.
        if (Content.getXPLevel(u.xp) >= 81)
        {
            transform.Find("Level").TMP().colorGradient = new VertexGradient(new Color(1, 1, 1), new Color(1, 1, 1), new Color(1, 1, 0.5f), new Color(1, 1, 0.5f));
        }
        transform.Find("Clan").Find("Tag").TMP().text = u.clanTag;

        transform.Find("Clan").SR().enabled = u.clanTag != string.Empty;
        transform.Find("Mute").Comp<MouseDetector>().mouseDown = delegate() {
            MuteList.toggleUser(u.cuid);
            MUTED = MuteList.isMuted(u.cuid);
        };
        if (u.mod)
        {
            transform.Find("Tip").SR().color = new Color(1, 0.2f, 0.2f, 0.5f);
        }
        else
        {
            transform.Find("Tip").SR().color = new Color(1, 1, 1, 0.1f);
        }

        SteamAvatars.GetAvatar(SteamUtils.getCSteamID(u.cuid), SetTex);
    }

    public void SetTex(Texture2D tex) {
        // The avatar can arrive after the slot is destroyed, and Unity's null comparison on this
        // catches that case.
        if (tex != null && this != null)
        {
            transform.Find("Avatar").GetComponent<SpriteRenderer>().sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0, 0));
            // Sprite.Create uses 100 pixels per unit by default, so scaling by 18/size gives a
            // 0.18-unit avatar whatever the texture's resolution.
            transform.Find("Avatar").transform.localScale = new Vector3(18f / tex.width, 18f / tex.height, 1);
        }
    }

    public void OnMouseDown() {
        Audio.Play(Game.audio.menu, Vector3.zero);
        // Opens the Steam overlay on this user's profile.
        Steamworks.SteamFriends.ActivateGameOverlayToUser("steamid", SteamUtils.getCSteamID(u.cuid));

    }

    bool hover;
    float hoverPct;
    void OnMouseOver() {
        hover = true;
    }
    void OnMouseExit() {
        hover = false;
    }
    void FixedUpdate() {
        // The fade rises 0.4 per tick and falls 0.2, clamped to 0–1, so it reaches full in 3 ticks
        // (0.4, 0.8, 1) and clears in 5.
        hoverPct = Mathf.Max(0, Mathf.Min(1f, (hover || transform.Find("Mute").Comp<MouseDetector>().hover) ? hoverPct + 0.4f : hoverPct - 0.2f));
        transform.Find("Hover").SR().color = new Color(1f, 1f, 1f, hoverPct);
        // The mute icon is opaque while the user is muted or it is hovered, and otherwise shows at
        // 75% of the row's fade.
        transform.Find("Mute").SR().SetAlpha(MUTED || transform.Find("Mute").Comp<MouseDetector>().hover ? 1f : hoverPct * 0.75f);
    }
}
