/// <summary>
/// Plain data record for a projectile over a tick range: start position, velocity, acceleration,
/// display number, trail, sprite, glow and colour settings, motion number and parameter, radius,
/// rotation, ids and a tracer flag.
/// </summary>
public class Sim_Proj
{
	public int startTick, endTick, startProjTick;
	public double X, Y;
	public double Xvel, Yvel, Xacc, Yacc;
	public int dispNum;
	public string trailType, pSprite;
	public uint projClr;
	public double trailSizeMult;
	public uint sClr, eClr;
	public int motionNum, motionParam;
	public int rad, rot;
	public int tid, id, parentid;
	public uint glowClr; public float glowScl;
	public bool showTracer;
}
