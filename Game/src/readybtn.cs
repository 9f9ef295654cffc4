/*
 * Shows one player's ready state and lets only the local player toggle it by click or gamepad,
 * pulsing while they are not ready.
 */
using UnityEngine;



public class ReadyBtn : kMonoBehaviour {

	public Sprite readySprite;
	public Sprite nonReadySprite;
	
	bool hover;

	public Player player;
	int timer;
	
	void Start () {
		GamePadPOI.Add(gameObject, OnMouseDown, ()=>player!=null && player.isMe());
	}
	
	public void init (Player p) {
		this.player = p;
		// Running FixedUpdate here sets the sprite and alphas at once instead of on the next step.
		FixedUpdate();
	}
	
	void OnMouseDown () {
		if (player.isMe()) {
			Scene_Room.instance.PressedReady();
		}
	}

	void OnMouseEnter () {
		hover = true;
		ControllerMap_Room.group = ControllerMap_Room.Group.NONE;
	}
	
	void OnMouseExit () {
		hover = false;
	}
	
	
	void FixedUpdate () {
		
		timer++;
		
		if (player!=null) {
			GetComponent<SpriteRenderer>().sprite = (player.ready ? readySprite : nonReadySprite);

			transform.Find("Check").SR().SetAlpha(player.ready ? 1 : (player.isMe()&&(hover||GamePadPOI.isSel(gameObject)) ? 0.5f : 0));
			// The prompt pulses between 0.5 and 1 alpha only on the local player's unready button
			// while it is not hovered.
			transform.Find("Text").TMP().SetAlpha(player.ready ? 0 : (!player.isMe() ? 0 : ((hover||GamePadPOI.isSel(gameObject)) ? 0 : 0.75f+0.25f*Mathf.Sin(timer/10f))));
			
			// With the room full and the local player not ready, the button alpha pulses between
			// 0.2 and 1.
			if (Game.players.Count==Game.options.cap && player.isMe() && !player.ready)
				GetComponent<SpriteRenderer>().SetAlpha(0.6f+0.4f*Mathf.Sin(timer/10f));
			else if (!player.isMe())
				GetComponent<SpriteRenderer>().SetAlpha(0.5f);
			else
				GetComponent<SpriteRenderer>().SetAlpha(1f);
		}
		
	}
	
}
