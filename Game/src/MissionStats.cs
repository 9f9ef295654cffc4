/*
 * During a mission, shows the local player's shots left, targets left and enemies alive each
 * frame, dimming each counter and its icon to 0.2 alpha at zero. Outside a mission it scales to
 * zero and moves down to y = -100.
 */
using UnityEngine;

public class MissionStats : MonoBehaviour {

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Game.options.mission != null){
			if(Game.round.me != null){
				int sc = Game.round.me.totalWeaponCount();
				// With no mission weapon list, the count is blank and the infinity icon is shown
				// instead; otherwise the absolute value of the count is shown.
				transform.Find("ShotsLeft").TMP().text = Game.options.mission.weps == null ? string.Empty : Mathf.Abs(sc) + string.Empty;
				transform.Find("SPUI_Infinity").SR().enabled = Game.options.mission.weps == null;
			
				int tc = Game.round.propsOfType<Prop_Target>().Count;
				transform.Find("TargetsLeft").TMP().text = tc + string.Empty;
				transform.Find("TargetsLeft").TMP().SetAlpha(tc > 0 ? 1 : 0.2f);
				transform.Find("SPUI_Target").SR().SetAlpha(tc > 0 ? 1 : 0.2f);
			
				int ec = Game.round.numEnemiesAlive();
				transform.Find("EnemiesLeft").TMP().text = ec + string.Empty;
				transform.Find("EnemiesLeft").TMP().SetAlpha(ec > 0 ? 1 : 0.2f);
				transform.Find("SPUI_Tank").SR().SetAlpha(ec > 0 ? 1 : 0.2f);
			}
		} else {
			transform.localScale = new Vector3(0,0,0);
			transform.position = new Vector3(0,-100,0);
		}
	}
}
