/*
 * A clickable tile for one theme in the map selection screen. Init paints its child sprites from a
 * ThemeDef and records whether the theme's unlock criteria pass. A mouse click or gamepad
 * activation calls Select, which hands the tile's index to the owning RoomMapSel. FixedUpdate
 * fades a hover highlight in and out, and keeps it fully opaque while this index is the chosen
 * theme.
 */
using UnityEngine;

public class RoomMapSelTheme : MonoBehaviour
{
	public RoomMapSel sel;
	public ThemeDef def;
	public int index;
	public bool UNLOCKED;
	
	bool hover;
	float hoverPct;
	
	void Start()
	{
		GamePadPOI.Add( gameObject, OnMouseDown, null, null, null, null );
	}
	
	public void Init( RoomMapSel sel, ThemeDef def, int index )
	{
		this.sel = sel;
		this.def = def;
		this.index = index;
		// Unlock state is read only here, so criteria that change later take effect only when Init
		// runs again.
		UNLOCKED = def.criteria.Unlocked();
		
		if( def.gradient != null )
		{
			transform.Find( "Color" ).SR().color = def.gradient.l;
			transform.Find( "ColorGradient" ).SR().color = def.gradient.r;
			transform.Find( "ColorGradient" ).gameObject.SetActive( true );
		}
		else
		{
			transform.Find( "Color" ).SR().color = def.color;
			transform.Find( "ColorGradient" ).gameObject.SetActive( false );
		}
		
		transform.Find( "ColorBack" ).SR().color = def.color;
		
		transform.Find( "Lock" ).SR().enabled = !UNLOCKED;
		
		// Random themes show the Random child in place of the plain Color swatch.
		transform.Find( "Random" ).gameObject.SetActive( def.random );
		transform.Find( "Color" ).gameObject.SetActive( !def.random );
	}
	
	public bool SELECTED()
	{
		return Game.options.theme == index;
	}
	
	public void OnMouseDown()
	{
		Select();
	}
	
	public void Select()
	{
		// Locked tiles and the already chosen theme ignore selection, so neither the sound nor
		// SelectTheme fires for them.
		if( UNLOCKED && !SELECTED() )
		{
			Audio.Play( Game.audio.menu, Vector3.zero, 1f, 1f, false );
			
			sel.SelectTheme( index );
		}
	}
	
	void OnMouseEnter()
	{
		hover = true;
		// Mouse entry clears the controller group, so the controller's highlight leaves other
		// items and the mouse takes over.
		ControllerMap_Room.group = ControllerMap_Room.Group.NONE;
	}
	void OnMouseExit()
	{
		hover = false;
	}
	
	void FixedUpdate()
	{
		// The highlight shows for mouse hover or when the controller has this tile selected in the
		// MAPSEL_THEME group. It rises 0.4 per step and reaches 1 in three steps (0.4, 0.8, then
		// clamped to 1), and falls 0.2 per step, so fading out takes five steps.
		hoverPct = Mathf.Max( 0, Mathf.Min( 1, ( hover || ( ControllerMap_Room.group == ControllerMap_Room.Group.MAPSEL_THEME && ControllerMap_Room.sel == index ) ) ? ( hoverPct + 0.4f ) : (hoverPct - 0.2f ) ) );
		
		transform.Find( "Hover" ).SR().color = new Color( 1, 1, 1, SELECTED() ? 1 : hoverPct );
	}
}
