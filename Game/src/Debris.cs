/*
 * Keeps a list of loose rocks on the ground. Start scatters START_NUM rocks on gentle slopes. Expl
 * adds rocks at a blast and pushes every tracked rock away from it. FixedUpdate destroys rocks
 * that leave the play area. SpawnGear throws a gear with a random push. Map values are divided by
 * 10 going in and multiplied by 10 coming out, so this object's space is ten times Map's world
 * units.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class Debris : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so it holds the most recently awakened Debris.
	/// </summary>
	public static Debris instance;
	public GameObject[] rocks;
	public List<GameObject> debris = new List<GameObject> ();
	
	private int timer;
	
	public int START_NUM = 20;
	public int MAX_NUM = 50;
	
	private void Awake ()
	{
		instance = this;
	}

	private void Start ()
	{
		if (Game.initted) {
			for (int ind = 0; ind < START_NUM; ind++) {
				float x;
				
				// After ten tries the last x is kept, even if the slope there is still steep.
				int triesCount = 0;//If it's really high, they won't make it, so give up after a few
				
				do {
					x = UnityEngine.Random.Range (-49f, 49f);
					triesCount++;
				} while (Mathf.Abs (Map.getAngle (Map.worldToMapX (x / 10))) > 20 && triesCount < 10);
				
				GameObject gObj = Spawn.GO (this.rocks [UnityEngine.Random.Range (0, this.rocks.Length)], transform, x, Map.toWorldY (Map.mapY (Map.worldToMapX (x / 10))) * 10, 0f);
				gObj.transform.SetScale (UnityEngine.Random.Range (1f, 3f));
				
				debris.Add (gObj);
			}
		}
	}

	public void SpawnGear (Sim_Gear g)
	{
		SpawnGear (g.id, g.x, g.y);
	}
	
	public void SpawnGear (int gid, int x, int y)
	{
		if (Cooldowns.canPlayGearSound ()) {
			Audio.Play (Game.audio.gearThrow, Vector3.zero);
			Cooldowns.didPlayGearSound ();
		}
		// The gear appears 3 map units above its y, jittered by up to 0.1 on each axis, with no
		// parent.
		GameObject gObj = Spawn.GO (Scene_Game.instance.gearPrefab, null, Map.toWorldX (x) * 10f + UnityEngine.Random.Range (-0.1f, 0.1f),
		                            Map.toWorldY (y + 3) * 10f + UnityEngine.Random.Range (-0.1f, 0.1f), 0f);
		
		gObj.Comp<Gear> ().Init (gid);
		// The integer ranges give a sideways push of -1000 to 999 and an upward push of 500 to
		// 1499.
		gObj.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (UnityEngine.Random.Range (-1000, 1000), UnityEngine.Random.Range (500, 1500)));
		gObj.GetComponent<Rigidbody2D> ().AddTorque (UnityEngine.Random.Range (-50, 50));
		
		GearTutorial.GearSpawned(gObj);
	}

	public void Expl (Sim_Expl e)
	{
		Vector2 center = new Vector2 (Map.toWorldX ((float)e.X) * 10, Map.toWorldY ((float)e.Y) * 10);
		// The bound is rerolled on each pass, so the count is random and always below e.rad / 2.
		// MAX_NUM stops the list from growing past its cap.
		for (int i = 0; i < UnityEngine.Random.Range (0, e.rad / 2); i++) {
			if (this.debris.Count < this.MAX_NUM) {
				GameObject rock = Spawn.GO (this.rocks [UnityEngine.Random.Range (0, this.rocks.Length)], transform, center.x + UnityEngine.Random.Range (-5f, 5f), center.y + UnityEngine.Random.Range (-5f, 5f), 0f);
				rock.transform.SetScale (UnityEngine.Random.Range (1f, 3f));
				this.debris.Add (rock);
			}
		}
		foreach (GameObject fk in this.debris) {
			Vector2 offset = new Vector2 (fk.transform.position.x, fk.transform.position.y) - center;
			// This works out to 100 * rad / distance, capped at 2000. For example, rad 40 at
			// distance 10 gives 400. A rock exactly at the center gets the 2000 cap, but its zero
			// offset normalizes to zero, so it gets no push.
			float force = Mathf.Min (2000f, 20 * e.rad / (offset.magnitude / 5));
			fk.GetComponent<Rigidbody2D> ().AddForceAtPosition (offset.normalized * force, center);
		}
	}

	public void ResetColor ()
	{
		foreach (GameObject rock in this.debris) {
			rock.Comp<DebrisItem> ().ResetColor ();
		}
	}

	private void FixedUpdate ()
	{
		this.timer++;
		// Every tenth physics step, rocks beyond x ±60 or below y -100 are destroyed. The loop
		// runs backwards so RemoveAt doesn't skip the next entry.
		if (this.timer % 10 == 0) {
			for (int i = this.debris.Count - 1; i >= 0; i--) {
				if (this.debris [i].transform.position.x < -60f || this.debris [i].transform.position.x > 60f || this.debris [i].transform.position.y < -100f) {
					global::UnityEngine.Object.Destroy (this.debris [i]);
					this.debris.RemoveAt (i);
				}
			}
		}
	}
}
