/*
 * Plain data record holding tick, damage, player health, armor and XP numbers, critMult and
 * attribute strings.
 */
using System.Collections.Generic;

public class Sim_Dmg {
	public int tick, dmg, dmgPlrNum, dmgPlrHealth,dmgPlrArmor,xpAmt,xpPlrNum, xpPlrXP;
	public double critMult;
	public List<string> attributes;
}
