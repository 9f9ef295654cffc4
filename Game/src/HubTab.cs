/*
 * One hub tab button. Init labels it, sets its icon and registers it as a gamepad point of
 * interest that triggers the same click as the mouse, with no raycast or onscreen check. Hover and
 * gamepad selection drive hoverPct, and a click plays the menu sound and passes the tab index to
 * Hub.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using System;

public class HubTab:kMonoBehaviour
{
    int index;
    GameObject screen;
	public bool hover;
	public float hoverPct;
    public void Init(int index, string name, GameObject screen, Sprite icon)
    {
        POI p = GamePadPOI.Add(gameObject,new Action(OnMouseDown),null,null,null,null);
        // Registration can return null, in which case the defaults are left alone.
        if(p!=null) {
            p.requireRaycast = false;
            p.requireOnscreen = false;
        }

        this.index = index;
        transform.Find("Text").TMP().text = name;
        this.screen = screen;

        transform.Find("Icon").SR().sprite = icon;
    }
    void Update()
    {
    }
	void OnMouseEnter()
    {
       hover = true;
    }
    void OnMouseExit()
    {
      hover = false;
    }
	void FixedUpdate()
    {
        // Rises 0.2 per tick and falls 0.1, so it takes 5 ticks to fill and 10 to empty.
        hoverPct = Mathf.Max(0,Mathf.Min(1,hover||GamePadPOI.isSel(gameObject)?hoverPct+0.2f:hoverPct-0.1f));
    }
    void OnMouseDown()
    {
        Audio.Play(Game.audio.menu);
        Hub.clickedTab(index);
    }
}
