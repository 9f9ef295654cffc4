/*
 * Drives one lobby row for a player. init fills the row's labels, buttons, team selector, tank
 * preview and avatar from the Player, and wires the mute and report handlers. OneSec is hooked to
 * Timers.OneSec while the row is enabled and also runs at the end of init; it counts the
 * host-not-ready kick countdown. FixedUpdate animates the row's icons. getColor picks the tank
 * color relative to the local player.
 */
using UnityEngine;
using TMPro;

public class PlayerSlot : kMonoBehaviour {
	
	public Player p;
	
	public bool MUTED;
	public bool REPORTED;

	bool CALLBACK_SET;
		
	int timer;
	
	public int kickTimer;
	
	
	
	void Start () {
		transform.Find("TankBox").Comp<MouseDetector>().mouseDown = () => {
			if (p.isMe())
				Hub.Show(3);
		};
	}
	
	public void init (Player p) {
		this.p = p;
		
		MUTED = MuteList.isMuted(p.cuid);
		REPORTED = ReportList.isReported(p.cuid);
		
		transform.Find("Name").GetComponent<TextMesh>().text = p.getSteamName();
		if (!p.isHost() && !Game.me.isHost())
			transform.Find("Name").transform.SetY(-0.35f);
		transform.Find("Clan").Find("Tag").TMP().text = p.clanTag;
		transform.Find("Clan").SR().enabled = (p.clanTag != string.Empty);
		
		transform.Find("Host").GetComponent<TextMesh>().text = p.isHost() ? "Host" : string.Empty;
		transform.Find("KickBtn").Comp<PlayerSlotKickBtn>().Init (Game.me.isHost() && !p.isMe(), p);
		
		transform.Find("Level").TMP().text = Content.getXPLevel(p.xp)+string.Empty;
		// The level sits lower when a clan tag is present, matching the clan badge enabled above.
		transform.Find("Level").SetY(p.clanTag!=string.Empty ? -0.45f : -0.35f);
		
		if (Content.getXPLevel(p.xp) >= 81)
			transform.Find("Level").TMP().colorGradient = new VertexGradient(new Color(1,1,1), new Color(1,1,1), new Color(1,1,0.5f), new Color(1,1,0.5f));
		
		transform.Find("ReadyBtn").GetComponent<ReadyBtn>().init(p);
		transform.Find("YouHL").GetComponent<SpriteRenderer>().GetComponent<Renderer>().enabled = p.isMe();
		
		transform.Find("BoxesEnd").Find("MuteBtn").gameObject.SetActive(!p.isMe());
		transform.Find("BoxesEnd").Find("MuteBtn").Find("Symbol").SR().SetAlpha(MUTED ? 1 : 0);
		transform.Find("BoxesEnd").Find("MuteBtn").Comp<MouseDetector>().mouseDown = () => {
			// The flag is reread from MuteList after the toggle rather than flipped locally, so it
			// matches the list.
			MuteList.toggleUser(p.cuid);
			MUTED = MuteList.isMuted(p.cuid);
			transform.Find("BoxesEnd").Find("MuteBtn").Find("Symbol").SR().SetAlpha(MUTED ? 1 : 0);
		};
		transform.Find("BoxesEnd").Find("ReportBtn").gameObject.SetActive(!p.isMe());
		transform.Find("BoxesEnd").Find("ReportBtn").Find("Symbol").SR().SetAlpha(REPORTED ? 1 : 0);
		transform.Find("BoxesEnd").Find("ReportBtn").Comp<MouseDetector>().mouseDown = () => {
			if (!ReportList.isReported(p.cuid)) {
				// A new report needs lastReport to be more than two hours back. A report made 90
				// minutes ago is later than now minus two hours, so only the message is shown.
				if (ReportList.lastReport < System.DateTime.Now.AddHours(-2)) {
					PopupDialog.Show ("Report user '"+p.username+"'?", "No",()=>{}, "Report",()=>{
						ReportList.SendReport(p.cuid);
						REPORTED = ReportList.isReported(p.cuid);
						transform.Find("BoxesEnd").Find("ReportBtn").Find("Symbol").SR().SetAlpha(REPORTED ? 1 : 0);
					});
				} else
					GameMessage.Show("Too many reports, slow down!");
			} else
				GameMessage.Show("You have already reported this user.");
		};
		
		transform.Find("BoxesEnd").Find("Gears").Find("Text").TMP().text = p.gears+"";
		transform.Find("BoxesEnd").Find("Elo").Find("Text").TMP().text = Mathf.RoundToInt(p.elo)+"";
		// The tooltip text is built when requested, so it shows the current elo to two decimals.
		// The box itself shows the elo rounded to a whole number.
		transform.Find("BoxesEnd").Find("Elo").Comp<ToolTip>().GetText = ()=> "SKILL RATING: "+System.Math.Round(p.elo, 2) ;
		
		// The team box appears only when teams are on and the mode lets players choose. BoxesEnd
		// then shifts to 5.55 to make room; otherwise it sits at 6.2.
		if (Game.options.team && Game.options.mode.allowTeamChoice) {
			transform.Find("BoxesEnd").SetX(5.55f);
			transform.Find("TeamBox").GetComponent<SpriteRenderer>().enabled = true;
			transform.Find("TeamBox").transform.Find("Team").GetComponent<TextMesh>().GetComponent<Renderer>().enabled = true;
			transform.Find("TeamBox").transform.Find("Team").GetComponent<TextMesh>().text = p.team==0 ? "?" : p.team+string.Empty;
			if (p.isMe()) {
				transform.Find("TeamBox").transform.Find("RightArrow").GetComponent<PlayerSlotTeamBoxArrow>().Init(this, true);
				transform.Find("TeamBox").transform.Find("LeftArrow").GetComponent<PlayerSlotTeamBoxArrow>().Init(this, false);
			} else {
				transform.Find("TeamBox").transform.Find("RightArrow").GetComponent<SpriteRenderer>().enabled = false;
				transform.Find("TeamBox").transform.Find("LeftArrow").GetComponent<SpriteRenderer>().enabled = false;
			}
		} else {
			transform.Find("BoxesEnd").SetX(6.2f);
			transform.Find("TeamBox").GetComponent<SpriteRenderer>().enabled = false;
			transform.Find("TeamBox").transform.Find("Team").GetComponent<TextMesh>().GetComponent<Renderer>().enabled = false;
			transform.Find("TeamBox").transform.Find("RightArrow").GetComponent<SpriteRenderer>().enabled = false;
			transform.Find("TeamBox").transform.Find("LeftArrow").GetComponent<SpriteRenderer>().enabled = false;
		}
		
		transform.Find("TankBox").Find("Tank").Comp<DynamicTank>().Draw(p.partCode, getColor());
		if (p.inResults) {
			transform.Find("TankBox").Find("Tank").transform.localScale = new Vector3(0,0,0);
			transform.Find("TankBox").Find("Gear").SR().enabled = true;
			transform.Find("TankBox").Find("Crown").SR().enabled = false;
		} else {
			transform.Find("TankBox").Find("Tank").transform.localScale = new Vector3(1,1,1);
			transform.Find("TankBox").Find("Gear").SR().enabled = false;
			transform.Find("TankBox").Find("Crown").SR().enabled = p.wonLastRound;
		}
		transform.Find("TankBox").Find("MusicNote").SR().enabled = p.playingTheme;
		
		SteamAvatars.GetAvatar(SteamUtils.getCSteamID(p.cuid), SetTex);
		
		OneSec();
	}
	
	public void SetTex (Texture2D tex) {
		// this != null uses Unity's destroyed-object comparison, so an avatar arriving after the
		// slot is gone does nothing. Sprite.Create defaults to 100 pixels per unit, so scaling by
		// 50/size makes any avatar 0.5 units square. A 64-pixel texture, for example, gets a scale
		// of 0.78125.
		if (tex != null && this != null) {
			if (transform.Find("Avatar") != null) {
				transform.Find("Avatar").GetComponent<SpriteRenderer>().sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2 (0, 0));
				transform.Find("Avatar").transform.localScale = new Vector3(50f/tex.width, 50f/tex.height, 1);
			}
		}
	}
	
	void FixedUpdate () {
		// timer counts fixed steps. The note's scale bump runs only during the first 15 of every
		// 30 steps, and the note stays hidden after the theme stops until init runs again.
		timer++;
		
		transform.Find("TankBox").Find("Gear").transform.rotation = GO.Rotation(timer*-1);
		transform.Find("TankBox").Find("MusicNote").transform.rotation = GO.Rotation(5*Mathf.Sin(timer/10f));
		if (timer%30 < 15)
			transform.Find("TankBox").Find("MusicNote").SetScale(KMath.Bump(1f,0.25f,(timer%30)/15f));
		if (!Audio.isPlayingTheme())
			transform.Find("TankBox").Find("MusicNote").SR().enabled = false;
	}

	/// <summary>
	/// The local player's tank is green and enemies are red. Teammates get (0, 0.75, 1), and white
	/// is used when no side can be told yet.
	/// </summary>
	public Color getColor () {
		
		if (p.isMe())
			return new Color(0f,1f,0f);
	
		if (Game.options.team) {
			
			// If either side has no team, colors are judged against a full team. With team 1 full,
			// the local player on team 2 and this player undecided, neither is on team 1, so the
			// tank gets the teammate color.
			if (p.team==0 || Game.me.team==0) {
				if (Game.options.cap==2)
					return (new Color(1f,0f,0f));
				if (isTeamFull(1)) {		//1st team full -- red / blue
					if ((p.team==1)==(Game.me.team==1))
						return (new Color(0,.75f,1));
					return (new Color(1f,0f,0f));
				} else if (isTeamFull(2)) {	//2nd team full -- blue / red
					if ((p.team==2)==(Game.me.team==2))
						return (new Color(0,.75f,1));
					return (new Color(1f,0f,0f));
				} else {					//no teams full -- white
					return (new Color(1f,1f,1f));
				}
			} else {							//neither team undecided -- red/blue as normal
				if (p.team==Game.me.team)
					return (new Color(0,.75f,1));
				return (new Color(1f,0f,0f));
			}
		} else {
			return (new Color(1f,0f,0f));
		}
	}
	
	/// <summary>
	/// Counts players, AIs and additional tanks on the team against half the cap, using integer
	/// division. A cap of 8 needs 4, and a cap of 5 needs 2.
	/// </summary>
	public static bool isTeamFull (int team) {
		int num = 0;
		
		foreach (Player pl in Game.players)
			if (pl.team == team)
				num++;
				
		foreach (AI ai in Game.ais)
			if (ai.team == team)
				num++;
				
		foreach (AdditionalTank info in Game.additionalTanks)
			if (info.team == team)
				num++;
				
		return num>=Game.options.cap/2;
	}
	
	/// <summary>
	/// Right steps the team 0, 1, 2 and left steps 2, 1, 0, with nothing sent past either end. Only
	/// a request is sent here; p.team is not changed.
	/// </summary>
	public void ArrowPressed (bool right) {
		if (right) {
			if (p.team==0) {
				PIO.gameConn.Send("ChooseTeam", 1);
			} else if (p.team == 1) {
				PIO.gameConn.Send("ChooseTeam", 2);
			}
		} else {
			if (p.team==2) {
				PIO.gameConn.Send("ChooseTeam", 1);
			} else if (p.team==1) {
				PIO.gameConn.Send("ChooseTeam", 0);
			}
		}
	}
	
	public void OneSec () {
		// The countdown runs only on the host's row, when the room is at cap, the ready count is
		// one below cap and the host is not ready. Any other state resets it.
		if (Game.AtCap() && Game.numReady()==Game.options.cap-1 && p.isHost() && !p.ready) {
			kickTimer++;			
		} else {
			kickTimer = 0;
		}

		// The text appears after 5 ticks and counts down from 40, so a kickTimer of 6 shows 34.
		if (kickTimer>5) {
			transform.Find("Kicking").TM().text = "(Kicking in "+(40-kickTimer)+")";
		} else {
			transform.Find("Kicking").TM().text = string.Empty;
		}		
	}
	
	public void OnMouseDown() {
		Audio.Play(Game.audio.menu, Vector3.zero);
		if (!p.isMe())
			Steamworks.SteamFriends.ActivateGameOverlayToUser("steamid", p.getSteamID());
	}
	
	void OnEnable () {
		Timers.OneSec += OneSec;
	}
	
	void OnDisable () {
		Timers.OneSec -= OneSec;
	}
	
}
