/*
 * Works like AISlotTeamBoxArrow but is bound to an AdditionalTankSlot. Init stores the slot and
 * the side, and a click plays the menu sound and calls ArrowPressed. SetVis shows the right arrow
 * while at.team is below 2 and the left arrow while it is above 0. Clicks before Init do nothing.
 */
using UnityEngine;

public class ATSlotTeamBoxArrow : MonoBehaviour {
    private AdditionalTankSlot slot;
    private bool right;

    private void Start(){
        GamePadPOI.Add(gameObject, OnMouseDown, ()=>{return transform.GetComponent<SpriteRenderer>().enabled;});
    }
    
    public void Init(AdditionalTankSlot slot, bool right){
        this.slot = slot;
        this.right = right;
        SetVis();
    }
    
    private void OnMouseDown() {
        if(slot != null){
            Audio.Play(Game.audio.menu);
            slot.ArrowPressed(right);
            SetVis();
        }
    }

    private void SetVis(){
        if(slot != null){
            if(right){
                transform.GetComponent<SpriteRenderer>().enabled = slot.at.team < 2;
            } else {
                transform.GetComponent<SpriteRenderer>().enabled = slot.at.team > 0;
            }
        }
    }
    
    private void OnMouseEnter(){
        transform.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
    }

    private void OnMouseExit(){
        transform.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
    }
}
