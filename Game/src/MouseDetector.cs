/*
 * Forwards Unity mouse events to optional callbacks and keeps an eased hover value for other
 * scripts to read. With gamePadPOI set, it also registers with GamePadPOI, passing OnMouseDown so
 * gamepad activation takes the same path as a click.
 */
using UnityEngine;

public class MouseDetector : MonoBehaviour {

	public System.Action mouseEnter = null;
	public System.Action mouseExit = null;
	public System.Action mouseDown = null;
	public System.Action mouseUp = null;

	public bool gamePadPOI = false;

	public bool hover = false;
	public float hoverPct = 0;

	void Start () {
		if(gamePadPOI){
			GamePadPOI.Add(gameObject, OnMouseDown, null, null, null, null);
		}
	}

	void OnMouseEnter(){
		hover = true;
		if( mouseEnter != null){
			mouseEnter.Invoke();
		}
	}
	void OnMouseExit(){
		hover = false;
		if( mouseExit != null){
			mouseExit.Invoke();
		}
	}

	void OnMouseDown(){
		if( mouseDown != null){
			mouseDown.Invoke();
		}
	}
	void OnMouseUp(){
		if( mouseUp != null){
			mouseUp.Invoke();
		}
	}

	void FixedUpdate () {
		// Rises 0.2 per step while hovered or gamepad-selected (&& binds tighter than ||) and
		// falls 0.1 otherwise, clamped to 0..1. It therefore fills in 5 steps and empties in 10.
		hoverPct = Mathf.Max(0, Mathf.Min(1.0f, hover || gamePadPOI && GamePadPOI.isSel(gameObject) ? hoverPct + 0.2f : hoverPct - 0.1f));
	}
}
