/// <summary>
/// Plain data record holding tick, id, x, y, tankId and awardMode integers.
/// </summary>
public class Sim_Gear {
	public int tick, id, x, y, tankId, awardMode;
}
