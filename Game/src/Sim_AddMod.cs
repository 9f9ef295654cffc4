/// <summary>
/// Plain data record holding a tick, an add flag, a mod string and tid.
/// </summary>
public class Sim_AddMod {
	public int tick;
	public bool add;
	public string mod;
	public int tid;
}
