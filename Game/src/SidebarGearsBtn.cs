/*
 * A sidebar button that toggles the gears menu on a click or gamepad activation. It fades in a
 * hover highlight.
 */
using UnityEngine;

public class SidebarGearsBtn:MonoBehaviour{
	bool hover;
	float hoverPct;
	/////////////
	void Start(){
		GamePadPOI.Add(gameObject, OnMouseDown,null,null,null,null);
	}
	private void OnMouseDown(){
		Audio.Play(Game.audio.menu, Vector2.zero);
		Hub.Toggle(Hub.Menu.GEARS);
	}
	void OnMouseEnter(){
		hover = true;
	}
	void OnMouseExit(){
		hover = false;
	}
	void FixedUpdate(){
		// The highlight takes 3 ticks to appear and 5 to fade.
		hoverPct = Mathf.Max(0, Mathf.Min(1, hover || GamePadPOI.isSel(gameObject) ? hoverPct+0.4f : hoverPct-0.2f));
		transform.Find("Hover").SR().color = new Color(1,1,1,hoverPct);
	}
}
