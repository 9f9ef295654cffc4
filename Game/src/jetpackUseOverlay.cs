/*
 * Overlay for aiming a jetpack move: a range circle around the player's tank and an arrow on the
 * terrain under the cursor, bright only within range. Clicking in range uses the jetpack with the
 * target map x and hides the overlay; Escape or firing removes it.
 */
using UnityEngine;
public class jetpackUseOverlay : MonoBehaviour {
	void Start () {
		
	}
	void Update() {
		transform.Find("Circle").transform.position = new Vector3(Game.round.me.mc.transform.position.x, Game.round.me.mc.transform.position.y, -0.5f);
		int RADIUS = GetRad();
		// Level 3 gives radius 120 and scale 240/300 = 0.8.
		float scl = (2 * RADIUS)/300.0f;
		transform.Find("Circle").transform.localScale = new Vector3(scl, scl, 1);
		transform.Find("Arrow").transform.SetGlobalX(Map.toWorldX(GetMapPos().x));
		transform.Find("Arrow").transform.SetGlobalY(Map.toWorldY(GetMapPos().y));
		if (Vector2.Distance(GetTankPos(), GetMapPos()) < RADIUS) {
			transform.Find("Arrow").SR().color = new Color(1,1,1,1);
		}
		else {
			transform.Find("Arrow").SR().color = new Color(1,1,1,0.2f);
		}
		//KEYBOARD CONTROLS
		if (Input.GetKeyDown(KeyCode.Escape) || Firing.firedYet) {
			Destroy(gameObject);
		}
	}
	int GetRad() {
		// Expects a jetpack level from 1 to 5.
		return new int[]{100,110,120,130,140}[Me.itemStash.itemLvl("jetpack")-1];
	}
	Vector2 GetMapPos() {
		Vector3 v = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		// Snaps the cursor onto the terrain surface at its map x.
		return new Vector2(Map.worldToMapX(v.x), Map.mapY(Map.worldToMapX(v.x)));
	}
	Vector2 GetTankPos() {
		return new Vector2(Game.round.me.x, Map.mapY(Game.round.me.x));
	}
	void OnMouseDown() {
		if (Vector2.Distance(GetTankPos(), GetMapPos()) < GetRad()) {
			int[] args = new int[]{(int)GetMapPos().x};
			Me.itemStash.use("jetpack", args);
			ItemUseOverlay.Hide();
		}
		else {
		}
	}
}
