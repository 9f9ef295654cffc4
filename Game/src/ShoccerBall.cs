/*
 * Mirrors a ball's state from network messages and moves it locally between them. Each physics
 * tick, while the moving flag is set, it adds velocity to position and subtracts gravity from
 * vertical velocity. Gravity scales with the square of the global speed, because velocity per tick
 * already scales with it once. A goal clears the trail.
 */
using UnityEngine;

public class ShoccerBall:MonoBehaviour{
	public static float GRAV = 0.04f*Round.GLOBAL_SPEED()*Round.GLOBAL_SPEED();
	/////////////
	public bool MOVING;
	public double x;
	public double y;
	public double xvel;
	public double yvel;
	/////////////
	void Start(){
		transform.Comp<TrailRenderer>().sortingOrder = -1;
	}
	public void GotMessage(Sim_ShoccerBall msg){
		MOVING = msg.moving;
		x = msg.x;
		y = msg.y;
		xvel = msg.xvel;
		yvel = msg.yvel;

		transform.SetXY(Map.toWorldX((float)x),Map.toWorldY((float)y));
	}
	public void Goal(){
		transform.Comp<TrailRenderer>().Clear();
	}
	void FixedUpdate(){
		if(MOVING){
			x += xvel;
			y += yvel;
			yvel -= GRAV;
			transform.SetXY(Map.toWorldX((float)x),Map.toWorldY((float)y));

			// Spin follows horizontal world position, so the ball turns as it rolls.
			transform.SetRotation(transform.position.x * -360);
		}
	}
}
