/*
 * While the pointer is over this object, scrolls the weapon selector every frame in the direction
 * of right.
 */
using UnityEngine;

public class WeaponGridScroller : kMonoBehaviour {
	public bool right;
	
	void Start() {

	}
	
	void Update() {
		
	}
	
	void OnMouseOver() {
		WeaponSelector.instance.Scroll (right);
	}
}
