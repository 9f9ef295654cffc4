/*
 * An EMP targeting overlay. A circle follows the mouse, sized from the player's EMP level, and a
 * click uses the EMP at that map position. Escape, or a shot having been fired, removes the
 * overlay.
 */
using UnityEngine;

public class empUseOverlay : MonoBehaviour {
	void Start () {
		
	}
	void Update () {
		var pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.Find("Circle").transform.position = new Vector3(pos.x,pos.y,-0.5f);

		// The level must be 1 to 5. Level 3 gives 60, so the radius is 2*60/300 = 0.4.
		var empLvl = new int[]{40,50,60,70,80}[Me.itemStash.itemLvl("emp")-1];
		float rad = (float)2*empLvl/300;
		transform.Find("Circle").transform.localScale = new Vector3(rad,rad,1);

		if(Input.GetKeyDown(KeyCode.Escape) || Firing.firedYet){
			Destroy(gameObject);
		}
	}
	void OnMouseDown(){
		var pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		var wor = new Vector2(Map.worldToMapX(pos.x), Map.worldToMapY(pos.y));
		Debug.Log(wor.x+" "+wor.y);
		// Map coordinates are cut to integers before being passed to the item use.
		var arg = new int[]{(int)wor.x, (int)wor.y};
		Me.itemStash.use("emp", arg);
		ItemUseOverlay.Hide();
	}
}
