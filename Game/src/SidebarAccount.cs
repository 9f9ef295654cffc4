/*
 * The sidebar account panel. Clicking it, or pressing Start while the sidebar is visible, toggles
 * the account menu. It widens to 5 units in the Lobby scene and stays at 4 elsewhere. Resizing
 * moves the pieces anchored at the right edge by the extra width and the centred pieces by half of
 * it. It then rescales the XP bar.
 */
using UnityEngine;

public class SidebarAccount:MonoBehaviour{
	/// <summary>
	/// The width the panel's art is laid out for. Offsets are measured from it.
	/// </summary>
	public float DEFAULT_WID = 4;
	public float WID = 4;
	bool hover;
	float hoverPct;
	////////
	void OnMouseDown(){
		Audio.Play(Game.audio.menu, Vector2.zero);
		Hub.Toggle(Hub.Menu.ACCT);
	}
	void OnMouseEnter(){
		Audio.Play(Game.audio.hover, Vector3.zero);
		hover = true;
	}
	void OnMouseExit(){
		hover = false;
	}
	void FixedUpdate(){
		hoverPct = Mathf.Max(0, Mathf.Min(1, hover || GamePadPOI.isSel(gameObject) ? hoverPct+0.2f : hoverPct-0.1f));
		transform.Find("Hover").SR().color = new Color(1,1,1,hoverPct);
		transform.Find("HoverBot").SR().color = new Color(1,1,1,hoverPct);
		// With eased hover, the panel grows up to 5% larger.
		transform.SetScale(1f+0.05f*KMath.EaseBoth(0,1,hoverPct));
	}
	void Update(){
		if(Sidebar.ShouldShow()){
			if(GamePad.GetButtonDown(GamePad.Button.Start)){
				OnMouseDown();
			}
			
			var expectedWid = 4f;
			if(Application.loadedLevelName == "Lobby"){
				expectedWid = 5f;
			}
			// Resizing runs only when the width changes, not every frame.
			if(WID!=expectedWid){
				Resize(expectedWid);
			}
		}
	}
	void Resize(float newWID){
		WID = newWID;

		// For WID 5, right-edge pieces move to x 1 and centred pieces to x 0.5, and Solid is
		// scaled to 5.
		transform.Find("BackBot").SetX (WID-DEFAULT_WID);
		transform.Find("HoverBot").SetX (WID-DEFAULT_WID);
		transform.Find("Solid").SetX ((WID-DEFAULT_WID)/2);
		transform.Find("Solid").SetScaleX (WID);
		transform.Find("Glow").SetX ((WID-DEFAULT_WID)/2);

		transform.Find("Upgrades").SetX ((WID-DEFAULT_WID)/2);

		transform.Find("Tank").SetX (WID-DEFAULT_WID + 1.3f);

		// The collider is widened and shifted the same way, so clicks cover the new area.
		transform.Comp<BoxCollider2D>().size = new Vector2(WID, transform.Comp<BoxCollider2D>().size.y);
		transform.Comp<BoxCollider2D>().offset = new Vector2((WID-DEFAULT_WID)/2, transform.Comp<BoxCollider2D>().offset.y);

		RefreshBar();
	}
	public void RefreshBar(){
		// The bar is stretched by WID/DEFAULT_WID so a full bar spans the wider panel: 50% XP at
		// width 5 gives scale 0.625.
		transform.Find("Bar").SetScaleX(Me.getXPPercent()*WID/DEFAULT_WID);
	}
}
