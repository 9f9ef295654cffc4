/*
 * Moves the local player's tank left or right. Each physics tick FixedUpdate checks canMove and
 * reads the A/D keys or the left stick. It asks generateXSpeed for a slope-dependent step and
 * spends one fuel per step taken. Position is not sent every tick: SendMove fires once when
 * movement stops, or through ImFiring before a shot, with movedLastFrm as the shared state.
 */
using System;
using UnityEngine;

public static class Movement
{
	public static bool movedLastFrm = false;

	public static bool canMove()
	{
		// Any one of these blocks movement, including an emp mod on the tank or a shot already
		// fired.
		if (Game.round == null || Game.round.me == null || !Game.round.me.alive || Simulator.running || Game.round.me.fuel <= 0 || !Tutorial.CanMove() || Game.round.me.hasMod("emp") || Firing.firedYet)
		{
			return false;
		}
		return Game.round.PREGAME_MOVE || (Game.round.me.myTurn() && Game.round.canMove);
	}

	public static void FixedUpdate()
	{
		if (Game.round != null && Game.round.me != null)
		{
			bool moved = false;
			if (Movement.canMove() && !GameChatBox.instance.showingChat)
			{
				if (Input.GetKey(KeyCode.A) || (ControllerMap_Game.group == ControllerMap_Game.Group.TANK && GamePad.GetAxis(GamePad.Axis.LeftStick, true, false).x < -0.5f))
				{
					float step = (float)Movement.generateXSpeed(Game.round.me.x, Game.round.me.speed, Game.round.me.traction, true, true);
					// The step is taken only if repeated steps from here can reach the floored
					// target without hitting a zero step first.
					if (step > 0f && Movement.CanGetToInt(Mathf.FloorToInt(Game.round.me.x - step), true))
					{
						Game.round.me.x = Game.round.me.x - step;
						Game.round.me.fuel--;
						moved = true;
					}
				}
				else
				{
					if (Input.GetKey(KeyCode.D) || (ControllerMap_Game.group == ControllerMap_Game.Group.TANK && GamePad.GetAxis(GamePad.Axis.LeftStick, true, false).x > 0.5f))
					{
						float step = (float)Movement.generateXSpeed(Game.round.me.x, Game.round.me.speed, Game.round.me.traction, false, true);
						if (step > 0f && Movement.CanGetToInt(Mathf.CeilToInt(Game.round.me.x + step), false))
						{
							Game.round.me.x = Game.round.me.x + step;
							Game.round.me.fuel--;
							moved = true;
						}
					}
				}
			}
			// The final position is sent on the first tick after movement stops, so one Move goes
			// out per stretch of movement rather than one per tick.
			if (Movement.movedLastFrm && !moved)
			{
				Movement.SendMove();
			}
			Movement.movedLastFrm = moved;
		}
	}

	public static void SendMove()
	{
		if (PIO.gameConn != null && Game.round != null && Game.round.me != null)
		{
			PIO.gameConn.Send("Move", new object[]
			{
				Game.round.me.id,
				Game.round.me.x,
				Game.round.me.fuel
			});
		}
	}

	public static void ImFiring()
	{
		if (Movement.movedLastFrm)
		{
			Movement.SendMove();
		}
	}

	/// <summary>
	/// Steps forward from the current x in simulation. Returns true once x reaches or passes destX,
	/// and false if a step of zero or less comes first.
	/// </summary>
	public static bool CanGetToInt(int destX, bool left)
	{
		float x = Game.round.me.x;
		while (true)
		{
			float step = (float)Movement.generateXSpeed(x, Game.round.me.speed, Game.round.me.traction, left, true);
			if (left)
			{
				x -= step;
				if (x <= (float)destX)
				{
					break;
				}
			}
			else
			{
				x += step;
				if (x >= (float)destX)
				{
					break;
				}
			}
			if (step <= 0f)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Returns zero within 10 of the left edge or beyond 990 on the right. Otherwise the step is sp
	/// times the mean cosine of the slope at x and at the next two positions in the direction of
	/// travel.
	/// </summary>
	public static double generateXSpeed(double x, double sp, double tr, bool left, bool checkStuck = true)
	{
		if (x <= 10.0 && left)
		{
			return 0.0;
		}
		if (x >= 990.0 && !left)
		{
			return 0.0;
		}
		double angle = Map.getAngle(x);
		double angle2 = left ? Map.getAngle(x - 1.0) : Map.getAngle(x + 1.0);
		double angle3 = left ? Map.getAngle(x - 2.0) : Map.getAngle(x + 2.0);
		double avgCos = (Math.Cos(angle * Math.PI / 180.0) + Math.Cos(angle2 * Math.PI / 180.0) + Math.Cos(angle3 * Math.PI / 180.0)) / 3.0;
		double speed = sp * avgCos;
		// A step passes when steepness (1 minus mean cosine) is below traction. For example, tr
		// 0.2 and mean cosine 0.9 give 0.1 < 0.2, so sp 2 yields 1.8. A tank stuck both ways may
		// still move right on a negative angle or left on a positive one.
		if (1.0 - avgCos < tr || (checkStuck && Movement.Stuck(x, sp, tr) && ((!left && angle < 0.0) || (left && angle > 0.0))))
		{
			return speed;
		}
		return 0.0;
	}

	public static bool Stuck(double x, double sp, double tr)
	{
		// checkStuck is false here so the call does not recurse. The result is true only when
		// neither direction passes the traction test.
		return Movement.generateXSpeed(x, sp, tr, true, false) == 0.0 && Movement.generateXSpeed(x, sp, tr, false, false) == 0.0;
	}
}
