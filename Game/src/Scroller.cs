/*
 * Vertical scroll content. Start records the resting height top, and the content then ranges from
 * top-scrollHeight up to top. pct maps that range onto -1..0, with 0 at the top. Mouse dragging,
 * Scroll and SetPct all move it, and calls made before Start are ignored.
 */
using UnityEngine;

public class Scroller : kMonoBehaviour {
	float top;
	public float scrollHeight;
	bool dragging = false;

    public float pct;

    public bool initted;

    void Start() {
		top = transform.localPosition.y;
        initted = true;
	}

    public void SetToTop() {
        if (!initted) return;
        transform.SetY(top);
        Update();
    }

    public void SetToBot() {
        if (!initted) return;
        transform.SetY(top - scrollHeight);
        Update();
    }

    public void Scroll(float amt) {
        if (!initted || amt == 0) return;
        SetPct(pct + amt);
    }

    public void SetPct(float newPct) {
        if (!initted) return;
        // For example, pct -0.5 with scrollHeight 4 sets y to top-2.
        newPct = Mathf.Clamp(newPct, -1, 0);
        transform.SetY(top + newPct * scrollHeight);
        Update();
    }

	void Update() {
		if (dragging) {
			Vector3 pos = transform.parent.transform.InverseTransformPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));
			float y = pos.y;
			y = Mathf.Min(top, Mathf.Max(top - scrollHeight, y));
			transform.localPosition = new Vector3(transform.localPosition.x, y, transform.localPosition.z);
		}

        // Recomputed every frame, so pct also follows drags and direct SetY calls.
        pct = (transform.localPosition.y - top) / scrollHeight;
	}

	void OnMouseDown() {
		dragging = true;
	}

	void OnMouseUp() {
		dragging = false;
	}
}
