using UnityEngine;

/// <summary>
/// The gear counter on the Results screen: starts at the gears held before the round and counts
/// up, with a pulse, as each earned gear lands on it.
/// </summary>
public class ResultsGearInd : MonoBehaviour {
	int gears;
	int pulse;

	public void Init(int gears) {
		this.gears = gears;
		transform.Find("Text").TMP().text = gears.AddCommas();
	}

	public void Add() {
		Init(gears + 1);
		pulse = 10;
	}

	void FixedUpdate() {
		if (pulse > 0) pulse--;
		transform.Find("Icon").SetScale(1 + 0.03f * pulse);
	}
}
