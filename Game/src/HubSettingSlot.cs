/*
 * Shows one settings row with the setting's name and its current value, and steps through the
 * setting's value list using two arrow children. Each step is saved through Settings.Change. Init
 * must run first, because it stores the setting and wires up the arrows.
 */
using UnityEngine;

public class HubSettingSlot : MonoBehaviour
{
	public HubSetting s;

	public int valIndex;

	public void Init(HubSetting s, int index)
	{
		this.s = s;
		// Uses the saved choice index if one exists for this key, otherwise the setting's default
		// index.
		this.valIndex = ((!Settings.choices.ContainsKey(s.key)) ? s.defaultVal() : Settings.choices[s.key]);
		base.transform.Find("Name").GetComponent<TextMesh>().text = s.name;
		base.transform.Find("leftArrow").GetComponent<HubSettingSlotArrow>().Init(this, true);
		base.transform.Find("rightArrow").GetComponent<HubSettingSlotArrow>().Init(this, false);
		// Only even rows show a background, which gives the list alternating stripes.
		base.transform.Find("Back").GetComponent<SpriteRenderer>().enabled = (index % 2 == 0);
		this.UpdateArrows();
	}

	private void Update()
	{
	}

	public void ArrowClicked(bool left)
	{
		// The index is clamped to the value list. For example, with 3 values at index 2, a right
		// click stays at 2, and at index 0 a left click stays at 0. The value is saved either way.
		this.valIndex = Mathf.Max(0, Mathf.Min(this.s.values.Length - 1, (!left) ? (this.valIndex + 1) : (this.valIndex - 1)));
		Settings.Change(this.s.key, this.valIndex);
		this.UpdateArrows();
	}

	private void UpdateArrows()
	{
		base.transform.Find("Val").GetComponent<TextMesh>().text = this.s.values[this.valIndex];
		// An arrow fades to alpha 0.1 when it cannot move the index any further in its direction.
		base.transform.Find("leftArrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, (this.valIndex <= 0) ? 0.1f : 1f);
		base.transform.Find("rightArrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, (this.valIndex >= this.s.values.Length - 1) ? 0.1f : 1f);
	}
}
