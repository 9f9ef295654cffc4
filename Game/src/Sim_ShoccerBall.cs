/// <summary>
/// Plain data record of a ball state at a tick: moving flag, position, velocity and bounce flag.
/// </summary>
public class Sim_ShoccerBall {
	public int tick;
	public bool moving;
	public double x, y, xvel, yvel;
	public bool isBounce;
}
