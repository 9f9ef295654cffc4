/*
 * One row of the part picker, showing one part family. Init loads the family's current part, links
 * both arrows back to this row and lays out the row. Arrow clicks move through the family's parts
 * and equip only unlocked ones, then redraw the row and the tank.
 */
using UnityEngine;

public class PartPickerSlot : MonoBehaviour {

    public PartFamDef f;
    public int valIndex;

	// Use this for initialization
    public void Init(PartFamDef f, int index) {
        this.f = f;
        // valIndex is the part being shown, which can be locked and so differ from the part that
        // is equipped.
        valIndex = f.getCurrentIndex();
        transform.Find("Name").GetComponent<TextMesh>().text = f.title;
        transform.Find("leftArrow").GetComponent<PartPickerSlotArrow>().Init(this, true);
        transform.Find("rightArrow").GetComponent<PartPickerSlotArrow>().Init(this, false);
        // The background is shown only on even rows, which gives alternating stripes.
        transform.Find("Back").GetComponent<SpriteRenderer>().enabled = (index % 2 == 0);
        UpdateArrows();
    }

	void Update () {
	
	}

    public void ArrowClicked(bool left) {
        // The index is clamped to 0..parts.Length-1; pressing left at 0 gives -1 and clamps back
        // to 0.
        valIndex = Mathf.Max(0, Mathf.Min(f.parts.Length - 1, left ? valIndex - 1 : valIndex + 1));
        // Locked parts can still be browsed to, but only unlocked ones are saved to the garage.
        if (f.parts[valIndex].criteria.Unlocked()) {
            Me.partGarage.SetPart(f.index, f.parts[valIndex].key);
        }

        UpdateArrows();
        HubScreen_Parts.instance.UpdateTank();
    }

    void UpdateArrows() {
        transform.Find("Val").GetComponent<TextMesh>().text = f.parts[valIndex].criteria.Unlocked() ? f.parts[valIndex].name : "Locked";
        transform.Find("Val").GetComponent<TextMesh>().SetAlpha(f.parts[valIndex].criteria.Unlocked() ? 1f : 0.4f);
        // An arrow at the end of its range is dimmed to alpha 0.1.
        transform.Find("leftArrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, valIndex <= 0 ? 0.1f : 1f);
        transform.Find("rightArrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, valIndex >= f.parts.Length - 1 ? 0.1f : 1f);
        transform.Find("Lock").SR().enabled = !f.parts[valIndex].criteria.Unlocked();
        // A locked part shows the lock icon with its unlock description; an unlocked part clears
        // that text.
        transform.Find("Lock").transform.Find("Text").TM().text = f.parts[valIndex].criteria.Unlocked() ? "" : f.parts[valIndex].criteria.UnlockDesc();
    }
}
