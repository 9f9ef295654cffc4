/*
 * Shows the room title, and lets only the host edit it. Start hooks up the wrench button and
 * builds a TextSize measurer. Refresh decides what is visible from the EDITING flag and host
 * status. The wrench opens editing, and pressing Enter in the input ends it and sends ChangeTitle
 * over the game connection. Game.InfoChanged also calls Refresh, so title changes from elsewhere
 * appear.
 */
using System.Collections;
using UnityEngine;

public class RoomTitle : MonoBehaviour
{
	/// <summary>
	/// Shared by every RoomTitle and passed to TextSize.
	/// </summary>
	public static Hashtable textDict = new Hashtable();
	
	bool EDITING;
	TextSize ts;
	
	void Start()
	{
		transform.Find( "Wrench" ).Comp<MouseDetector>().mouseDown = ()=>{ WrenchClicked(); };
		
		ts = new TextSize( transform.Find( "Text" ).GetComponent<TextMesh>(), textDict );
		
		Refresh();
	}
	
	void WrenchClicked()
	{
		if( Game.me.isHost() )
		{
			EDITING = true;
			
			// The input is seeded with the text shown on screen, which Refresh has already
			// filtered and may have cut short with ellipses.
			transform.Find( "Input" ).Comp<InputText>().inputText = transform.Find( "Text" ).Comp<TextMesh>().text;
			
			// Refresh runs before Focus so the input is active when it takes focus.
			Refresh();
			
			transform.Find( "Input" ).Comp<InputText>().Focus();
		}
	}
	
	public void Refresh()
	{
		// ts is null until Start, and OnEnable's InfoChanged subscription can trigger Refresh
		// before that, so text and wrench placement are skipped then.
		if( ts != null ) transform.Find( "Text" ).GetComponent<TextMesh>().text = ts.AddEllipses( Profanity.Filter( Game.options.title ), 8f );
		
		transform.Find( "Text" ).Comp<MeshRenderer>().enabled = !EDITING;
		transform.Find( "Wrench" ).Comp<SpriteRenderer>().enabled = !EDITING && Game.me != null && Game.me.isHost();
		transform.Find( "Wrench" ).Comp<BoxCollider2D>().enabled = !EDITING && Game.me != null && Game.me.isHost();
		// The wrench sits 0.4 units right of the measured title width.
		if( ts != null ) transform.Find( "Wrench" ).SetX( ( ts.GetTextWidth( transform.Find( "Text" ).GetComponent<TextMesh>().text ) + 0.4f ) );
		
		transform.Find( "Input" ).Comp<InputText>().Active = EDITING && Game.me != null && Game.me.isHost();
		transform.Find( "ChangeBack" ).SR().enabled = EDITING && Game.me != null && Game.me.isHost();
	}
	
	void SendNewTitle()
	{
		string newTitle = transform.Find( "Input" ).Comp<InputText>().inputText;
		transform.Find( "Text" ).Comp<TextMesh>().text = newTitle;
		
		EDITING = false;
		
		Refresh();
		
		PIO.gameConn.Send( "ChangeTitle", newTitle );
	}
	
	void InfoChanged()
	{
		Refresh();
	}
	
	void OnEnable()
	{
		transform.Find( "Input" ).Comp<InputText>().EnterPressed += SendNewTitle;
		Game.InfoChanged += InfoChanged;
	}
	void OnDisable()
	{
		// Both lookups are checked before unsubscribing, since OnDisable can also run while the
		// object is being torn down.
		if( transform.Find( "Input" ) != null && transform.Find( "Input" ).Comp<InputText>() != null ) transform.Find( "Input" ).Comp<InputText>().EnterPressed -= SendNewTitle;
		Game.InfoChanged -= InfoChanged;
	}
}
