/*
 * Moves a menu decoration up 0.5 units per tick from a random spot below the view. Above y = 20 it
 * respawns below, and it is hidden while Scene_Connect.GEARFALL is set.
 */
using UnityEngine;

public class MenuFallItem : MonoBehaviour {

	void Start() {
		SetBot();
	}
	void FixedUpdate() {
		transform.SetY(transform.position.y + 0.5f);
		// The 1-in-10 chance per tick staggers the respawns, so the items do not reappear in step.
		if (transform.position.y > 20f && Random.Range(0, 10) == 0) {
			SetBot();
		}
		transform.SR().enabled = !Scene_Connect.GEARFALL;
	}
	void SetBot() {
		// The x position is random across the camera's full visible width.
		transform.position = new Vector3(
			Random.Range(-1 * Camera.main.orthographicSize * Camera.main.aspect, Camera.main.orthographicSize * Camera.main.aspect),
			Random.Range(-10, -50),
			20
		);
		transform.SetScale(Random.Range(0.3f, 0.8f));
		// A random sign on x flips half of the items horizontally.
		transform.localScale = new Vector3(transform.localScale.x * (Random.Range(0, 2) == 0 ? 1 : -1), transform.localScale.y, transform.localScale.z);
	}
}
