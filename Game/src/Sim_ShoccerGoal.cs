/// <summary>
/// Plain data record of a goal at a tick: which side scored and both teams' point totals.
/// </summary>
public class Sim_ShoccerGoal {
	public int tick;
	public bool leftSide;
	public int t1Pts, t2Pts;
}
