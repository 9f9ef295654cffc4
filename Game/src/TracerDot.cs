using UnityEngine;

/// <summary>
/// One dot of a tracer's path: dot i pops in i ticks after the first, so the path draws itself
/// from the gun; each dot fades out 250 ticks after it appeared and is removed at 300.
/// </summary>
public class TracerDot : MonoBehaviour {

	int index;
	int timer;

	public void Init(int index) {
		this.index = index;
		transform.SetScale(0);
	}

	void FixedUpdate() {
		timer++;
		int age = timer - index;
		transform.SetScale(Mathf.Clamp(age / 10f, 0f, 1f));
		if (age > 250) this.SR().SetAlpha(1 - (age - 250) / 50f);
		if (age >= 300) Destroy(gameObject);
	}
}
