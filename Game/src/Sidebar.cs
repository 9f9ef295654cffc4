/*
 * Keeps one account panel alive across scene loads, showing name, avatar, gear count, XP, level
 * and a tank preview. In scenes listed in hide, or before the init connection exists, it is parked
 * off-screen. Update re-places and refreshes it when the camera aspect changes, when it comes back
 * from off-screen, or every tenth frame. FixedUpdate pulses the glow and upgrade markers while
 * upgrade points remain. While the component is enabled, GearStash.Refreshed keeps the gear text
 * current. Init fills the name, avatar and gear count from Me.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class Sidebar : kMonoBehaviour {

	/// <summary>
	/// Scene names in which ShouldShow returns false.
	/// </summary>
	public static List<string> hide = new List<string> () {
		"Game",
		"Results",
		"Connect"
	};
	public static GameObject instance;

	/// <summary>
	/// Depth the panel takes whenever Update shows it.
	/// </summary>
	static float Z = -2;

	private float lastCamAspect;

	int timer;

	void Start () {
		instance = gameObject;
		// The panel is kept through scene loads, and instance points at its object.
		DontDestroyOnLoad (this);
	}

	public void Init () {
		transform.Find ("Account").Find ("Username").TMP ().text = Me.getName();

		if (Me.avatarTex != null) {
			transform.Find("Account").Find("Avatar").GetComponent<SpriteRenderer>().sprite = Sprite.Create (Me.avatarTex, new Rect(0,0,Me.avatarTex.width,Me.avatarTex.height), new Vector2(0,0));
			// A 64 px avatar gets a scale of 26/64 ≈ 0.41. With Sprite.Create's default of 100
			// pixels per unit, that makes it 0.26 units wide whatever its pixel size.
			transform.Find("Account").Find("Avatar").transform.localScale = new Vector3(26f / (float)Me.avatarTex.width, 26f / (float)Me.avatarTex.height, 1);
		}

		UpdateCoinsText ();

	}

	public void UpdateCoinsText () {
		// Does nothing until the game is initialised and the stash exists, so an early Init call
		// or Refreshed event leaves the text as it was.
		if (Game.initted && Me.gearStash != null) {
			transform.Find ("Account").Find ("GearText").TMP ().text = Me.gearStash.gears + "";
		}
	}

	public static bool ShouldShow () {
		return !hide.Contains (Application.loadedLevelName);
	}

	void Update () {
		timer++;

		if (PIO.initConn != null && ShouldShow ())
		{
			
			if (Camera.main != null) {

					// The y < -100 test catches a panel parked at -1000 by the else branch.
					// Without it, the first visible frame could wait up to ten frames to be
					// placed.
					if (Camera.main.aspect != lastCamAspect ||
						transform.position.y < -100 ||
						timer % 10 == 0
					)
					{
						lastCamAspect = Camera.main.aspect;

						transform.position = new Vector3(0, 5, Z);
						transform.Find("Account").Find("XP").TMP().text = Me.xp.AddCommas();
						transform.Find("Account").Find("Level").TMP().text = Me.getXPLevel() + "";

						// Levels 81 and up get a white-to-pale-yellow gradient. No gradient is set
						// for lower levels.
						if (Me.getXPLevel() >= 81) {
							transform.Find ("Account").Find ("Level").TMP ().colorGradient = new VertexGradient (
								new Color (1f, 1f, 1f),
								new Color (1f, 1f, 1f),
								new Color (1f, 1f, 0.5f),
								new Color (1f, 1f, 0.5f)
							);
						}

						transform.Find ("Account").Find ("XPBar").Comp<SidebarAccount> ().RefreshBar ();

						if (Application.loadedLevelName == "Lobby" || Application.loadedLevelName == "RoomC") {
							// The view's half-width is orthographicSize × aspect. For example, a
							// size of 5 at 16:9 gives -8.89 + 2.8 ≈ -6.09, hugging the left edge.
							transform.Find ("Account").SetXY (-1 * Camera.main.orthographicSize * Camera.main.aspect + 2.8f, -1.3f);
						}
						else if (Application.loadedLevelName == "Room") {
							transform.Find ("Account").SetXY (-4f, -0.9f);
						}
						else if (Application.loadedLevelName == "Tournament") {
							// Mirrors the Lobby placement against the right edge.
							transform.Find ("Account").SetXY (Camera.main.orthographicSize * Camera.main.aspect - 2.8f, -1.3f);
						}

						transform.Find ("Account").Find ("Username").TMP ().text = Me.getName ();
						transform.Find ("Account").Find ("Tank").Comp<DynamicTank> ().Draw (Settings.partCode, Color.green);
						transform.Find("Account").Find("Tank").Comp<DynamicTank>().shadow.SR().enabled = false;
					}

			}

		} else {
			// The panel is moved away rather than disabled, so Update keeps running and the
			// Refreshed subscription stays in place.
			transform.position = new Vector3 (-1000, -1000, -5);
		}

	}

	void FixedUpdate () {

		if (Game.initted && Me.tankUpgrades != null) {
			if (Me.tankUpgrades.numPoints () > 0) {
				// Solid alpha swings from 0 to 0.5 and Glow from 0 to 0.7, with a period of about
				// 126 counts of timer. timer advances per Update frame, not per physics step.
				transform.Find ("Account").Find ("Solid").SR ().SetAlpha(0.25f + 0.25f * Mathf.Cos ((float)timer / 20f));
				transform.Find ("Account").Find ("Solid").gameObject.SetActive (true);
				transform.Find ("Account").Find ("Upgrades").gameObject.SetActive (true);
				transform.Find ("Account").Find ("Glow").SR().SetAlpha(0.35f + 0.35f * Mathf.Cos ((float)timer / 20f));
				transform.Find ("Account").Find ("Glow").gameObject.SetActive (true);
			} else {
				transform.Find ("Account").Find ("Solid").gameObject.SetActive (false);
				transform.Find ("Account").Find ("Upgrades").gameObject.SetActive (false);
				transform.Find ("Account").Find ("Glow").gameObject.SetActive (false);
			}
		}

	}

	void OnEnable () {
		GearStash.Refreshed += UpdateCoinsText;
	}

	void OnDisable () {
		GearStash.Refreshed -= UpdateCoinsText;
	}
}
