/*
 * Mod entry with key "none" and name "None", with the key also available statically.
 */
using UnityEngine;

public class MOD_None : GameMod {

	public static string _key = "none";
	public override string key { get { return _key; } }

	public override string name { get { return "None"; } }
}
