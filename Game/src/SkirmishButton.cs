/*
 * A lobby button that starts a skirmish on a click or gamepad activation. It has the same hover
 * fade.
 */
using UnityEngine;

public class SkirmishButton:MonoBehaviour{
	bool hover;
	float hoverPct;
	///////////////
	void Start(){
		GamePadPOI.Add(gameObject, OnMouseDown,null,null,null,null);
	}
	void OnMouseDown(){
		Audio.Play(Game.audio.menu, Vector2.zero);
		Scene_Lobby.instance.Skirmish();
	}
	void OnMouseEnter(){
		hover = true;
	}
	void OnMouseExit(){
		hover = false;
	}
	void FixedUpdate(){
		// Plus 0.4 and minus 0.2 per tick, clamped to 0..1.
		hoverPct = Mathf.Max(0,Mathf.Min(1,(hover || GamePadPOI.isSel(gameObject))?hoverPct+0.4f:hoverPct-0.2f));
		transform.Find("Hover").SR().color = new Color(1,1,1,hoverPct);
	}
}
