/// <summary>
/// Plain data record holding a tick, tid and an XP amount.
/// </summary>
public class Sim_MiscXP {
	public int tick, tid, XP;
}
