/// <summary>
/// Plain data record holding a tick, a player number and a playSound flag.
/// </summary>
public class Sim_FireDust {
	public int  tick;
	public int playerNum;
	public bool playSound;
}
