/*
 * Acts as the lobby minimap button: a click or its gamepad point of interest plays the menu sound
 * and opens RoomMapSel. Its "Hover" sprite fades with hover and is rendered only for the host.
 */
using UnityEngine;

public class LobbyMiniMap : kMonoBehaviour {

  bool hover = false;
  float hoverPct = 0;

  void Start () {
    GamePadPOI.Add(gameObject, delegate{OnMouseDown();}, null, null, null, null);
  }

  void OnMouseDown () {
    Audio.Play (Game.audio.menu, Vector3.zero, 1, 1, false);
    RoomMapSel.instance.Show();
  }

  void OnMouseEnter () {
    hover = true;
    ControllerMap_Room.group = ControllerMap_Room.Group.NONE;
  }

  void OnMouseExit () {
    hover = false;
  }

  void FixedUpdate(){
    if(Game.initted){
      // Alpha rises 0.4 per step while hovered or while the MAP group is selected, and falls 0.2
      // otherwise, clamped to 0.3..1. Starting from 0.3 it reaches 1 in two steps.
      hoverPct = Mathf.Max(0.3f, Mathf.Min(1, (hover || ControllerMap_Room.group == ControllerMap_Room.Group.MAP ? hoverPct + 0.4f : hoverPct - 0.2f)));
      transform.Find("Hover").SR ().GetComponent<Renderer> ().enabled = (Game.me != null && Game.me.isHost ());
      transform.Find("Hover").SR().color = new Color(1, 1, 1, hoverPct);
    }
  }
	
}
