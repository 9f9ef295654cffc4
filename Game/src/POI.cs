/*
 * One gamepad target: a game object with optional callbacks. It is positioned at the centre of its
 * box or circle collider when it has one, and otherwise at its transform.
 */
using UnityEngine;
using System;

public class POI {
	
	public GameObject go;
	public Collider2D col;
	public bool requireRaycast = true;
	public bool requireOnscreen = true;
	public Action sel;
	public Func<bool> condition;
	public Action onSel;
	public Action onFrmSel;
	public Action onDeSel;
	
	
	public POI(GameObject go, Action sel=null, Func<bool> condition=null, Action onSel=null, Action onFrmSel=null, Action onDeSel=null) {
		this.go = go;
		if (this.go.GetComponent<BoxCollider2D>()!=null) {
			col = this.go.GetComponent<BoxCollider2D>();
		} else if (this.go.GetComponent<CircleCollider2D>()!=null) {
			col = this.go.GetComponent<CircleCollider2D>();
		}
		this.sel = sel;
		this.condition = condition;
		this.onSel = onSel;
		this.onFrmSel = onFrmSel;
		this.onDeSel = onDeSel;
	}
	
	public Vector2 pos {
		get {
			if (go == null) return Vector2.zero;
			if (col != null) return col.bounds.center;
			return new Vector2(go.transform.position.x, go.transform.position.y);
		}
	}
	
	public bool Active() {
		if (col!=null && requireRaycast) {
			// A zero-direction raycast at the target's point; the target is inactive unless the
			// collider reported there is its own, so a collider on top hides it.
			if (Physics2D.Raycast(pos, Vector2.zero).collider != col) return false;
		}
		if (requireOnscreen) {
			// Onscreen test against an orthographic camera's half-height and half-width
			// (half-height times aspect).
			if (Math.Abs(pos.y - Camera.main.transform.position.y) > Camera.main.orthographicSize ||
				Math.Abs(pos.x - Camera.main.transform.position.x) > Camera.main.orthographicSize * Camera.main.aspect) return false;
		}
		return condition==null || condition();
	}
	
}
