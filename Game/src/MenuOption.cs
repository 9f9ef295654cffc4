/*
 * Holds one menu entry's label, icon, submenu and action. Init sizes the glow to the rendered
 * text, DrawSel draws the entry for a selection amount from 0 to 1, and mouse events go to
 * MenuTree.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class MenuOption : MonoBehaviour {

    public List<GameObject> submenu;
    public System.Action action;
    public string text;

	public void Init(string text, Sprite icon) {
		this.text = text;
		transform.Find("Text").TMP().text = text;
		// Forces the text layout so the bounds match the new text before they are measured.
		transform.Find("Text").TMP().ForceMeshUpdate();
		// The glow width is 0.23 of the text width plus 0.12, and the glow is placed at twice that
		// scaled width.
		float x = transform.Find("Text").TMP().bounds.size.x * 0.23f;
		float boxScaleX = 0.1f;
		transform.Find("Glow").SetScaleX(x + boxScaleX * 1.2f);
		transform.Find("Glow").SetX(x * 2f);

		transform.Find("Icon").SR().sprite = icon;
	}

	/// <summary>
	/// selPct 0 draws an unselected entry: highlight at alpha 0.2 and width 0.2, icon hidden, glow
	/// at 0.15 and the whole entry at 0.92 scale. selPct 1 gives full highlight, visible icon, glow
	/// at 0.4 and scale 1.
	/// </summary>
	public void DrawSel(float selPct) {
		transform.Find("Sel").SR().color = Color.Lerp(new Color(0.5f, 0.8f, 1f), Color.white, selPct);
        transform.Find("Sel").SR().SetAlpha(0.2f + selPct * 0.8f);
        transform.Find("Sel").transform.SetScaleX(0.2f + selPct * 0.8f);
		transform.Find("SelGlow").SR().SetAlpha(0.5f * selPct);
		transform.Find("Icon").SR().SetAlpha(selPct);

		// The text runs from a light blue to a darker blue gradient when idle, and from white to
		// light blue when selected.
		transform.Find("Text").TMP().SetColorGradient(
			Color.Lerp(new Color(0.5f, 0.8f, 1f), Color.white, selPct),
			Color.Lerp(new Color(0.1f, 0.4f, 0.6f), new Color(0.5f, 0.8f, 1f), selPct)
			);
		transform.Find("Glow").SR().SetAlpha(KMath.Linear(0.15f, 0.4f, selPct));
		transform.SetScale(0.92f + 0.08f * selPct);
	}

    public void OnMouseEnter()
    {
        Audio.Play(Game.audio.hover, Vector3.zero);
        // Plays the hover sound, then MenuTree handles the change of selection.
        MenuTree.MouseEntered(gameObject);
    }

    public void OnMouseDown()
    {
        MenuTree.MouseClicked(gameObject);
    }
}
