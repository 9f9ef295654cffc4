/*
 * A shop tile's buy button. Init shows the cost, marks the item owned, and greys the button with a
 * lock when the player's gears fall short. A click on an item the player can afford and doesn't
 * own asks for confirmation, then buys it through PayVault. On success it refreshes the gear
 * stash, and in a room scene with a live game connection it also asks the server to refresh.
 */
using UnityEngine;
using PlayerIOClient;

public class ShopTileBuyBtn : MonoBehaviour {
	public PVItem item;
	bool hover;
	float hoverPct;
	/////////////
	void Start () {
		// The gamepad callback scrolls the shop's scroller when the focused button sits above y 0
		// or below y -1.5, pulling it back into view.
		GamePadPOI.Add(gameObject, OnMouseDown, null,null, ()=>{
			if(transform.position.y>0){
				//Down
				HubScreen_Shop.instance.transform.Find("Scroller").Comp<Scroller>().Scroll(0.05f);
			}else if(transform.position.y<-1.5f){
				//Up
				HubScreen_Shop.instance.transform.Find("Scroller").Comp<Scroller>().Scroll(-0.05f);
			}
		}, null);
	}
	public void Init(PVItem item){
		this.item = item;
		transform.Find("Cost").TMP().text = item.cost+"";
		// Exactly one of Buy and Lock is shown, split at gears equal to cost.
		transform.Find("Buy").Comp<MeshRenderer>().enabled = Me.gearStash.gears >= item.cost;
		transform.Find("Lock").SR().enabled = Me.gearStash.gears < item.cost;
		transform.Find("Owned").SR().enabled = item.has;
		transform.SR().color = Me.gearStash.gears >= item.cost?Color.white:new Color(0.5f,0.5f,0.5f,1);
	}
	void OnMouseDown(){
		if(CanBuy()){
			PopupDialog.Show("Purchase this "+item.type+" for "+item.cost+" gears?", "No",()=>{

			}, "Yes",()=>{
				// The cover is keyed "purchase" so both the success and the error path can hide
				// it.
				LoadingCover.Show("purchase","Buying "+item.type+"...");
				PIO.client.PayVault.Buy(true, new BuyItemInfo[]{new BuyItemInfo(item.key)}, ()=>{
					// The cover stays up until the gear stash has reloaded, so the shown balance
					// is current when it lifts.
					Me.gearStash.Refresh(()=>{
						LoadingCover.Hide("purchase");
						Audio.Play(Game.audio.reloadRifle, Vector2.zero);
						Audio.Play(Game.audio.reloadShotgun, Vector2.zero);
						Audio.Play(Game.audio.magic, Vector2.zero);
					});
					if((Application.loadedLevelName == "Room" || Application.loadedLevelName == "RoomC") && (PIO.gameConn!=null && PIO.gameConn.Connected)){
						PIO.gameConn.Send("RefreshPayVault");	//so they see the part already in their payvault	
					}
				}, (e)=>{
					GameMessage.Show("Error purchasing "+item.type+". "+e);
					LoadingCover.Hide("purchase");
				});
			});
		}
	}
	/// <summary>
	/// Affordability alone isn't enough: already owned items can't be bought again.
	/// </summary>
	public bool CanBuy(){
		return Me.gearStash.gears >= item.cost && !item.has;
	}
	void OnMouseEnter(){
		hover = true;
	}
	void OnMouseExit(){
		hover = false;
	}
	void FixedUpdate(){
		// The highlight only grows while the item is buyable.
		hoverPct = Mathf.Max(0,Mathf.Min(1,(hover || (GamePadPOI.isSel(gameObject)))&&CanBuy()?hoverPct+0.4f:hoverPct-0.2f));
		transform.Find("Hover").SR().color = new Color(1,1,1,hoverPct);
	}
}
