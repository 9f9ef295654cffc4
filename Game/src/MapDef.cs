/*
 * Bundles one map's settings into public fields set once by the constructor, which performs no
 * checks or copying.
 */
using UnityEngine;

public class MapDef {
    public string name;
    public float xpMult;
    public Criteria criteria;
    public short[] teamTanks;
    public short[] ffaTanks;
    public short[] hpa;
    public bool random;

    /// <summary>
    /// The arrays are stored by reference, so later changes by the caller show through; random is
    /// false unless given.
    /// </summary>
    public MapDef(string name, float xpMult, Criteria criteria, short[] teamTanks, short[] ffaTanks, short[] hpa, bool random = false) {
        this.name = name;
        this.xpMult = xpMult;
        this.criteria = criteria;
        this.teamTanks = teamTanks;
        this.ffaTanks = ffaTanks;
        this.hpa = hpa;
        this.random = random;
    }
}
