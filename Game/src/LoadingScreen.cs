using System.Collections;
using UnityEngine;

/// <summary>
/// A fade to black over the camera (its Fade child takes fadeCol). FadeToBlack raises the alpha
/// each frame over FADE_TIME seconds and ends with it at exactly 1, which LoadSceneButton waits for.
/// </summary>
public class LoadingScreen : MonoBehaviour {
	public float FADE_TIME = 0.5f;
	public Color fadeCol = new Color(0, 0, 0, 0);

	public IEnumerator FadeToBlack() {
		while (fadeCol.a < 1) {
			fadeCol.a = Mathf.Min(1, fadeCol.a + Time.deltaTime / FADE_TIME);
			transform.Find("Fade").SR().color = fadeCol;
			yield return null;
		}
	}
}
