/*
 * A lobby slider showing the clan leaderboard in pages of 25. It draws the first time the sliders
 * switch to the leaderboard state and leaderboard data exists. The arrows change the page start
 * and redraw.
 */
using System.Collections.Generic;
using UnityEngine;

public class Slider_Leaderboards : MonoBehaviour{
	/// <summary>
	/// Static, so all instances share one list of spawned rows.
	/// </summary>
	static List<GameObject> entries = new List<GameObject>();
	float Y = 4.4f;
	int PER_PAGE = 25;
	int START_INDEX;
	bool DRAWN_YET;
	public GameObject entryPrefab;
	void Start(){
		transform.Find("MenuTitle").Find("A_L").Comp<MouseDetector>().mouseDown = ()=>{
			Audio.Play(Game.audio.menu, Vector2.zero);
			// Going back never goes below the first page.
			START_INDEX = Mathf.Max(0, START_INDEX-PER_PAGE);
			Redraw();
		};
		transform.Find("MenuTitle").Find("A_R").Comp<MouseDetector>().mouseDown = ()=>{
			Audio.Play(Game.audio.menu, Vector2.zero);
			// The last page start is the last index rounded down to a multiple of 25. With 60
			// entries it is 59/25 = 2 pages, so 50. With no entries it is 0.
			var lastPageStarts = Mathf.FloorToInt((float)((Leaderboards.leaderboardInfo.clanlb.Length-1)/PER_PAGE))*PER_PAGE;
			START_INDEX = Mathf.Min(lastPageStarts, START_INDEX+PER_PAGE);
			Redraw();
		};
	}
	void Redraw(){
		if(Leaderboards.leaderboardInfo!=null){
			//Destroy animation slots, start anew:
			foreach(var a in entries) Destroy(a);
			entries = new List<GameObject>();

			var SLOT_SPACING = 0.25f;
			var Y = -0.7f;
			// Up to 25 rows are drawn, starting at y -0.7 and each 0.25 lower.
			for(var i = START_INDEX; i<Mathf.Min(START_INDEX+PER_PAGE, Leaderboards.leaderboardInfo.clanlb.Length); i++){
				var go = Spawn.GO(entryPrefab, transform.Find("Holder"), 0.2f,Y,-0.2f);
				Y -= SLOT_SPACING;

				go.GetComponent<LeaderboardEntry>().Init(Leaderboards.leaderboardInfo.clanlb[i], i);

				entries.Add(go);
			}

			// Until data arrives this stays false, so Update keeps retrying.
			DRAWN_YET = true;
		}
	}
	void Update(){
		if(!DRAWN_YET && LobbySliders.state==LobbySliders.SliderState.LB){
			Redraw();
		}
	}
}
