/*
 * One choosable value inside a RoomOption. Clicking it or activating it by gamepad stores the
 * value under the constraint's key in Game.options, closes the parent row, and sends the options.
 * Its highlight follows the mouse, or the controller's OPTION group when the parent and value
 * indices match.
 */
using Steamworks;
using System.Linq;

public class RoomOptionButton : kMonoBehaviour
{
	private int useType;

	private int index;

	private int parentIndex;

	private OptionConstraint constraint;

	private bool hover;

	private float hoverPct;

	public UnityEngine.GameObject optionGameObject;

	private void Start()
	{
        // The gamepad target is available only to the host while the parent option is open.
        GamePadPOI.Add(gameObject, delegate
        {
            OnMouseDown();
        }, () => (Game.me != null && Game.me.isHost() && optionGameObject.Comp<RoomOption>().open));
    }

	public void Init(OptionConstraint c, int index, int parentIndex)
	{
		this.index = index;
		this.parentIndex = parentIndex;
		constraint = c;
	}

	private void OnMouseDown()
	{
		Select();
	}

	public void Select()
	{
		Audio.Play(Game.audio.menu, UnityEngine.Vector3.zero);
		// Writes straight into the options table; SendOptions below pushes the change after the
		// parent row closes.
		Game.options.options[constraint.key] = constraint.vals[index];
		optionGameObject.Comp<RoomOption>().open = false;
		Game.options.SendOptions();
	}

	private void OnMouseEnter()
	{
		hover = true;
		ControllerMap_Room.group = ControllerMap_Room.Group.NONE;
	}

	private void OnMouseExit()
	{
		hover = false;
	}

	private void FixedUpdate()
	{
		// Rises 0.2 and falls 0.1 per step, clamped to [0, 1].
		hoverPct = UnityEngine.Mathf.Max(0f, UnityEngine.Mathf.Min(1f, (hover || (ControllerMap_Room.group == ControllerMap_Room.Group.OPTION && ControllerMap_Room.sel == parentIndex && ControllerMap_Room.sel2 == index)) ? (hoverPct + 0.2f) : (hoverPct - 0.1f)));
		base.transform.Find("Hover").SR().color = new UnityEngine.Color(1f, 1f, 1f, hoverPct);
		base.transform.Find("Value").TMP().SetColorGradient(new UnityEngine.Color(KMath.Linear(1f, 0f, hoverPct), KMath.Linear(1f, 0f, hoverPct), KMath.Linear(1f, 0f, hoverPct)), new UnityEngine.Color(KMath.Linear(0.8f, 0f, hoverPct), KMath.Linear(0.9f, 0.1f, hoverPct), KMath.Linear(1f, 0.2f, hoverPct)));
		base.transform.Find("Icon").SR().SetColorExceptAlpha(new UnityEngine.Color(KMath.Linear(0.9f, 0f, hoverPct), KMath.Linear(0.95f, 0.1f, hoverPct), KMath.Linear(1f, 0.2f, hoverPct)));
	}
}
