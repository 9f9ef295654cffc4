/*
 * Scene controller for a match. It holds the prefabs other code spawns through
 * Scene_Game.instance, sets the map colour and HUD on start, and runs the per-tick game systems in
 * a fixed order once the game is initialised. Each frame it handles Escape and dragging a range AI
 * marker. After every frame it refits all cameras to the main camera's aspect and shake offset.
 */
using UnityEngine;

public class Scene_Game : kMonoBehaviour
{
	public GameObject tankPrefab;

	public GameObject projPrefab;

	public GameObject explPrefab;

	public GameObject gridBoxPrefab;

	public GameObject floaterPrefab;

	public GameObject chatChunkPrefab;

	public GameObject chatBubblePrefab;

	public GameObject cratePrefab;

	public GameObject cratePop;

	public GameObject wepDropPop;

	public GameObject wepDropFlyerPrefab;

	public GameObject fireDust;

	public GameObject tankExpl;

	public GameObject crateLootFlyerPrefab;

	public GameObject xpFlyerPrefab;

	public GameObject tankTooltipPrefab;

	public GameObject regenPlusPrefab;

	public GameObject gearPrefab;

	public GameObject prop_buffPrefab;

	public GameObject buffPop;

	public GameObject prop_bumperPrefab;

	public GameObject prop_cbumperPrefab;

	public GameObject prop_portalPrefab;

	public GameObject prop_targetPrefab;

	public GameObject prop_gearHeliPrefab;

	public GameObject prop_teleHeliPrefab;

	public GameObject targetPop;

	public GameObject gearHeliPop;

	public GameObject teleHeliPop;

	public GameObject prop_weaponDropPrefab;

	public GameObject jetpackOverlayPrefab;

	public GameObject jetpackEffectPrefab;

	public GameObject empOverlayPrefab;

	public GameObject empBlastPrefab;

	public GameObject supplyDropPrefab;

	public GameObject tracerDotPrefab;

	public GameObject teleportEffectPrefab;

	public GameObject CHARGE_FlyerPrefab;

	/// <summary>
	/// Shared drag state: while draggingAI is set, Update moves the marker with the mouse and
	/// reports the drop with draggingAIID.
	/// </summary>
	public static int draggingAIID;

	public static GameObject draggingAIInd;

	public static bool draggingAI;

	public static Scene_Game instance;

	/// <summary>
	/// Counts physics ticks since scene start, only while the game is initialised.
	/// </summary>
	public static int sceneTimer;

	public static Camera UICam;

	private Camera BACK_CAMERA;

	private Camera COLLIDER_CAMERA;

	private Camera UI_CAMERA;

	private Camera GLOW_CAMERA;

	private Transform GlowRT;

	private Transform RainStorm;

	private void Awake()
	{
		// instance is set in Awake so it exists before other Start code runs, and the cameras are
		// fitted before the first frame.
		Scene_Game.instance = this;
		this.FixCameras();
	}

	private void Start()
	{
		Scene_Game.sceneTimer = 0;
		Scene_Game.UICam = GameObject.Find("UI Camera").GetComponent<Camera>();
		// Without an initial connection the scene returns to Init.
		if (PIO.initConn == null)
		{
			Application.LoadLevel("Init");
			return;
		}
		LoadingCover.Hide("tourneymatchstart");
		Audio.UpdateMusicState(2);
		Audio.StopVicSong();
		ReleaseNotes.ReadNews();
		Tutorial.Init();
		// A mission's colour overrides the theme, a mission without one resets the map colour, and
		// the theme colour is used only outside missions.
		if (Game.options.mission != null)
		{
			if (Game.options.mission.color != null)
			{
				Map.SetColor(new Color(Game.options.mission.color.r, Game.options.mission.color.g, Game.options.mission.color.b));
			}
			else
			{
				Map.ResetColor();
			}
		}
		else
		{
			Map.SetColor(Content.C_THM.GetTheme(Game.round.actingTheme));
		}
		TopHUD.instance.transform.Find("TopLeft").Find("MissionTitle").TMP().text = ((Game.options.mission != null) ? Game.options.mission.title : string.Empty);
		Scene_Game.draggingAIInd = GameObject.Find("DragAIInd");
	}

	private void FixedUpdate()
	{
		if (Game.initted)
		{
			Scene_Game.sceneTimer++;
			Map.OnFrm();
			// Round state updates before Movement reads it through canMove, and Movement checks
			// Simulator.running before Simulator.FixedUpdate runs in the same tick.
			Game.round.FixedUpdate();
			Movement.FixedUpdate();
			Simulator.FixedUpdate();
			Tracers.OnFrm();
			ProjGlows.OnFrm();
			ChatBubbles.FixedUpdate();
		}
	}

	private Vector2 GetMouseMapPos()
	{
		Vector3 mouseWorldPos = UnityEngine.Camera.main.ScreenToWorldPoint(Input.mousePosition);
		// Only the mouse x is used; y snaps to the terrain height there, so the marker sits on the
		// ground.
		return new Vector2(Map.worldToMapX(mouseWorldPos.x), Map.mapY(Map.worldToMapX(mouseWorldPos.x)));
	}

	private void Update()
	{
		if (!Game.initted)
		{
			return;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			ItemSelector.instance.Hide();
			WeaponSelector.instance.hideGrid();
			GameChatBox.instance.HideChat();
		}
		if (Scene_Game.draggingAI)
		{
			Scene_Game.draggingAIInd.SR().enabled = true;
			Scene_Game.draggingAIInd.transform.SetGlobalX(Map.toWorldX(this.GetMouseMapPos().x));
			Scene_Game.draggingAIInd.transform.SetGlobalY(Map.toWorldY(this.GetMouseMapPos().y));
			// Releasing the left button ends the drag and sends the integer map x with the AI id.
			if (!Input.GetMouseButton(0))
			{
				Scene_Game.draggingAI = false;
				PIO.gameConn.Send("ChangeRangeAIPos", new object[]
				{
					(int)this.GetMouseMapPos().x,
					Scene_Game.draggingAIID
				});
				return;
			}
		}
		else
		{
			Scene_Game.draggingAIInd.SR().enabled = false;
		}
	}

	private void LateUpdate()
	{
		this.FixCameras();
	}

	/// <summary>
	/// Cameras are looked up once and refitted every LateUpdate, so they follow aspect changes and
	/// shake.
	/// </summary>
	private void FixCameras()
	{
		if (this.BACK_CAMERA == null)
		{
			this.BACK_CAMERA = GameObject.Find("Back Camera").Comp<Camera>();
			this.COLLIDER_CAMERA = GameObject.Find("Collider Camera").Comp<Camera>();
			this.UI_CAMERA = GameObject.Find("UI Camera").Comp<Camera>();
			this.GLOW_CAMERA = GameObject.Find("Glow Camera").Comp<Camera>();
			this.GlowRT = GameObject.Find("GlowRT").transform;
			this.RainStorm = GameObject.Find("RainStorm").transform;
		}
		// The main, back and UI cameras show a view 10 units wide with its bottom edge at y = -5.
		// For example, aspect 2 gives size 2.5 with the camera at y = -2.5.
		this.BACK_CAMERA.orthographicSize = 5f / UnityEngine.Camera.main.aspect;
		this.BACK_CAMERA.transform.position = new Vector3(0f, -5f + this.BACK_CAMERA.orthographicSize, -100f) + UnityEngine.Camera.main.transform.Comp<Shaker>().getOffset();
		UnityEngine.Camera.main.orthographicSize = 5f / UnityEngine.Camera.main.aspect;
		UnityEngine.Camera.main.transform.position = new Vector3(0f, -5f + UnityEngine.Camera.main.orthographicSize, -100f) + UnityEngine.Camera.main.transform.Comp<Shaker>().getOffset();
		// The collider camera works at ten times the scale, so its shake offset is also multiplied
		// by 10.
		this.COLLIDER_CAMERA.orthographicSize = 50f / UnityEngine.Camera.main.aspect;
		this.COLLIDER_CAMERA.transform.position = new Vector3(0f, -50f + this.COLLIDER_CAMERA.orthographicSize, -100f) + UnityEngine.Camera.main.transform.Comp<Shaker>().getOffset() * 10f;
		this.UI_CAMERA.orthographicSize = 5f / UnityEngine.Camera.main.aspect;
		// The UI camera takes no shake offset.
		this.UI_CAMERA.transform.position = new Vector3(0f, -5f + this.UI_CAMERA.orthographicSize, -100f);
		// The glow camera keeps size 5 but sits at the same height as the main camera.
		this.GLOW_CAMERA.orthographicSize = 5f;
		this.GLOW_CAMERA.transform.position = new Vector3(0f, -5f + 5f / UnityEngine.Camera.main.aspect, -100f);
		this.GlowRT.SetXY(UnityEngine.Camera.main.transform.position.x, UnityEngine.Camera.main.transform.position.y);
		// GlowRT scales to the main view's width over 10, which is 1 for the 10-unit view.
		this.GlowRT.SetScale(2f * UnityEngine.Camera.main.orthographicSize * UnityEngine.Camera.main.aspect / 10f, 1f, 2f * UnityEngine.Camera.main.orthographicSize * UnityEngine.Camera.main.aspect / 10f);
		this.BACK_CAMERA.transform.rotation = UnityEngine.Camera.main.transform.rotation;
		this.COLLIDER_CAMERA.transform.rotation = UnityEngine.Camera.main.transform.rotation;
		if (Background.instance != null)
		{
			Background.instance.UpdateParrelaxPos();
		}
		// The rain moves by half the shake offset.
		this.RainStorm.SetXY(UnityEngine.Camera.main.transform.Comp<Shaker>().getOffset().x * 0.5f, UnityEngine.Camera.main.transform.Comp<Shaker>().getOffset().y * 0.5f);
	}
}
