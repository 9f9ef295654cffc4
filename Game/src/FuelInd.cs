/*
 * Fuel gauge for the local player: it shows the fuel number and swings a needle from -90 degrees
 * when empty to 0 when full.
 */
using UnityEngine;

public class FuelInd : kMonoBehaviour {

	private float tempPct;

	// Use this for initialization
	void Start () {	

	}
	
	// Update is called once per frame
	void Update () {
		if (Game.round != null) if (Game.round.me != null) {

			transform.Find("Text").TMP().text = Game.round.me.fuel + "";
			
			float p;
			// A zero cap would divide by zero, so the gauge reads empty.
			if (Game.round.me.fuelCap == 0) {
				p = 0;
			}
			else {
				p = (float)Game.round.me.fuel / (float)Game.round.me.fuelCap;
			}

			// Each frame the needle closes 1/11 of the gap to the target, so it glides rather than
			// jumps.
			tempPct = (tempPct * 10 + p) / 11f;
			
			SetToPct(tempPct);
		}
	}

	private void SetToPct(float pct) {
		transform.Find("Hand").transform.rotation = GO.Rotation(-90 + 90 * pct);
	}
}
