/*
 * A room menu button: Init sets its label, stores the action to run on click, and resets its
 * hover, ready and right-side text children. Each fixed step updates the hover fade. Flags set
 * from outside make it show extra state: the local player's ready check, or the player's team
 * number.
 */
using System;
using UnityEngine;

public class RoomMenuBtn : MonoBehaviour
{
	public bool isReadyBtn;
	public bool isTeamBtn;
	public int index;
	public Action select;
	
	float hoverPct;
	bool hover;
	
	public void Init( int index, string text, Action select )
	{
		this.index = index;
		transform.Find( "Text" ).TMP().text = text;
		this.select = select;
		transform.Find( "Hover" ).SR().color = new Color( 1, 1, 1, 0 );
		transform.Find( "ReadyCheck" ).gameObject.SetActive( false );
		transform.Find( "ReadyGreen" ).gameObject.SetActive( false );
		transform.Find( "RightText" ).TMP().text = string.Empty;
	}
	
	void FixedUpdate()
	{
		// Despite its name, this is true when the controller map's MENU group has selected this
		// button's index, not when the mouse is over it.
		bool MOUSE_HOVERING = ( ControllerMap_Room.group == ControllerMap_Room.Group.MENU && ControllerMap_Room.sel == index );
		 
		// The fade rises 0.3 per step, taking four steps to reach 1 (0.3, 0.6, 0.9, clamped to 1),
		// and falls 0.1 per step, taking ten steps to clear.
		hoverPct = Mathf.Max( 0, Mathf.Min( 1, ( hover || MOUSE_HOVERING ) ? ( hoverPct + 0.3f ) : (hoverPct - ( 1 / 10f ) ) ) );
		
		transform.Find( "Hover" ).SR().color = new Color( 1, 1, 1, hoverPct );
		
		// The ready state is read again on every step, so the check sprite and green fill follow
		// Game.me.ready without being told.
		if( isReadyBtn )
		{
			transform.Find( "ReadyCheck" ).gameObject.SetActive( true );
			
			if( Game.me != null && Game.me.ready )
			{
				transform.Find( "ReadyCheck" ).SR().sprite = Scene_Room.instance.menuBtnReadyCheckYes;
				transform.Find( "ReadyGreen" ).gameObject.SetActive( true );
			}
			else
			{
				transform.Find( "ReadyCheck" ).SR().sprite = Scene_Room.instance.menuBtnReadyCheckNo;
				transform.Find( "ReadyGreen" ).gameObject.SetActive( false );
			}
		}
		else
		{
			transform.Find( "ReadyCheck" ).gameObject.SetActive( false );
			transform.Find( "ReadyGreen" ).gameObject.SetActive( false );
		}
		
		// Only a positive team shows. Team 2 shows "2", while team 0, or no local player, leaves
		// the text empty.
		if( isTeamBtn && Game.me != null && Game.me.team > 0 )
		{
			transform.Find( "RightText" ).TMP().text = Game.me.team + string.Empty;
		}
		else transform.Find( "RightText" ).TMP().text = string.Empty;
	}
	
	void OnMouseDown()
	{
		Audio.Play( Game.audio.menu, Vector3.zero, 1f, 1f, false );
		// Runs the action given to Init after the menu sound.
		select();
	}
	void OnMouseEnter()
	{
		hover = true;
		// Hovering with the mouse drops the controller selection, so only one highlight source
		// stays active.
		ControllerMap_Room.group = ControllerMap_Room.Group.NONE;
	}
	void OnMouseExit()
	{
		hover = false;
	}
}
