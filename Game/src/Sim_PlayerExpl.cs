/// <summary>
/// Plain data record holding tick, playerNum, senderNum, dropid and dropx integers.
/// </summary>
public class Sim_PlayerExpl {
	public int tick, playerNum, senderNum;
	public int dropid, dropx;
}
