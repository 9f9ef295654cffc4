using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The game controller over the engine's input: buttons are KeyCode.JoystickButton0..7 (in the order of Button), sticks,
/// d-pad and triggers are Input axes ("Horizontal"/"Vertical" for the left stick, "RightStickX"/"RightStickY",
/// "DpadX"/"DpadY", "RightTrigger"; up is +y). Global calls FixedUpdate every tick (it counts how long each
/// stick direction is held) and LateUpdate every frame (it keeps this frame's state, so edges are seen once a frame).
/// Reads nothing while the "Game Controller" setting is off.
/// </summary>
public static class GamePad
{
	public enum Button { A, B, X, Y, LeftShoulder, RightShoulder, Back, Start }
	public enum Axis { LeftStick, RightStick, Dpad }
	public enum Dir { Up, Down, Left, Right }
	public enum Trigger { RightTrigger }

	const float DEAD_ZONE = 0.2f, PAST = 0.5f;
	static readonly string[,] axisNames = { { "Horizontal", "Vertical" }, { "RightStickX", "RightStickY" }, { "DpadX", "DpadY" } };

	/// <summary>True from the last controller input until the mouse is next used.</summary>
	public static bool ACTIVE;

	static readonly Vector2[] lastAxes = new Vector2[3];
	static readonly int[,] heldTicks = new int[3, 4];
	static Vector3 lastMouse;

	/// <summary>The virtual-joystick driver feeds phantom input, so the controller setting defaults to off where it is installed.</summary>
	public static bool isVJoyInstalled()
	{
		return Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "vJoy"));
	}

	static KeyCode Key(Button b) => KeyCode.JoystickButton0 + (int)b;

	public static bool GetButton(Button b) => Settings.gpad && Input.GetKey(Key(b));

	public static bool GetButtonDown(Button b) => Settings.gpad && Input.GetKeyDown(Key(b));

	public static float GetTrigger(Trigger t) => Settings.gpad ? Input.GetAxis(t.ToString()) : 0f;

	/// <summary>The axis, x right and y up. deadZone: values under 0.2 in length read 0; clamp: the length is at most 1.</summary>
	public static Vector2 GetAxis(Axis a, bool deadZone = true, bool clamp = true)
	{
		if (!Settings.gpad) return Vector2.zero;
		Vector2 v = new Vector2(Input.GetAxis(axisNames[(int)a, 0]), Input.GetAxis(axisNames[(int)a, 1]));
		if (deadZone && v.magnitude < DEAD_ZONE) return Vector2.zero;
		if (clamp && v.magnitude > 1f) return v.normalized;
		return v;
	}

	/// <summary>True in the frame the axis goes past the threshold (in length).</summary>
	public static bool GetAxisPast(Axis a, float threshold)
	{
		return GetAxis(a).magnitude > threshold && lastAxes[(int)a].magnitude <= threshold;
	}

	/// <summary>
	/// True in the frame the axis goes past half way in the direction; held there, true again firstDelay ticks after that
	/// and then every repeatRate ticks (0, 0: no repeat).
	/// </summary>
	public static bool GetAxisDirPast(Axis a, Dir d, int firstDelay = 0, int repeatRate = 0)
	{
		if (!Past(GetAxis(a), d)) return false;
		if (!Past(lastAxes[(int)a], d)) return true;
		int after = heldTicks[(int)a, (int)d] - 1 - firstDelay;
		return repeatRate > 0 && after >= 0 && after % repeatRate == 0;
	}

	static bool Past(Vector2 v, Dir d)
	{
		switch (d)
		{
			case Dir.Up: return v.y > PAST;
			case Dir.Down: return v.y < -PAST;
			case Dir.Left: return v.x < -PAST;
			default: return v.x > PAST;
		}
	}

	public static void FixedUpdate()
	{
		for (int a = 0; a < 3; a++)
		{
			Vector2 v = GetAxis((Axis)a);
			if (v.magnitude > 0f) ACTIVE = true;
			for (int d = 0; d < 4; d++) heldTicks[a, d] = Past(v, (Dir)d) ? heldTicks[a, d] + 1 : 0;
		}
		for (Button b = Button.A; b <= Button.Start; b++)
			if (GetButton(b)) ACTIVE = true;
	}

	public static void LateUpdate()
	{
		for (int a = 0; a < 3; a++) lastAxes[a] = GetAxis((Axis)a);
		if (Input.GetMouseButton(0) || (Input.mousePosition - lastMouse).magnitude > 0f) ACTIVE = false;
		lastMouse = Input.mousePosition;
	}
}
