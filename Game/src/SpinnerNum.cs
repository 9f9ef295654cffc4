using UnityEngine;

public class SpinnerNum : MonoBehaviour {

	// Use this for initialization
	public void Init(int index, int gears) {
		transform.Find("Text").TMP().text = gears.ToString();
		transform.Find("Text").Comp<MeshRenderer>().sortingLayerName = "MidFront";
		// Zero gears hides the gear sprite and shows a white X in place of 0.
		if (gears == 0) {
			transform.Find("Gear").SR().enabled = false;
			transform.Find("Text").TMP().color = Color.white;
			transform.Find("Text").TMP().text = "X";
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
