using UnityEngine;

/// <summary>
/// One earned gear on the Results screen: after a delay of 4 ticks per index it flies from where it
/// was spawned to the gear counter in FLY ticks, spinning, adds itself to the count and is done.
/// </summary>
public class ResultGear : MonoBehaviour {
	const int FLY = 30;
	public bool done;
	GameObject gearInd;
	Vector3 start;
	int timer;

	public void Init(int i, GameObject gearInd) {
		this.gearInd = gearInd;
		timer = -4 * i;
		start = transform.position + new Vector3(Random.Range(-3f, 3f), 0, 0);
	}

	public void OnFrm() {
		if (done || ++timer <= 0) return;
		transform.position = KMath.EaseIn(start, gearInd.transform.position, timer / (float)FLY);
		transform.SetRotation(timer * -12);
		if (timer >= FLY) {
			done = true;
			transform.SR().enabled = false;
			gearInd.Comp<ResultsGearInd>().Add();
			Audio.Play(Game.audio.xpbeep, Vector3.zero, 0.3f);
		}
	}
}
