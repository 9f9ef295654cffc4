/*
 * Each frame, picks which UI group the gamepad drives: the weapon grid, the item list, or
 * otherwise the tank. It turns left-stick directions and the A, B and X buttons into presses that
 * move one shared index, sel, over the open grid or list. In the TANK group, X opens the weapon
 * grid and Y the item list, resetting sel.
 */
using UnityEngine;

public class ControllerMap_Game : MonoBehaviour {
	public static int sel;
	public static int sel2;
	public static ControllerMap_Game.Group group = ControllerMap_Game.Group.TANK;
	
	void Update(){
		
		
		// The group is fixed before any press is handled. In the frame X opens the grid, its
		// CANCEL press is handled under TANK and ignored, so the grid does not close again at
		// once.
		group = WeaponSelector.instance.showingGrid ? ControllerMap_Game.Group.WEAPONS : (ItemSelector.instance.showing ? ControllerMap_Game.Group.ITEMS : ControllerMap_Game.Group.TANK);
		if(PopupDialog.dialog == null){
			if(GamePad.GetAxisDirPast(GamePad.Axis.LeftStick, GamePad.Dir.Up, 15, 4)){
				Pressed(ControllerMap_Game.Btn.UP);
			}
			if(GamePad.GetAxisDirPast(GamePad.Axis.LeftStick, GamePad.Dir.Down, 15, 4)){
				Pressed(ControllerMap_Game.Btn.DOWN);
			}
			if(GamePad.GetAxisDirPast(GamePad.Axis.LeftStick, GamePad.Dir.Left, 15, 4)){
				Pressed(ControllerMap_Game.Btn.LEFT);
			}
			if(GamePad.GetAxisDirPast(GamePad.Axis.LeftStick, GamePad.Dir.Right, 15, 4)){
				Pressed(ControllerMap_Game.Btn.RIGHT);
			}
			if(GamePad.GetButtonDown(GamePad.Button.A)){
				Pressed(ControllerMap_Game.Btn.SELECT);
			}
			if(GamePad.GetButtonDown(GamePad.Button.B) || GamePad.GetButtonDown(GamePad.Button.X)){
				Pressed(ControllerMap_Game.Btn.CANCEL);
			}
			if(group == ControllerMap_Game.Group.TANK){
				if(GamePad.GetButtonDown(GamePad.Button.X)){
					WeaponSelector.instance.ToggleGrid();
					sel = 0;
				}else if(GamePad.GetButtonDown(GamePad.Button.Y)){
					ItemSelector.instance.Toggle();
					sel = 0;
				}
			}
		}
	}
	
	/// <summary>
	/// The weapon grid is row-major with GRID_WID columns. UP moves back a row unless sel is in the
	/// first row. DOWN moves only when a box exists a full row below; with width 5 and 12 boxes, 6
	/// can go to 11 but 7 stays. LEFT and RIGHT stay within the row, and RIGHT never passes the
	/// last box.
	/// </summary>
	void Pressed(ControllerMap_Game.Btn b){
		if(group == ControllerMap_Game.Group.WEAPONS){
			if(b == ControllerMap_Game.Btn.UP){
				if(sel < WeaponSelector.instance.GRID_WID){
					return;
				}
				sel -= WeaponSelector.instance.GRID_WID;
				return;
			}else if(b == ControllerMap_Game.Btn.DOWN){
				if(sel < WeaponSelector.instance.gridBoxes.Count - WeaponSelector.instance.GRID_WID){
					sel += WeaponSelector.instance.GRID_WID;
					return;
				}
			}else if(b == ControllerMap_Game.Btn.LEFT){
				if(sel % WeaponSelector.instance.GRID_WID > 0){
					sel--;
					return;
				}
			}else if(b == ControllerMap_Game.Btn.RIGHT){
				if(sel % WeaponSelector.instance.GRID_WID < WeaponSelector.instance.GRID_WID -1 && sel != WeaponSelector.instance.gridBoxes.Count - 1){
					sel++;
					return;
				}
			}else if(b == ControllerMap_Game.Btn.SELECT){
				((GameObject)WeaponSelector.instance.gridBoxes.clampedGet(sel)).Comp<GridBox>().SelectCurrent();
				return;
			}else if(b == ControllerMap_Game.Btn.CANCEL){
				WeaponSelector.instance.ToggleGrid();
				return;
			}
		}else if(group == ControllerMap_Game.Group.ITEMS){
			// In the item list UP raises sel and DOWN lowers it. DOWN at 0 closes the list
			// instead.
			if(b == ControllerMap_Game.Btn.UP){
				if(sel < ItemSelector.instance.boxes.Count - 1){
					sel++;
					return;
				}
			}else if(b == ControllerMap_Game.Btn.DOWN){
				if(sel > 0){
					sel--;
					return;
				}
				ItemSelector.instance.Toggle();
				return;
			}else if(b == ControllerMap_Game.Btn.SELECT){
				((GameObject)ItemSelector.instance.boxes.clampedGet(sel)).Comp<ItemListBox>().SelectCurrent();
				return;
			}else if(b == ControllerMap_Game.Btn.CANCEL){
				ItemSelector.instance.Toggle();
				return;
			}
		}
	}
	public enum Btn {
		LEFT,
		RIGHT,
		UP,
		DOWN,
		SELECT,
		CANCEL
	}
	public enum Group {
		TANK,
		WEAPONS,
		ITEMS
	}
}
