/*
 * When clicked during a mission, sends RestartMission at most once per 50 fixed steps; the timer
 * starts at 1000, so the first click always goes through. The sprite's alpha moves between 0.7 and
 * 1 on hover, and the sprite is hidden outside missions.
 */
using UnityEngine;

public class MissionResetBtn : MonoBehaviour {

	bool hover = false;
	float hoverPct = 0;
	int timer = 1000;

	void OnMouseDown(){
		if(Game.options.mission != null){
			if(timer > 50){
				PIO.gameConn.Send("RestartMission");
				timer = 0;
			}
		}
	}
	void OnMouseEnter(){
		hover = true;
	}
	void OnMouseExit(){
		hover = false;
	}
	
	void FixedUpdate(){
		timer++;
		hoverPct = Mathf.Max(0.7f, Mathf.Min(1.0f, hover ? hoverPct + 0.4f : hoverPct - 0.2f));
		transform.SR().color = new Color(1,1,1,hoverPct);
		transform.SR().enabled = Game.options.mission != null ;
	}
}
