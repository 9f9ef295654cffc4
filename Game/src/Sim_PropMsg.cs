/// <summary>
/// Plain data record holding a tick, pid and a message string.
/// </summary>
public class Sim_PropMsg {
	public int tick, pid;
	public string msg;
}
