/*
 * Turns arrow keys, the gamepad left stick and the A, B and X buttons into focus movement across
 * the room screen: the menu buttons, the game option slots, each open option's buttons, the map
 * button, the map picker grid and its theme row. Update turns raw input into one Btn value per
 * press, and Pressed moves focus according to the current Group. State is kept in the static
 * fields group, sel and sel2, so the focus survives between frames. Selecting an entry calls the
 * select or Select method on the component of the object in focus.
 */
using UnityEngine;

public class ControllerMap_Room : MonoBehaviour {
	public enum Group {
		NONE, MENU, OPTIONLIST, OPTION, MAP, MAPSEL, MAPSEL_THEME
	}
	/// <summary>
	/// The area that has focus. NONE means nothing is focused yet, and the first press of any
	/// button only picks a starting area.
	/// </summary>
	public static Group group = Group.NONE;
	public enum Btn {
		LEFT, RIGHT, UP, DOWN, SELECT, CANCEL
	}
	/// <summary>
	/// Index within the focused group: a menu button, an option slot, a map box or a theme.
	/// Entering a group resets it.
	/// </summary>
	public static int sel = 0;
	/// <summary>
	/// Button index inside the option slot given by sel. It is used only while group is OPTION.
	/// </summary>
	public static int sel2 = 0;

	void Update() {
		// All input is ignored while a popup dialog is open, so keys cannot move focus behind it.
		if(PopupDialog.dialog != null) return;
		
		if(Input.GetKeyDown(KeyCode.UpArrow) || GamePad.GetAxisDirPast(GamePad.Axis.LeftStick, GamePad.Dir.Up)) { Pressed(Btn.UP); }
		if(Input.GetKeyDown(KeyCode.DownArrow) || GamePad.GetAxisDirPast(GamePad.Axis.LeftStick, GamePad.Dir.Down)) { Pressed(Btn.DOWN); }
		if(Input.GetKeyDown(KeyCode.LeftArrow) || GamePad.GetAxisDirPast(GamePad.Axis.LeftStick, GamePad.Dir.Left)) { Pressed(Btn.LEFT); }
		if(Input.GetKeyDown(KeyCode.RightArrow) || GamePad.GetAxisDirPast(GamePad.Axis.LeftStick, GamePad.Dir.Right)) { Pressed(Btn.RIGHT); }

		if(Input.GetKeyDown(KeyCode.Return) || GamePad.GetButtonDown(GamePad.Button.A)) { Pressed(Btn.SELECT); }
		if(Input.GetKeyDown(KeyCode.Escape) || GamePad.GetButtonDown(GamePad.Button.B) || GamePad.GetButtonDown(GamePad.Button.X)) { Pressed(Btn.CANCEL); }
	}

	void Pressed(Btn b) {
		if(group == Group.NONE) {
			// This press is used up by giving focus. The map picker gets focus if it is open, and
			// the menu otherwise.
			if(RoomMapSel.instance.showing) { group = Group.MAPSEL; sel = 0; }
			else { group = Group.MENU; sel = 0; }
			return;
		}

		if(group == Group.MENU) {
			if(b == Btn.UP) {
				if(sel == 0) {
					// Only the host can move up from the top menu button into the option list. It
					// lands on the last slot.
					if(Game.me.isHost())
					{ group = Group.OPTIONLIST; sel = GameOptionsHolder.instance.slots.Count - 1; }
				}
				else { sel--; }
			}
			else if(b == Btn.DOWN) {
				if(sel < RoomControllerList.instance.btns.Count - 1) { sel++; }
			}
			else if(b == Btn.SELECT) {
				Audio.Play(Game.audio.menu);
				GameObject but = RoomControllerList.instance.btns.clampedGet(sel);
				but.Comp<RoomMenuBtn>().select();
			}
		}
		else if(group == Group.OPTIONLIST) {
			if(b == Btn.UP) {
				// Pressing UP from the first option slot moves focus to the map button above the
				// list.
				if(sel == 0) { group = Group.MAP; sel = 0; }
				else { sel--; }
			}
			else if(b == Btn.DOWN) {
				if(sel < GameOptionsHolder.instance.slots.Count - 1) { sel++; }
				else { group = Group.MENU; sel = 0; }
			}
			else if(b == Btn.SELECT) {
				// The button in the slot is chosen by sel2, and sel keeps pointing at the slot.
				group = Group.OPTION; sel2 = 0;
			}
			else if(b == Btn.CANCEL) {
				group = Group.MENU; sel = 0;
			}
		}
		else if(group == Group.OPTION) {
			// The option's buttons form rows of numPerRow, and UP adds one row. With 3 per row and
			// 7 buttons, UP from index 2 goes to 5, and UP from 5 closes the option because 5 is
			// not below 7 - 3 = 4.
			int numPerRow = GameOptionsHolder.instance.slots.clampedGet(sel).Comp<RoomOption>().numPerRow;
			if(b == Btn.UP) {
				if(sel2 < GameOptionsHolder.instance.slots.clampedGet(sel).Comp<RoomOption>().buttons.Count - numPerRow) {
					sel2 += numPerRow;
				}
				else {
					GameOptionsHolder.instance.slots.clampedGet(sel).Comp<RoomOption>().Close();
					group = Group.OPTIONLIST;
				}
			}
			else if(b == Btn.DOWN) {
				if(sel2 >= numPerRow) { sel2 -= numPerRow; }
				else {
					GameOptionsHolder.instance.slots.clampedGet(sel).Comp<RoomOption>().Close();
					group = Group.OPTIONLIST;
					// Pressing DOWN from the first row closes this option and moves to the next
					// slot, or to the first menu button after the last slot.
					if(sel < GameOptionsHolder.instance.slots.Count - 1) { sel++; }
					else { group = Group.MENU; sel = 0; }
				}
			}
			else if(b == Btn.LEFT) {
				if(sel2 > 0) { sel2--; }
			}
			else if(b == Btn.RIGHT) {
				int max = GameOptionsHolder.instance.slots.clampedGet(sel).Comp<RoomOption>().buttons.Count;
				if(sel2 < max - 1) { sel2++; }
			}
			else if(b == Btn.SELECT) {
				// Focus goes back to the option list before the button's Select runs.
				group = Group.OPTIONLIST;
				GameOptionsHolder.instance.slots.clampedGet(sel)
				.Comp<RoomOption>().buttons.clampedGet(sel2)
				.Comp<RoomOptionButton>().Select();
			}
			else if(b == Btn.CANCEL) {
				GameOptionsHolder.instance.slots.clampedGet(sel).Comp<RoomOption>().Close();
				group = Group.OPTIONLIST;
			}
		}
		else if(group == Group.MAP) {
			if(b == Btn.DOWN) {
				group = Group.OPTIONLIST; sel = 0;
			}
			else if(b == Btn.SELECT) {
				Audio.Play(Game.audio.menu);
				RoomMapSel.instance.Show();
				group = Group.MAPSEL; sel = 0; sel2 = 0;
			}
			else if(b == Btn.CANCEL) {
				group = Group.MENU; sel = 0;
			}
		}
		else if(group == Group.MAPSEL) {
			if(b == Btn.UP) {
				if(sel < RoomMapSel.PER_ROW) {
					group = Group.MAPSEL_THEME;
					// Leaving the top row of the picker, column c maps to theme index c * 4 + 2.
					// For example, column 1 gives theme 6.
					sel = sel * 4 + 2;
				}
				else { sel -= RoomMapSel.PER_ROW; }
			}
			else if(b == Btn.DOWN) {
				// Focus moves down only when a box exists a full row below.
				if(sel < RoomMapSel.instance.boxes.Count - RoomMapSel.PER_ROW) { sel += RoomMapSel.PER_ROW; }
			}
			else if(b == Btn.LEFT) {
				if(sel % RoomMapSel.PER_ROW > 0) { sel--; }
			}
			else if(b == Btn.RIGHT) {
				if(sel % RoomMapSel.PER_ROW < RoomMapSel.PER_ROW - 1) {
					// Focus stays within its row and never goes past the last box, even in a
					// partly filled final row.
					if(sel != RoomMapSel.instance.boxes.Count - 1) { sel++; }
				}
			}
			else if(b == Btn.SELECT) {
				RoomMapSel.instance.boxes.clampedGet(sel).Comp<RoomMapSelBox>().Select();
			}
			else if(b == Btn.CANCEL) {
				RoomMapSel.instance.Hide();
				group = Group.MAP;
			}
		}
		else if(group == Group.MAPSEL_THEME) {
			if(b == Btn.DOWN) {
				// Going back down from the themes always lands on the first box.
				group = Group.MAPSEL; sel = 0;
			}
			else if(b == Btn.LEFT) {
				if(sel > 0) { sel--; }
			}
			else if(b == Btn.RIGHT) {
				if(sel < RoomMapSel.instance.themes.Count - 1) { sel++; }
			}
			else if(b == Btn.SELECT) {
				RoomMapSel.instance.themes.clampedGet(sel).Comp<RoomMapSelTheme>().Select();
			}
			else if(b == Btn.CANCEL) {
				RoomMapSel.instance.Hide();
				group = Group.MAP;
			}
		}
	}
}
