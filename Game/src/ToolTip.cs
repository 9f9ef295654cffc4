/*
 * Counts fixed steps while the pointer is over this object and, once past 50, spawns one shared
 * tooltip through the static current slot and keeps adding to its life.
 */
using UnityEngine;

public class ToolTip : MonoBehaviour {
	public string text = "";
	public bool tooltipEnabled = true;
	public static GameObject tooltipPrefab;
	public static GameObject current;

	public System.Func<string> GetText;

	private bool hover;
	private int hoverTimer;
	private GameObject mc;

	private void OnMouseEnter() {
		hover = true;
	}
	
	private void OnMouseExit() {
		hover = false;
	}
	
	private void FixedUpdate() {
		if (hover && tooltipEnabled) {
			hoverTimer++;
			if (hoverTimer > 50) {
				if (current == null) {
					mc = Spawn.GO(tooltipPrefab);
					mc.Comp<ToolTipMC>().Init(GetText != null ? GetText() : text);
					current = mc;
				}
				// Only the ToolTip that spawned the shown tooltip extends it; another hovered
				// ToolTip waits until current has been destroyed.
				if (current == mc) {
					mc.Comp<ToolTipMC>().life++;
				}
			}
		} else {
			hoverTimer = 0;
		}
	}
}
