/// <summary>
/// Plain data record holding a tick, a double X/Y position and an integer rad.
/// </summary>
public class Sim_Deform {
	public int tick;
	public double X, Y;
	public int rad;
}
