/*
 * On each left click, casts a ray of up to 100 units from cam, or from the main camera when cam is
 * unset. A hit on layer 11 starts scene loading, a hit on layer 12 clicks and executes an
 * OtherButton, and other layers are ignored.
 */
using UnityEngine;

public class ClickBehaviour : MonoBehaviour {

	public Camera cam;
	private Ray ray = new Ray();
 	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			if(cam)
			{
				ray = cam.ScreenPointToRay(Input.mousePosition);
			}
			else
			{
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			}
			RaycastHit hit = new RaycastHit ();
			if (Physics.Raycast (ray, out hit, 100)) {
				if(hit.transform.gameObject.layer == 11)
				{
					hit.transform.gameObject.GetComponent<LoadSceneButton>().StartLoading();
				}
				else if(hit.transform.gameObject.layer == 12)
				{
					hit.transform.gameObject.GetComponent<OtherButton>().SetClicked();
					hit.transform.gameObject.GetComponent<OtherButton>().Execute();
				}
			}
		}
	}
}
