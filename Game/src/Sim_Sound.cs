/// <summary>
/// Plain data record holding a tick and a single integer i1.
/// </summary>
public class Sim_Sound {
	public int tick;
	public int i1;
}
