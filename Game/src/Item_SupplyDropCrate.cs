/*
 * Drops a crate onto a tank once Init supplies one. Over 160 fixed steps it falls straight from 7
 * units above the tank's mc to the tank while its sprite sways ±10 degrees. On the next step it
 * plays two sounds, spawns a pop effect that lasts 2 seconds, and destroys itself.
 */
using UnityEngine;

public class Item_SupplyDropCrate : MonoBehaviour {
	Tank tank;
	public GameObject popPrefab;
	int timer;

	public void Init(Tank t) {
		tank = t;
	}

	void FixedUpdate() {
		if (tank != null) {
			timer++;
			if (timer <= 160) {
				if (tank.mc != null) transform.position = new Vector3(tank.mc.transform.position.x, KMath.Linear(tank.mc.transform.position.y + 7, tank.mc.transform.position.y, timer / 160f), 0);
				transform.Find("Sprite").transform.rotation = GO.Rotation(Mathf.Sin(timer/10f) * 10);
			} else {
				Audio.Play(Game.audio.firework, Vector3.zero, 1, 1);
				Audio.Play(Game.audio.reloadRifle, Vector3.zero, 1, 1);
				transform.Find("Sprite").GetComponent<SpriteRenderer>().enabled = false;
				GameObject pop = Spawn.GO(popPrefab, null, 0f, 0f);
				pop.transform.position = transform.position;
				Destroy(pop, 2);
				Destroy(gameObject);
			}
		}
	}
}
