/*
 * Draws an aiming line from the player's tank and turns mouse drags, arrow keys, D-pad and
 * right-stick input into an angle in degrees and a power from 0 to 100, until the shot is fired.
 * Update handles visibility, mouse dragging and firing. FixedUpdate repeats held keys, reads the
 * stick, wraps and clamps both values, redraws the line, throttles sending the angle over the game
 * connection and sets the status text. SetLastShot stores each shot in the player's AimerSettings,
 * where it is drawn as a second line; LoadSettings restores it.
 */
using UnityEngine;

public class Aimer : kMonoBehaviour {
	
	public static Aimer instance = null;
	/// <summary>
	/// Static, so "TPT" goes over initConn only once per run, on the first use of the power or
	/// angle properties; code that writes POWER or ANGLE directly never sends it.
	/// </summary>
	public static bool sentTPT;
	
	public int ANGLE;
	public int POWER = 100;
	public int lastPower;
	public int lastAngle;
	
	public bool SetDefaultYet;
	
	public float SCALE;
	public Transform line;
	float scaleMult;
	bool visibleLast;
	
	int c_angtick;
	int c_angmaxtick;
	int c_angsticktime;
	int c_powtick;
	int c_powmaxtick;
	int c_powsticktime;
	
	public int power {
		get {
			TPT();
			return POWER;
		} set {
			TPT();
			POWER = value;
		}
	}
	public int angle {
		get {
			TPT();
			return ANGLE;
		} set {
			TPT();
			ANGLE = value;
		}
	}
	
	public void TPT(){
		if(!sentTPT){
			PIO.initConn.Send("TPT");
			sentTPT = true;
		}
	}
	/// <summary>
	/// The copy in the player's aimerSettings is what LoadSettings later restores.
	/// </summary>
	public void SetLastShot(){
		lastPower = POWER;
		lastAngle = ANGLE;
		Game.round.me.aimerSettings.Set(POWER,ANGLE);
	}
	public void SetDefault(){
		// The integer Random.Range excludes its upper bound, so power is 50–89 and angle is 10–34.
		// Positive angles point right, so a tank right of world x 0 starts aiming left; the
		// negative value is wrapped to 326–350 in FixedUpdate.
		POWER = 50 + Random.Range(0,40);
		ANGLE = 10 + Random.Range(0,25);
		if(Game.round.me.mc.transform.position.x > 0){
			ANGLE *= -1;
		}
		SetDefaultYet = true;
	}
	public void LoadSettings(AimerSettings settings){
		// A settings object that was never Set clears the last-shot line and makes Update pick a
		// fresh random default. A filled one leaves SetDefaultYet unchanged.
		if(settings.setDefaultYet){
			POWER = lastPower = settings.power;
			ANGLE = lastAngle = settings.angle;
		}else{
			SetDefaultYet = false;
			lastPower = 0;
			lastAngle = 0;
		}
	}
	
	void Awake(){
		instance = this;
	}
	
	// Use this for initialization
	void Start () {
		SCALE = 0.6f;
		line = transform.FindChild("Line");
	}
	
	
	// Update is called once per frame
	void Update () {
		
		if(Game.round != null && Game.round.me != null){
			
			
			if(!SetDefaultYet)
				SetDefault();
			
			if(Firing.ShowAimer() && !ItemUseOverlay.Showing() && Game.round != null && Game.round.me != null && Game.round.me.mc != null && !Game.round.me.mc.Comp<TankMC>().jetpacking &&
			Tutorial.CanSeeAimer()){
				// Restarting at 0 each time the aimer reappears makes it grow in again.
				if(!visibleLast){
					scaleMult = 0;
				}
				visibleLast = true;
				transform.position = new Vector3(Map.toWorldX(Game.round.me.x),Map.toWorldY(Game.round.me.y),10);
				// Closes 10% of the remaining gap to full size each frame: 0, 0.1, 0.19, 0.271…
				scaleMult = (scaleMult*9+1) / 10;
				transform.localScale = new Vector3(scaleMult*SCALE,scaleMult*SCALE,1);
			}else{
				// Hidden by moving it far off screen rather than disabling it; any drag in
				// progress is cancelled.
				transform.position = new Vector3(-1000,-1000,0);
				visibleLast = false;
				dragging = false;
			}
			
			if(!Firing.firedYet){
				
				
				if(Input.GetMouseButton(0) && dragging){
					
					// Power is the drag distance divided by the aimer's current scale, capped at
					// 1. Fully grown (scale 0.6), a 1.2-unit drag gives 1.2*.34/.6 = 0.68, so
					// POWER is 68. Straight up gives angle 0, right gives 90, down gives 180 and
					// left gives -90; FixedUpdate wraps the negative results.
					Vector2 relMouse = Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position;
					float pow = relMouse.magnitude * .34f / transform.localScale.x;
					pow = Mathf.Min(1,pow);
					ANGLE = Mathf.RoundToInt(Mathf.Atan2(relMouse.y,relMouse.x) * 180/Mathf.PI)*-1+90;
					POWER = Mathf.RoundToInt(pow*100);
				}
				
				if(Input.GetMouseButtonUp(0) && dragging){
					dragging = false;
					Tutorial.CompletedStep(3);
				}
				
				// The controller fires only in the TANK group, so trigger or A presses meant for
				// the weapon grid or item list do not shoot.
				bool buttonPressed = ControllerMap_Game.group == ControllerMap_Game.Group.TANK && (GamePad.GetTrigger(GamePad.Trigger.RightTrigger) > 0.5f || GamePad.GetButtonDown(GamePad.Button.A));
				if(Input.GetKey(KeyCode.Space) || buttonPressed){
					if(Firing.canFire() && !GameChatBox.instance.showingChat){
						dragging = false;
						Firing.Fire();
					}
				}
				
			}
			
			if(Firing.ShowAimer() && !Firing.firedYet){
				// A fresh arrow or D-pad press steps once at once and restarts both counters.
				// FixedUpdate then repeats the step every second tick once 6 ticks have passed.
				// Releasing everything resets the counters.
				if(Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.RightArrow) ||
				GamePad.GetAxisPast(GamePad.Axis.Dpad,0.5f)){
					timeSinceKey = 0;
					timer = 0;
					ProcessInput();
				}else if(!Input.GetKey(KeyCode.UpArrow) && !Input.GetKey(KeyCode.DownArrow) && !Input.GetKey(KeyCode.LeftArrow) && !Input.GetKey(KeyCode.RightArrow)){
					if(GamePad.GetAxis(GamePad.Axis.Dpad).magnitude < 0.5f){
						timeSinceKey = 0;
						timer = 0;
					}
				}
			}
			
			UpdateLine();
		}
		
	}
	
	
	bool dragging;
	void OnMouseDown(){
		// Only clicks above map y 0 start a drag, but any click hides the chat.
		if(Camera.main.ScreenToWorldPoint(Input.mousePosition).y > Map.toWorldY(0)){	// only inside the battlefield
			dragging = true;
		}
		GameChatBox.instance.HideChat();
	}
	
	/// <summary>
	/// Up and down are exclusive, as are left and right. Power is clamped to 0–100 here; the angle
	/// is left unwrapped for FixedUpdate. The tick sound falls linearly from full volume at
	/// timeSinceKey 0 to 0.1 at 10; at 6 it is 0.1+0.9*0.4 = 0.46.
	/// </summary>
	public void ProcessInput(){
		if(!GameChatBox.instance.showingChat){
			
			bool changed = false;
			if(Input.GetKey(KeyCode.UpArrow) || GamePad.GetAxis(GamePad.Axis.Dpad,false).y > 0.5f){
				POWER = Mathf.Min(POWER+1,100);
				changed = true;
			}else if(Input.GetKey(KeyCode.DownArrow) || GamePad.GetAxis(GamePad.Axis.Dpad,false).y < -0.5f){
				POWER = Mathf.Max(POWER-1,0);
				changed = true;
			}
			
			if(Input.GetKey(KeyCode.LeftArrow) || GamePad.GetAxis(GamePad.Axis.Dpad,false).x < -0.5f){
				ANGLE --;
				changed = true;
			}else if(Input.GetKey(KeyCode.RightArrow) || GamePad.GetAxis(GamePad.Axis.Dpad,false).x > 0.5f){
				ANGLE ++;
				changed = true;
			}
			
			if(changed){
				Audio.Play(Game.audio.tick,Vector3.zero,timeSinceKey < 10? 0.1f + 0.9f*(1-timeSinceKey/10f) : 0.1f);
			}
			
		}
	}
	
	void ProcessControllerInput(){
		
		// ANGLE
		if(ControllerMap_Game.group == ControllerMap_Game.Group.TANK){
			// Angle and power keep separate counters, so each stick axis repeats on its own
			// timing.
			ANGLE += getControllerAmt(GamePad.GetAxis(GamePad.Axis.RightStick).x,ref c_angtick,ref c_angmaxtick,ref c_angsticktime,true);
			POWER += getControllerAmt(GamePad.GetAxis(GamePad.Axis.RightStick).y,ref c_powtick,ref c_powmaxtick,ref c_powsticktime,false);
		}
		
	}
	
	/// <summary>
	/// Returns the step for one fixed tick. While the axis is deflected past 0.1, the first tick
	/// always steps. After that it waits `delay` ticks, plus 3 more until maxtick reaches 6. The
	/// step is 1, then 2 on even maxtick above 15, and always 2 above 25. Releasing the stick
	/// resets all three counters and returns 0.
	/// </summary>
	int getControllerAmt(float axis, ref int tick, ref int maxtick, ref int sticktime, bool ang){
		
		float axisAbs = Mathf.Abs(axis);
		bool axisActive = axisAbs > 0.1f;
		AimerControllerVisuals.instance.AxisIsActive(ang,axisActive,axis);
		
		if(axisActive){
			tick ++;
			sticktime ++;
			
			int delay = Mathf.RoundToInt(KMath.Linear(10,-1,axisAbs));		//delay between each tick
			
			if(delay <= 1){
				// Counts consecutive ticks at the fastest delay and drives the acceleration below.
				// For example, with delay 1 the wait is 4 ticks until maxtick hits 6, then every
				// tick.
				maxtick ++;
			}else{
				maxtick = 0;
			}
			if(tick >= delay + (maxtick < 6?3:0) || sticktime == 1){
				
				Audio.Play(Game.audio.tick,Vector3.zero,KMath.Linear(0.1f,1,delay/5f));
				tick = 0;
				
				if(axis < -0.1f){
					AimerControllerVisuals.instance.Ticked(ang,false);
					return -1 * (maxtick > 25? 2 : maxtick > 15 && maxtick % 2 == 0? 2 : 1);
				}
				if(axis > 0.1f){
					AimerControllerVisuals.instance.Ticked(ang,true);
					return (maxtick > 25? 2 : maxtick > 15 && maxtick % 2 == 0? 2 : 1);
				}
			}
		}else{
			tick = 0;
			maxtick = 0;
			sticktime = 0;
		}
		return 0;
	}
	
	
	/// <summary>
	/// Starts high so that, before any key press, no press counts as recent.
	/// </summary>
	int timeSinceKey = 1000;
	int timer;
	int shineTimer;
	void FixedUpdate(){
		
		timer ++;
		timeSinceKey ++;
		
		if(PIO.gameConn != null && Game.round != null && Game.round.me != null){
			
			if(Firing.ShowAimer()){
				
				if(!Firing.firedYet){
					
					if(timer % 2 == 0){
						if(timeSinceKey >= 6){
							ProcessInput();
						}
					}
					
					ProcessControllerInput();
					
					// One correction is enough for values from -360 to 719. A drag of -90 becomes
					// 270.
					if(ANGLE < 0) ANGLE += 360;
					if(ANGLE >= 360) ANGLE -= 360;
					
					// Stick steps can push power outside 0–100, so it is clamped again after them.
					POWER = Mathf.Max(0,Mathf.Min(100,POWER));
				}
				
				UpdateLine();
				
				lastAngleSentTimer ++;
				// Sends only a changed angle, and at most once every 51 fixed ticks.
				if(ANGLE != lastAngleSent && lastAngleSentTimer > 50){
					PIO.gameConn.Send("TurAng",ANGLE);
					lastAngleSent = ANGLE;
					lastAngleSentTimer = 0;
				}
				
			}
			
			UpdateLastLine();
			
			// During pre-game movement the line shows only on this player's turn.
			line.gameObject.SetActive(!Game.round.PREGAME_MOVE || Game.round.me.myTurn());
			
			// Status priority: locked in after firing, then the pre-game countdown, then the
			// move-only countdown, then shoot-only, else no text.
			if(Firing.firedYet && !Simulator.running && Game.options.shot > 1){
				transform.Find("MoveOnlyText").TMP().text = "LOCKED IN";
				transform.Find("MoveOnlyText").TMP().color = new Color(.8f,1,1,.35f);
				line.SR().color = new Color(.8f,.9f,1,1);
			}else if(Game.round.PREGAME_MOVE){
				transform.Find("MoveOnlyText").TMP().text = "PRE-GAME MOVEMENT\n<#FFFFFF>"+Mathf.Max(0,Game.round.PREGAME_MOVE_TIME);
				transform.Find("MoveOnlyText").TMP().color = new Color(1,.8f,.8f,.35f);
				line.SR().color = new Color(1,.8f,.8f,1);
			}else if(Game.round.canMove && !Game.round.canShoot){
				transform.Find("MoveOnlyText").TMP().text = "MOVE ONLY\n<#FFFFFF>"+Mathf.Max(0,Game.round.moveOnlyTimer);
				transform.Find("MoveOnlyText").TMP().color = new Color(1,.8f,.8f,.35f);
				line.SR().color = new Color(1,.8f,.8f,1);
			}else if(!Game.round.canMove && Game.round.canShoot){
				transform.Find("MoveOnlyText").TMP().text = "SHOOT ONLY";
				transform.Find("MoveOnlyText").TMP().color = new Color(.8f,1,1,.35f);
				line.SR().color = new Color(1,1,1,1);
			}else{
				transform.Find("MoveOnlyText").TMP().text = "";
				line.SR().color = new Color(1,1,1,1);
			}
			
			
			
			// SHINE
			shineTimer ++;
			// Every 60 ticks the shine grows with a cubic ease over the first 40 while its alpha
			// drops from 0.5 to 0. It is hidden for the remaining 20.
			int shineCooldown = 60;
			float shineTime = 40;
			float scale = KMath.EaseOut_Cube(0,1,shineTimer%shineCooldown/shineTime);
			float alpha = KMath.Linear(0,1,shineTimer%shineCooldown/shineTime);
			if(shineTimer%shineCooldown > shineTime){
				scale = 0;
				alpha = 0;
			}
			line.Find("LineShine").SetScale(scale);
			line.Find("LineShine").SR().SetAlpha(.5f-.5f*alpha);
		}
		
	}
	
	
	/// <summary>
	/// Converts ANGLE, measured clockwise from up, into degrees above the horizontal plus a facing.
	/// ANGLE 30 gives 60, facing right. ANGLE 300 gives -210, then 150, then 30 facing left. ANGLE
	/// 120 gives -30 facing right, that is, below the horizontal.
	/// </summary>
	public int getDispAngle(ref bool lookingRight){
		int a = ANGLE;
		a *= -1;
		a += 90;
		for(;a < 0;){ a += 360; }
		lookingRight = true;
		if(a <= 90){
			// do nothing
		}else if(a <= 270){
			a = 180-a;
			lookingRight = false;
		}else if(a <= 360){
			a = -360+a;
		}
		return a;
	}
	
	void UpdateLine(){
		
		// Line length follows POWER/100; the z rotation is negated because ANGLE turns clockwise.
		line.transform.localScale = new Vector3(POWER/100f,POWER/100f,0);
		Quaternion q = line.rotation;
		q.eulerAngles = new Vector3(0,0,ANGLE*-1);
		line.rotation = q;
		transform.Find("Glow").rotation = q;
		
		bool lookingRight = false;
		transform.Find("PAText").TMP().text = POWER+", "+getDispAngle(ref lookingRight);
		transform.Find("PAText").Comp<MeshRenderer>().enabled = Game.options.mission == null || Game.options.mission.weps == null;
		
		// Near the map's bottom the label moves beside the aimer, on the side away from where it
		// points. Near the left or right map edge it shifts inward.
		if(Map.worldToMapY(transform.position.y) < 30){
			transform.Find("PAText").localPosition = new Vector3(lookingRight? -0.6f : 0.6f,0,0);
		}else if(Map.worldToMapX(transform.position.x) < 20){
			transform.Find("PAText").localPosition = new Vector3(0.3f,-0.4f,0);
		}else if(Map.worldToMapX(transform.position.x) > 980){
			transform.Find("PAText").localPosition = new Vector3(-0.3f,-0.4f,0);
		}else{
			transform.Find("PAText").localPosition = new Vector3(0,-0.4f,0);
		}
	}
	void UpdateLastLine(){
		transform.Find("LastLine").transform.localScale = new Vector3(lastPower/100f,lastPower/100f,0);
		transform.Find("LastLine").rotation = GO.Rotation(lastAngle*-1);
	}
	
	int lastAngleSent;
	int lastAngleSentTimer;
	
	/// <summary>
	/// Runs on each Round.InitTurn while enabled. With the "emp" mod it clears the last-shot line
	/// and randomises power to 0–100 and angle to 0–359.
	/// </summary>
	public void TurnInitted(){
		if(Game.round.me.hasMod("emp")){
			lastPower = 0;
			lastAngle = 0;
			POWER = Mathf.RoundToInt(Random.Range(0,101));
			ANGLE = Mathf.RoundToInt(Random.Range(0,360));
		}
	}
	
	public void OnEnable(){
		Round.InitTurn += TurnInitted;
	}
	
	public void OnDisable(){
		Round.InitTurn -= TurnInitted;
	}
	
}
