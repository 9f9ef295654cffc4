/*
 * Sizes a tooltip's box, outline and glow to fit its text, fades it in over five fixed steps, and
 * destroys it when life reaches zero. The owning ToolTip adds one life per fixed step while
 * hovered, which cancels the decrement here, so the tooltip lasts about five steps after hovering
 * stops. Update keeps it beside the mouse, offset by screen quadrant.
 */
using UnityEngine;

public class ToolTipMC : MonoBehaviour {
	public int life = 5;
	private float wid;
	private float hei;

	private float PADDING = 0.05f;

	private void Start () {}

	public void Init(string txt) {
		transform.Find("Text").Comp<MeshRenderer>().sortingLayerName = "Foreground";
		transform.Find("Text").TMP().text = txt;
		transform.Find("Text").TMP().ForceMeshUpdate();

		wid = transform.Find("Text").TMP().bounds.size.x + PADDING*2;
		hei = transform.Find("Text").TMP().bounds.size.y + PADDING*2;

		transform.Find("Text").SetXY(PADDING, -PADDING);
		transform.Find("Box").SetScale(wid, hei);
		transform.Find("BoxOutside").SetScale(wid+0.02f, hei+0.02f);
		transform.Find("Glow").SetXY(wid/2, -hei/2);
		// Running one fixed step and one Update here gives the first alpha of 0.2 and puts the
		// tooltip at the cursor instead of its spawn position.
		FixedUpdate();
		Update();
	}

	private int timer;
	
	private void FixedUpdate() {
		timer++;
		if (timer <= 5) {
			transform.Find("Text").TMP().SetAlpha((float)timer/5);
			transform.Find("Box").SR().SetAlpha((float)timer/5);
			transform.Find("BoxOutside").SR().SetAlpha((float)timer/5);
			transform.Find("Glow").SR().SetAlpha(0.5f*(float)timer/5);
		}

		life--;
		if (life <= 0) {
			Destroy(gameObject);
		}
	}

	private void Update() {

		transform.SetXY(Camera.main.ScreenToWorldPoint(Input.mousePosition));

		// Pixels per world unit; with a 1080-pixel-high view and orthographic size 5 this is 108,
		// so 15/108 ≈ 0.14 units of offset.
		float ysToUnity = (Camera.main.pixelHeight/(Camera.main.orthographicSize*2));
		if (transform.position.x < Camera.main.orthographicSize*Camera.main.aspect*0.5f) {
			if (transform.position.y < Camera.main.orthographicSize*0.5f) {//bot left
				transform.AddToX(15/ysToUnity);
				transform.AddToY(hei);
			} else {//top left
				transform.AddToX(20/ysToUnity);
				transform.AddToY(0);
			}
		} else {
			if (transform.position.y < Camera.main.orthographicSize*0.5f) {//bot right
				transform.AddToX((-1)*(wid+PADDING*2) - 10/ysToUnity);
				transform.AddToY(hei);
			} else {//top right
				transform.AddToX((-1)*(wid+PADDING*2) - 10/ysToUnity);
				transform.AddToY(0);
			}
		}
	}
}
