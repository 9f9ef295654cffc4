/*
 * On each fixed step, shows the current mission's tip at the mission's tip height mapped to world
 * y. When there is no mission or no tip, it hides both the sprite and the text.
 */
using UnityEngine;

public class MissionTip : MonoBehaviour {

	void FixedUpdate ()
	{
		if(Game.options.mission != null && Game.options.mission.tip != null){
			transform.SR().enabled = true;
			transform.SetGlobalY(Map.toWorldY(Game.options.mission.tipY));
			transform.Find("Text").Comp<MeshRenderer>().enabled = true;
			transform.Find("Text").TMP().text = Game.options.mission.tip;
		} else {
			transform.SR().enabled = false;
			transform.Find("Text").Comp<MeshRenderer>().enabled = false;
		}
	}
}
