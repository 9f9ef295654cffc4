/*
 * Fills one clan roster row for a member and wires its buttons. Approve and deny icons appear only
 * for a pending member when the local player leads the clan, and the kick icon only for an
 * approved non-leader under the same condition. Each handler re-checks before sending a request
 * over PIO.initConn and showing a loading cover that ClanCentral.GotUpdate hides. The Steam name
 * is refreshed several times and the avatar is filled in through a callback.
 */
using UnityEngine;

public class ClanMemberSlot : MonoBehaviour
{

    public ClanMember member;

    public void Init(ClanMember m)
    {
        member = m;


        transform.Find("Star").SR().enabled = member.leader;

        // The same value sets both sprite visibility and collider, so a hidden button cannot be
        // clicked.
        transform.Find("Check").SR().enabled = (transform.Find("Check").Comp<BoxCollider2D>().enabled = (member.pledge && Me.clanLeader));
        transform.Find("X").SR().enabled = (transform.Find("X").Comp<BoxCollider2D>().enabled = (member.pledge && Me.clanLeader));
        transform.Find("Check").Comp<MouseDetector>().mouseDown = () =>
        {
            if (member.pledge && Me.clanLeader)
            {
                LoadingCover.Show("approveclanmember");
                PIO.initConn.Send("ApproveDenyClanMember", m.cuid, true);
            }
        };
        transform.Find("X").Comp<MouseDetector>().mouseDown = () =>
        {
            if (member.pledge && Me.clanLeader)
            {
                // Deny uses the same cover key as approve; GotUpdate hides it either way.
                LoadingCover.Show("approveclanmember");
                PIO.initConn.Send("ApproveDenyClanMember", m.cuid, false);
            }
        };
        transform.Find("KickX").SR().enabled = (transform.Find("KickX").Comp<BoxCollider2D>().enabled = (!member.leader && Me.clanLeader && !member.pledge));
        transform.Find("KickX").Comp<MouseDetector>().mouseDown = () =>
        {
            if (!member.leader && Me.clanLeader)
            {
                // Cancel's callback is empty; only Kick sends the request.
                PopupDialog.Show("Kick " + SteamUtils.getSteamName(member.cuid) + "?",
                    "Cancel", () =>
                    {

                    },
                    "Kick", () =>
                    {
                        LoadingCover.Show("kickclanmember");
                        PIO.initConn.Send("KickClanMember", m.cuid);
                    });
            }
        };

        SetName();
        // Name lookups are retried at 60, 120 and 300 after the first attempt, in whatever units
        // Timers.ScheduleCallback counts.
        Timers.ScheduleCallback(60, SetName);
        Timers.ScheduleCallback(120, SetName);
        Timers.ScheduleCallback(300, SetName);
        SteamAvatars.GetAvatar(SteamUtils.getCSteamID(member.cuid), SetTex);
    }

    public void SetName()
    {
        // Unity's overloaded equality makes this false once the slot is destroyed, so late
        // callbacks do nothing.
        if (this != null && transform != null && member != null)
        {
            transform.Find("Name").TM().text = SteamUtils.getSteamName(member.cuid);
        }
    }

    public void SetTex(Texture2D tex)
    {
        if (tex != null && this != null)
        {
            transform.Find("Avatar").GetComponent<SpriteRenderer>().sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0, 0));
            // Sprite.Create uses 100 pixels per unit by default, so this scale always shows the
            // avatar 0.26 units square; e.g. a 64-pixel texture gets scale 0.40625.
            transform.Find("Avatar").transform.localScale = new Vector3(26f / tex.width, 26f / tex.height);
        }
    }
}
