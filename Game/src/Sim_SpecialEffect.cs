/// <summary>
/// Plain data record holding a tick range, a key string, four ints and one uint.
/// </summary>
public class Sim_SpecialEffect {
	public int startTick, endTick;
	public string key;
	public int i1,i2,i3,i4;
	public uint ui1;
}
