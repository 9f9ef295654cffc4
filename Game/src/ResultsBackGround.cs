using UnityEngine;

/// <summary>
/// The Results scene's backdrop: SetColor tints it toward the outcome colour (victory green, defeat
/// red), fading there over FADE ticks and keeping TINT of the colour.
/// </summary>
public class ResultsBackGround : MonoBehaviour {
	public static ResultsBackGround instance;
	public float TINT = 0.3f;
	const int FADE = 30;
	Color from = Color.white, to = Color.white;
	int timer = FADE;

	protected virtual void Awake() {
		instance = this;
	}

	public void SetColor(Color c) {
		from = transform.SR().color;
		to = Color.Lerp(Color.white, c, TINT);
		timer = 0;
	}

	void FixedUpdate() {
		if (timer < FADE) transform.SR().color = Color.Lerp(from, to, ++timer / (float)FADE);
	}
}
