/// <summary>
/// Plain data record holding a tick, tid and a new x value.
/// </summary>
public class Sim_Teleport {
	public int tick, tid, newX;
}
