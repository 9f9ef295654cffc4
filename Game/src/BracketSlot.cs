/*
 * Fills one bracket slot with a team's name, tank picture, HP and Steam avatar. Colours depend on
 * whether the team is the local player, a loser or neither. Init sets everything at once; the
 * avatar arrives later through SetTex as a callback.
 */
using System;
using Steamworks;
using UnityEngine;

public class BracketSlot : MonoBehaviour
{
	public void Init(TourneyMatch match, TourneyTeam team, int hp, bool winner, bool loser)
	{
		this.t = team;
		if (team == null)
		{
			transform.Find("Name").TMP().text = string.Empty;
		}
		else
		{
			// Uses backupUsername when the team has no player object.
			transform.Find("Name").TMP().text = ((team.plr != null) ? team.plr.username : team.backupUsername);
		}
		bool hasTeam = team != null;
		bool isMe = team != null && (object)team.plr == (object)Tournament.me;
		bool isLoser = loser;
		if (isLoser)
		{
			transform.Find("Name").TMP().SetColorGradient(Color.black, new Color(0f, 0.18f, 0.14f));
		}
		else
		{
			transform.Find("Name").TMP().SetColorGradient(Color.white, new Color(0.5f, 0.9f, 1f));
		}
		// Tank and glow share one colour rule: green for the local player, gray for a loser, red
		// otherwise, with the local-player check taking precedence.
		transform.Find("Tank").Comp<DynamicTank>().Draw((team != null) ? ((team.plr != null) ? team.plr.partCode : null) : null, isMe ? Color.green : (isLoser ? Color.gray : Color.red));
		transform.Find("Tank").gameObject.SetActive(hasTeam);
		transform.Find("TankGlow").gameObject.SetActive(hasTeam);
		transform.Find("TankGlow").SR().SetColorExceptAlpha(isMe ? Color.green : (isLoser ? Color.gray : Color.red));
		transform.Find("HP").TMP().text = hp + string.Empty;
		// An HP of 0 is dimmed like a loser. An HP of -1, or an upcoming match, hides the HP text
		// altogether.
		if (isLoser || hp == 0)
		{
			transform.Find("HP").TMP().SetColorGradient(Color.black, new Color(0f, 0.18f, 0.14f));
		}
		else
		{
			transform.Find("HP").TMP().SetColorGradient(Color.white, new Color(0.4f, 1f, 0.4f));
		}
		if (hp == -1 || (match != null && match.state == TourneyMatch.TourneyMatchState.UPCOMING))
		{
			transform.Find("HP").gameObject.SetActive(false);
		}
		if (this.t != null && this.t.plr != null)
		{
			SteamAvatars.GetAvatar(SteamUtils.getCSteamID(this.t.plr.cuid), new Action<Texture2D>(this.SetTex));
		}
	}

	public void SetTex(Texture2D tex)
	{
		// The callback may arrive after the slot is destroyed or cleared, so each reference is
		// checked; `this != null` relies on Unity's equality test for destroyed objects.
		if (tex != null && this != null && base.transform != null && this.t != null && this.t.plr != null && base.transform.Find("Avatar") != null)
		{
			base.transform.Find("Avatar").GetComponent<SpriteRenderer>().sprite = Sprite.Create(tex, new Rect(0f, 0f, (float)tex.width, (float)tex.height), new Vector2(0f, 0f));
			// At Sprite.Create's default of 100 pixels per unit, this makes any avatar 0.24 units
			// square, pivoted at its bottom-left corner.
			base.transform.Find("Avatar").transform.localScale = new Vector3(24f / (float)tex.width, 24f / (float)tex.height, 1f);
		}
	}

	private TourneyTeam t;
}
