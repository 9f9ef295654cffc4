/*
 * A sticky bomb projectile whose colour pulses between red and yellow. The pulse repeats about
 * every 63 physics ticks, since the sine of timer/10 has a period of 2π×10.
 */
using UnityEngine;

public class stickybombProj : kMonoBehaviour{
	private int timer;
	/////////
	void Start(){
		
	}
	private void FixedUpdate(){
		timer ++;
		spriteRenderer.color = Color.Lerp(new Color(1,0,0),new Color(1,1,0), 0.5f+0.5f*Mathf.Sin(timer/10f));
	}
}
