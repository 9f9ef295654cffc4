/*
 * Draws a single-line immediate-mode text field over this object's world position, sized in world
 * units. It filters the text and raises events for Enter, Escape and key presses. All work happens
 * in OnGUI, which runs for several events per frame, so flags suppress repeated Enter handling and
 * track shift transitions. The field appears only when Active is set and either canShowFunc
 * returns true, or no function is set and no overlay is showing.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;

public class InputText : kMonoBehaviour
{
	public enum InputTextAllowed
	{
		All,
		AlphaNumeric,
		AlphaNumericSpace
	}

	public bool Active = true;

	public float width;

	public float height;

	public float fontHeightPct = 0.4f;

	public Font font;

	public int maxChar = 256;

	public string inputText = "Hello World";

	public TextAnchor alignment;

	public Color fontColor = new Color(1f, 1f, 1f);

	private GUIStyle style;

	public Func<bool> canShowFunc;

	public InputText.InputTextAllowed allowed;

	/// <summary>
	/// This flag is set when an Enter KeyDown is handled and cleared by the next event whose key is
	/// neither Enter nor Escape, so back-to-back Enter events fire once.
	/// </summary>
	private bool enterDownLast;

	private bool shiftDownLast;

	private bool focus;

	public event Action EnterPressedWithContent;

	public event Action EnterPressed;

	public event Action EscapePressed;

	public event Action<KeyCode> KeyDown;

	public event Action<KeyCode> KeyUp;

	private void OnGUI()
	{
		if (this.Active && ((this.canShowFunc == null && !Utils.showingOverlay()) || (this.canShowFunc != null && this.canShowFunc())))
		{
			Event current = Event.current;
			if ((current.keyCode == KeyCode.Return || current.keyCode == KeyCode.KeypadEnter) && !this.enterDownLast && current.type == EventType.KeyDown)
			{
				this.enterDownLast = true;
				// The text is filtered before handlers read it.
				this.FixText();
				if (this.EnterPressed != null)
				{
					this.EnterPressed();
				}
				// This event fires only if text remains after filtering.
				if (this.EnterPressedWithContent != null && this.inputText.Length > 0)
				{
					this.EnterPressedWithContent();
				}
			}
			else if (current.keyCode == KeyCode.Escape)
			{
				if (this.EscapePressed != null)
				{
					this.EscapePressed();
				}
			}
			else
			{
				this.enterDownLast = false;
			}
			if (current.type == EventType.KeyDown && this.KeyDown != null)
			{
				if (this.KeyDown != null)
				{
					this.KeyDown(current.keyCode);
				}
			}
			else if (current.type == EventType.KeyUp && this.KeyUp != null && this.KeyUp != null)
			{
				this.KeyUp(current.keyCode);
			}
			// Shift is reported from the modifier flag. One LeftShift KeyDown is sent when it
			// turns on and one KeyUp when it turns off, whichever shift key is held.
			if (current.shift)
			{
				if (!this.shiftDownLast && this.KeyDown != null)
				{
					this.KeyDown(KeyCode.LeftShift);
				}
				this.shiftDownLast = true;
			}
			else
			{
				if (this.shiftDownLast && this.KeyUp != null)
				{
					this.KeyUp(KeyCode.LeftShift);
				}
				this.shiftDownLast = false;
			}
			Vector3 screenPos = base.transform.position;
			screenPos = Camera.main.WorldToScreenPoint(screenPos);
			// Screen coordinates grow upward, but GUI coordinates grow downward from the top.
			screenPos.y = (float)Camera.main.pixelHeight - screenPos.y;
			// This gives screen pixels per world unit for an orthographic camera. For example, 720
			// pixels with size 5 gives 72, so height 1 and a font fraction of 0.4 give a font size
			// of round(28.8) = 29.
			float pixelsPerUnit = (float)Camera.main.pixelHeight / (Camera.main.orthographicSize * 2f);
			this.FixText();
			this.style = new GUIStyle(GUI.skin.textField);
			this.style.fontSize = Mathf.RoundToInt(this.height * pixelsPerUnit * this.fontHeightPct);
			this.style.font = this.font;
			this.style.normal.background = null;
			this.style.normal.textColor = this.fontColor;
			this.style.active.background = null;
			this.style.hover.background = null;
			this.style.focused.background = null;
			this.style.alignment = this.alignment;
			GUI.skin.settings.cursorColor = this.fontColor;
			// Alignments not listed keep anchor 0,0, the same as LowerLeft, which puts the rect's
			// top-left corner at the object.
			float anchorX = 0f;
			float anchorY = 0f;
			if (this.alignment == TextAnchor.LowerLeft)
			{
				anchorX = 0f;
				anchorY = 0f;
			}
			else if (this.alignment == TextAnchor.MiddleLeft)
			{
				anchorX = 0f;
				anchorY = 0.5f;
			}
			else if (this.alignment == TextAnchor.MiddleCenter)
			{
				anchorX = 0.5f;
				anchorY = 0.5f;
			}
			else if (this.alignment == TextAnchor.MiddleRight)
			{
				anchorX = 1f;
				anchorY = 0.5f;
			}
			GUI.SetNextControlName("InputText");
			// The anchor shifts the rect so the object sits at that fraction of its width and
			// height. For example, MiddleCenter with width 4 at 72 px/unit starts the rect 144 px
			// left of the object.
			this.inputText = GUI.TextField(new Rect(screenPos.x - anchorX * this.width * pixelsPerUnit, screenPos.y - anchorY * this.height * pixelsPerUnit, this.width * pixelsPerUnit, this.height * pixelsPerUnit), this.inputText, this.style);
			// Text beyond maxChar, whether pasted or typed, is cut off after the field returns it.
			if (this.inputText.Length > this.maxChar)
			{
				this.inputText = this.inputText.Substring(0, this.maxChar);
			}
			// A requested focus is applied after the named field has been drawn, so
			// GUI.FocusControl can find it. The request is then cleared.
			if (this.focus)
			{
				GUI.FocusControl("InputText");
				this.focus = false;
			}
		}
	}

	public void FixText()
	{
		this.inputText = this.inputText.Replace("\n", string.Empty);
		this.inputText = this.inputText.Replace("\r", string.Empty);
		this.inputText = this.inputText.Replace("\r\n", string.Empty);
		if (this.allowed == InputText.InputTextAllowed.AlphaNumeric)
		{
			// AlphaNumeric strips everything except ASCII letters and digits; AlphaNumericSpace
			// also keeps spaces.
			Regex regex = new Regex("[^a-zA-Z0-9]");
			this.inputText = regex.Replace(this.inputText, string.Empty);
		}
		else if (this.allowed == InputText.InputTextAllowed.AlphaNumericSpace)
		{
			Regex regex = new Regex("[^a-zA-Z0-9 ]");
			this.inputText = regex.Replace(this.inputText, string.Empty);
		}
	}

	public void Focus()
	{
		this.focus = true;
	}
}
