/*
 * Clicking this backdrop hides the weapon selector's grid.
 */
using UnityEngine;

public class HUDWeaponGridBack : MonoBehaviour {

	static public HUDWeaponGridBack instance;

	void Awake() {
		instance = this;
	}
	
	void OnMouseDown() {
		WeaponSelector.instance.hideGrid();
	}
}
