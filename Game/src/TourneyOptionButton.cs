/*
 * One choice inside an opened TourneyOption. Clicking it writes its value into the tournament
 * options under the constraint's key, closes the parent row and sends the options. Init must run
 * first to set the constraint and value index, and optionGameObject must point at the parent row,
 * which both the click and the gamepad check read.
 */
using UnityEngine;

public class TourneyOptionButton : kMonoBehaviour
{
    private int index;
    private OptionConstraint constraint;
	public GameObject optionGameObject = null;

	private bool hover;
	private float hoverPct;

	void Start()
	{
		GamePadPOI.Add(gameObject, OnMouseDown, () => Tournament.me != null && Tournament.me.isHost() && optionGameObject.Comp<TourneyOption>().open);
	}

	public void Init(OptionConstraint c, int index)
	{
		this.index = index;
		constraint = c;
	}

	void OnMouseDown()
	{
        Audio.Play(Game.audio.menu, Vector3.zero);
		Tournament.options.options[constraint.key] = constraint.vals[index];
		optionGameObject.Comp<TourneyOption>().open = false;
		Tournament.options.SendOptions();
	}

    void OnMouseEnter()
    {
        hover = true;
    }

    void OnMouseExit()
    {
        hover = false;
    }

	void FixedUpdate()
	{
		hoverPct = Mathf.Max(0, Mathf.Min(1, hover || GamePadPOI.isSel(gameObject) ? hoverPct + 0.2f : hoverPct - 0.1f));
		transform.Find("Hover").SR().color = new Color(1f,1f,1f,hoverPct);
		// Only the colour follows hover here. The alpha is kept as it is, because the parent row
		// fades it in and out.
		transform.Find("Value").TMP().color = new Color(KMath.Linear(1f, 0, hoverPct), KMath.Linear(1f, 0.1f, hoverPct), KMath.Linear(1f, 0.2f, hoverPct), transform.Find("Value").TMP().color.a);
	}
}
