/*
 * A shop tile for a song, found by its PayVault key. Its play button plays the song as the victory
 * song, and the button brightens on hover.
 */
using UnityEngine;

public class ShopTile_Song : ShopTile{
	public override float wid{get{return 2.2f;}}
	public override float hei{get{return 1.4f;}}
	public override void Init(PVItem item){
		var def = Content.C_SONG.getSongFromCriteria("payvault", item.key);
		if(def!=null){
			transform.Find("Name").TMP().text = def.name;
			transform.Find("PlayBtn").Comp<MouseDetector>().mouseDown = ()=>{
				Audio.Play(Game.audio.menu, Vector2.zero);
				Audio.PlayVicSong(def.key);
			};
		}

		transform.Find("BuyBtn").Comp<ShopTileBuyBtn>().Init(item);
	}
	void FixedUpdate(){
		// Alpha runs from 0.5 at no hover to 1 at full hover.
		transform.Find("PlayBtn").SR().color = new Color(1,1,1,0.5f+0.5f*transform.Find("PlayBtn").Comp<MouseDetector>().hoverPct);
	}
}
