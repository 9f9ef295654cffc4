/*
 * Fills one challenge row from a ChallengeDef and the player's progress, then labels what
 * finishing it would earn. Init clamps progress to the goal for the text and bar. For unfinished
 * challenges only, it looks for a weapon family unlocked by this challenge, then a map, and
 * otherwise shows plain xp, tinting the reward badge to match. Start registers the row as a
 * gamepad point of interest whose callback scrolls the parent list when the row is near the top or
 * bottom.
 */
using UnityEngine;
using TMPro;

public class HubChallengeSlot:kMonoBehaviour
{
	ChallengeDef challenge;
	void Start(){
		// The last callback nudges the challenge Scroller by a small step when the row sits above
		// y 1 or below y -3, so gamepad focus near an edge drags the list along.
		GamePadPOI.Add(gameObject, null, null, null, ()=>{
			if (transform.position.y>1)
				HubScreen_Challenges.instance.transform.Find("Scroller").Comp<Scroller>().Scroll(0.04f);
			else if (transform.position.y<-3)
				HubScreen_Challenges.instance.transform.Find("Scroller").Comp<Scroller>().Scroll(-0.04f);
		});
	}
	public void Init(ChallengeDef c)
	{
		challenge = c;
		// Progress at or past the goal counts as complete.
		bool comp = Me.challengeCenter.getProgress(c.key) >= c.goal;

		transform.Find("Title").GetComponent<TextMeshPro>().text = c.title;
		transform.Find("Desc").GetComponent<TextMeshPro>().text = c.desc;
		transform.Find("Icon").SR().sprite = c.getIcon();
		// Clamping keeps overshoot from showing, so progress 12 on goal 10 reads "10 / 10".
		transform.Find("ProgressText").TMP().text = (Mathf.Min(c.goal, Me.challengeCenter.getProgress(c.key))) + " / " + c.goal;
		// The float casts keep integer division from truncating to 0; goal 10 with progress 4
		// gives an x scale of 0.4.
		transform.Find("Bar").transform.localScale = new Vector3((float)Mathf.Min(c.goal, Me.challengeCenter.getProgress(c.key))/(float)c.goal,1,1);
		transform.Find("Check").SR().enabled = comp;
		// The badge starts hidden so completed challenges show no reward, and each reward branch
		// below turns it back on.
		SetUpgEnabled(false);
		if (!comp)
		{
			// A weapon family tied to this challenge through the "challenge" criteria is checked
			// first, so it outranks a map reward.
			FamilyDef family = Content.C_WEP.getFamilyFromCriteria("challenge",c.key);
			if (family != null){
				SetUpgEnabled(true);
				transform.Find("Reward").SR().color = family.accent.Lighten(2);
				transform.Find("Reward").Find("Reward").TMP().color = family.accent.Lighten(4);
				transform.Find("Reward").Find("Title").TMP().color = family.accent.Lighten(4);
				transform.Find("Reward").Find("Title").TMP().text = "Weapon: " + family.weps[0].name + " + " + c.xpReward.AddCommas() + " xp";
			} else {
				MapDef map = Content.C_MAP.getMapFromCriteria("challenge",c.key);
				if (map != null){
					SetUpgEnabled(true);
					Color col = new Color(0.5f,0.75f,1);
					transform.Find("Reward").SR().color = col;
					transform.Find("Reward").Find("Reward").TMP().color = col.Lighten(4);
					transform.Find("Reward").Find("Title").TMP().color = col.Lighten(4);
					transform.Find("Reward").Find("Title").TMP().text = "Map: " + map.name + " + " + c.xpReward.AddCommas() + " xp";
				} else {
					// With neither a weapon nor a map, the badge shows only the xp in white.
					SetUpgEnabled(true);
					Color col = new Color(1,1,1);
					transform.Find("Reward").SR().color = col;
					transform.Find("Reward").Find("Reward").TMP().color = col.Lighten(4);
					transform.Find("Reward").Find("Title").TMP().color = col.Lighten(4);
					transform.Find("Reward").Find("Title").TMP().text = c.xpReward.AddCommas() + " xp";
				}
			}
		}
	}
	/// <summary>
	/// Shows or hides the badge sprite and both of its text meshes together.
	/// </summary>
	public void SetUpgEnabled(bool en)
	{
		transform.Find("Reward").SR().enabled = en;
		transform.Find("Reward").Find("Reward").Comp<MeshRenderer>().enabled = en;
		transform.Find("Reward").Find("Title").Comp<MeshRenderer>().enabled = en;
	}
}
