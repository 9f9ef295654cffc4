/*
 * Animates the top HUD, holding it at y=10 for 60 fixed steps and then easing it to y=5 over the
 * next 100, and keeps its corner groups at ±5×aspect. On each Round.InitTurn it fills the team
 * point readouts and the turn counter; the handler is attached in OnEnable and detached in
 * OnDisable.
 */
using UnityEngine;

public class TopHUD : MonoBehaviour {
	public static TopHUD instance;
	
	private int timer;
	
	private void Awake() {
		instance = this;
	}
	
	private void FixedUpdate() {
		timer++;
		if (timer <= 60) {
			transform.SetY(10);
		} else if (timer <= 60+100) {
			// At timer 110 the progress is 0.5, halfway along the ease from 10 to 5.
			transform.SetY(KMath.EaseOut(10, 5, (timer-60)/100f));
		}
	}

	private void Update() {
		transform.Find("TopLeft").SetX(-5*Camera.main.aspect);
		transform.Find("TopRight").SetX( 5*Camera.main.aspect);
	}
	
	private void OnInitTurn() {
		if (Game.options.mode.usePts && Game.options.team) {
			this.transform.Find("TopLeft").Find("Pts").gameObject.SetActive(true);
			this.transform.Find("TopRight").Find("Pts").gameObject.SetActive(true);
			// == binds tighter than ^, so this is startedLeft XOR (team == 1); with startedLeft
			// true and team 1 it is false and the left side shows t1Pts.
			this.transform.Find("TopLeft").Find("Pts").TMP().text =  Game.round.startedLeft ^ Game.round.me.team == 1 ? Game.round.t2Pts+"" : Game.round.t1Pts+"";
			this.transform.Find("TopLeft").Find("Pts").Find("Team").TMP().text = (Game.round.startedLeft ? "YOU" : "THEM");
			this.transform.Find("TopRight").Find("Pts").TMP().text =  Game.round.startedLeft ^ Game.round.me.team == 1 ? Game.round.t1Pts+"" : Game.round.t2Pts+"";
			this.transform.Find("TopRight").Find("Pts").Find("Team").TMP().text = (Game.round.startedLeft ? "THEM" : "YOU");
		} else {
			this.transform.Find("TopLeft").Find("Pts").gameObject.SetActive(false);
			this.transform.Find("TopRight").Find("Pts").gameObject.SetActive(false);
		}

		// overallTurn is zero-based, hence the +1; a negative turnLimit drops the " / limit" part.
		this.transform.Find("Turn").TMP().text = "Turn "+(Game.round.overallTurn+1)+(Game.options.mode.turnLimit >= 0 ? " / "+Game.options.mode.turnLimit : "");
		this.transform.Find("Turn").gameObject.SetActive(Game.options.mission == null && !Game.options.range);
	}
	
	private void OnEnable() {
		Round.InitTurn += OnInitTurn;
	}
	
	private void OnDisable() {
		Round.InitTurn -= OnInitTurn;
	}
}
