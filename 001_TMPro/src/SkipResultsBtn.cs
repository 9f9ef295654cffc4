using UnityEngine;

public class SkipResultsBtn : kMonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		
	}

	/// <summary>
	/// Leaves the results screen for whichever scene Game.GetRoomScene returns.
	/// </summary>
	void OnMouseDown () {
		Transition.ChangeScene (Game.GetRoomScene ());
	}

}
