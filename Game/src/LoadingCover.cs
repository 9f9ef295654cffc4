/*
 * Shows one shared loading overlay for as long as at least one named reason is active. Show
 * records the reason and spawns a cover from coverPrefab if none exists. Hide drops the reason and
 * clears the static cover reference once no reasons remain; the live instance then fades out and
 * destroys itself. OnFrm must be called each frame to keep showing() accurate.
 */
using UnityEngine;
using System.Collections.Generic;
using TMPro;

using Cyclone;

public class LoadingCover : kMonoBehaviour {
	public static float transitionTime = 20f;
	public static List<string> reasons = new List<string>();

	void Awake() {
		instance = this;
	}

	public static void Show(string reason, string text="") {
		// Reasons are stored once, so a single Hide clears a reason no matter how many times Show
		// added it.
		if(!reasons.Contains(reason))
			reasons.Add(reason);
		
		// Text is applied only when a new cover spawns; later Show calls with other text leave it
		// unchanged.
		if(cover == null) {
			//just in case there are pre-existing covers
			if(instance != null)
				Destroy(instance.gameObject);

			cover = Spawn.GO(coverPrefab, null, 0,0,-8f, null);
			cover.GetComponent<LoadingCover>().Init(text);
		}
	}

	public static void Hide(string reason) {
		if(reasons.Contains(reason))
			reasons.Remove(reason);

		if(reasons.Count == 0)
			cover = null;
	}

	public static void HideAll() {
		reasons.Clear();
		cover = null;
	}


	static int showingTimer = 0;
	public static bool showing() {
		// showingTimer is 20 while a cover exists. After the cover clears, it falls by one per
		// OnFrm, so showing() stays true for 20 more calls and turns false on the 21st.
		return showingTimer >= 0;
	}

	public static void OnFrm() {
		if(cover != null)
			showingTimer = 20;
		else
			showingTimer--;
	}

	public static bool hasCurrentReason(string reason) {
		return reasons.Contains(reason);
	}












	public static LoadingCover instance;
	public static GameObject coverPrefab;
	public static GameObject cover;

	int timer = 0;
	int deadTimer = 0;
	
	Color bClr = new Color(0f, 0.08f, 0.14f, 0.45f);

	void Start() {
		transform.Find("Gear").localScale = new Vector3(0,0,1);
		transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(0,0,0,0);
		transform.Find("Text").GetComponent<TextMeshPro>().color = new Color(1,1,1,0);
		transform.Find("Glow").SR().SetAlpha(0);

		// Lets the cover persist across scene loads.
		DontDestroyOnLoad(gameObject);
	}

	public void Init(string text) {
		transform.Find("Text").GetComponent<TextMeshPro>().text = text;
	}

	bool alive = true;
	void FixedUpdate () {
		timer++;
		transform.Find("Gear").localRotation = GO.Rotation(timer * -1);


		if(alive) {
			// Fades in over transitionTime ticks. At tick 10 of 20, the back alpha is 0.45 × 0.5 =
			// 0.225.
			if(timer <= transitionTime) {
				transform.Find("Gear").localScale = KMath.EaseOut(new Vector3(0,0,1), new Vector3(1,1,1), timer*1f/transitionTime);
				transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(bClr.r, bClr.g, bClr.b, bClr.a*timer*1f/transitionTime);
				transform.Find("Text").GetComponent<TextMeshPro>().color = new Color(1,1,1,timer*1f/transitionTime);
				transform.Find("Glow").SR().SetAlpha(0.1f*timer*1f/transitionTime);
			} else {
				// The fade-out can only begin after the fade-in completes, even if the cover was
				// hidden sooner.
				if(cover == null)
					alive = false;
			}
		} else {
			deadTimer++;
			if(deadTimer <= transitionTime) {
				transform.Find("Gear").localScale = KMath.EaseIn(new Vector3(1,1,1), new Vector3(0,0,1), deadTimer*1f/transitionTime);
				transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(bClr.r, bClr.g, bClr.b, bClr.a*(1-deadTimer*1f/transitionTime));
				transform.Find("Text").GetComponent<TextMeshPro>().color = new Color(1,1,1,1-deadTimer*1f/transitionTime);
				transform.Find("Glow").SR().SetAlpha(0.1f*(1-deadTimer*1f/transitionTime));
			} else {
				// Destroyed once the fade-out has run transitionTime ticks.
				Destroy(gameObject);
			}
		}

		SetBlur();
	}

	void SetBlur() {
	}
}
