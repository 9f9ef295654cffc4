using UnityEngine;

public class SkipResultsBtn : kMonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		
	}

	/// <summary>
	/// Jumps to the results' last phase, which leaves for the scene the match calls for.
	/// </summary>
	void OnMouseDown () {
		Scene_Results.instance.STEP = 9;
	}

}
