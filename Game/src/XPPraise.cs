/*
 * Flashes a praise word with glow and particles. Praise plays a sound, sets the text and restarts
 * the timer. FixedUpdate shows the children only while ACTIVE and cycles a rainbow color. It then
 * animates a 10-frame bump, a 90-frame slow grow and a 20-frame fade, and goes inactive at frame
 * 121.
 */
using UnityEngine;
public class XPPraise : MonoBehaviour {
	//STATIC
    public static XPPraise instance;

		int timer;
		int totalTimer;
		bool ACTIVE;
		string[] words = new string[]{"NICE SHOT!", "AWESOME!", "UNREAL!", "GODLIKE!", "HOLY $#!%"};
		Color color;
	public void Praise(int index) {
		if (index == 0) {
			Audio.Play(Game.audio.combo1, Vector3.zero, 1, 1);
		}
		else {
			// Pitch rises with the index, e.g. index 2 plays at 0.95 + 0.1 = 1.05.
			Audio.Play(Game.audio.combobonus, Vector3.zero, 1, 0.95f + 0.05f*index);
		}
		transform.Find("Text").gameObject.SetActive(true);
		transform.Find("Text").TMP().text = words.clampedGet(index);
		transform.Find("Particles").gameObject.SetActive(true);
		transform.Find("Particles").PS().Emit(50);
		ACTIVE = true;
		timer = 0;
	}

	/// <summary>
	/// Calling FixedUpdate once hides the inactive children before the first physics step.
	/// </summary>
	void Start() {instance = this; FixedUpdate();}
	void FixedUpdate() {
		totalTimer++;
		transform.Find("Text").gameObject.SetActive(ACTIVE);
		transform.Find("Glow").gameObject.SetActive(ACTIVE);
		transform.Find("Particles").gameObject.SetActive(ACTIVE);
		if (ACTIVE) {
			timer++;

			// Uses totalTimer, which keeps counting while inactive, so the hue cycles every 100
			// frames.
			color = color.Rainbow((totalTimer % 100)/100f);
			
			transform.Find("Text").TMP().SetColorGradient(Color.white, color.Lighten(2));
			transform.Find("Glow").SR().SetColorExceptAlpha(color);
			transform.Find("Particles").PS().startColor = color;

			if (timer <= 10) {
				transform.Find("Text").TMP().SetAlpha(1);
				transform.Find("Text").SetScale(KMath.Bump(1f, 0.1f, timer/10f));
				transform.Find("Glow").SR().SetAlpha(KMath.Linear(1f, 0.8f, timer/10f));
			}
			else if (timer <= 100) {
				transform.Find("Text").TMP().SetAlpha(1);
				transform.Find("Text").SetScale(KMath.Linear(1f, 1.05f, (timer-10)/90f));
			}
			else if (timer <= 120) {
				transform.Find("Text").TMP().SetAlpha(KMath.Linear(1, 0, (timer-100)/20f));
				transform.Find("Glow").SR().SetAlpha(KMath.Linear(0.8f, 0f, (timer-100)/20f));
			}
			else {
				ACTIVE = false;
			}
		}
		else {
			timer = 0;
		}
	}
}
