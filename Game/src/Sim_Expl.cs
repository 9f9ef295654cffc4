/*
 * Plain data record for a timed explosion: tick range, position, radius, start/end colours, effect
 * name, screen shake and sound flags.
 */
using UnityEngine;

public class Sim_Expl {
	public int startTick, endTick, startExplTick;
    public double X, Y;
    public bool showCircle;
    public string effect;
    public int rad;
    public uint sClr, eClr;
	public int shakeIntensity, shakeLife;
	public bool makeSound;
}
