/*
 * Acts as a clickable arrow on a settings row. A mouse click or gamepad activation plays the menu
 * sound and tells the owning row to step left or right.
 */
using System;
using UnityEngine;

public class HubSettingSlotArrow : MonoBehaviour
{
	private HubSettingSlot slot;

	private bool left;

	private void Start()
	{
		// The gamepad activation uses the same handler as the mouse click. Init must have set the
		// slot before either fires.
		GamePadPOI.Add(base.gameObject, new Action(this.OnMouseDown), null, null, null, null);
	}

	public void Init(HubSettingSlot slot, bool left)
	{
		this.slot = slot;
		this.left = left;
	}

	private void OnMouseDown()
	{
		Audio.Play(Game.audio.menu, Vector3.zero, 1f, 1f, false);
		this.slot.ArrowClicked(this.left);
	}
}
