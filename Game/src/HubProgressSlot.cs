/*
 * Draws one row of the hub progress summary, counting what the player has against the total for
 * the category named by the blueprint key. Init adds into the has and total fields and then calls
 * Draw, which turns them into a subtext, a percentage and a bar width.
 */
using UnityEngine;

public class HubProgressSlot:MonoBehaviour
{
	public HubProgressBlueprint b;
	int has = 0;
	int total = 0;
	string subtext = "";
	public void Init(HubProgressBlueprint b, int index)
	{
		// Until the game is initialized the row is left blank.
		if (!Game.initted) return;
		this.b = b;
		transform.Find("Name").GetComponent<TextMesh>().text = b.name;
		// Even rows are opaque and odd rows half transparent, which stripes the list.
		transform.Find("Back").GetComponent<SpriteRenderer>().SetAlpha(index%2==0?1:0.5f);
		if (b.key == "weapons"){
			for (int i=0; i<Content.C_WEP.families.Count; i++)
			{
				// Owned families add their current level and every family adds its weapon count,
				// so an owned family of 4 weapons at level 2 adds 2 to has and 4 to total.
				has += Content.C_WEP.hasFamily(Content.C_WEP.families[i].key)?Content.C_WEP.families[i].curLvl():0;
				total += Content.C_WEP.families[i].weps.Length;
				subtext = has + " / " + total + " Unlocked";
			}
		} else if (b.key == "tank"){
			foreach (TankUpgradeDef up in Content.C_TANKUP.tankUpgradeList)
			{
				if (Me.tankUpgrades.has(up.nodeKey)) has++;
				total ++;
			}
			subtext = has + " / " + total + " Upgrades";
		} else if (b.key == "maps") {
			foreach (MapDef map in Content.C_MAP.maps){
				if (map.criteria.Unlocked()) has ++;
				total ++;
			}
			subtext = has + " / " + total + " Unlocked";
		} else if (b.key == "challenges") {
			foreach (ChallengeDef chal in Content.C_CHAL.challenges){
				if (Me.challengeCenter.getComplete(chal.key)) has ++;
				total ++;
			}
			subtext = has + " / " + total + " Completed";
		} else if (b.key == "missions") {
			foreach (MissionSetDef m in Content.C_MIS.missionSetList)
				for (int i=0; i<m.missions.Count; i++){
					// A mission is identified by its set plus its index within that set.
					if (Me.missionControl.isComplete(m.missions[i].set,i)) has++;
					total ++;
				}
			subtext = has + " / " + total + " Completed";
		}
		Draw();
	}
	void Draw()
	{
		transform.Find("Subtext").GetComponent<TextMesh>().text = subtext;
		// The percentage is rounded to a whole number, so 1 of 3 shows "33%", and the bar's x
		// scale is the raw fraction 0.333.
		transform.Find("Pct").GetComponent<TextMesh>().text = Mathf.Round((float)(100*has)/(float)total) + "%";
		transform.Find("Bar").transform.localScale = new Vector3((float)has/(float)total,1,1);
	}
}
