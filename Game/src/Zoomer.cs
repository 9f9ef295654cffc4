/*
 * Holds a static amount starting at 1 and counts rendered frames in a private timer.
 */
using UnityEngine;

public class Zoomer : kMonoBehaviour{
	public static float amt = 1.0f;
	private int timer;
	/////////////////
	void Start(){
		
	}
	void Update(){
		timer++;
	}
}
