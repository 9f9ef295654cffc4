/*
 * Plain data record holding tick, cid, tid, a grapple flag and a list of CrateLootItem entries.
 */
using System.Collections.Generic;

public class Sim_Crate {
	public int tick, cid, tid;
	public bool grapple;
	public List<CrateLootItem> loots;
}
