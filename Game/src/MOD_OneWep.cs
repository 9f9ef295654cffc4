/*
 * Mod entry with key "ow" and name "One Weapon", with the key also available statically.
 */
using UnityEngine;

public class MOD_OneWep : GameMod {

	public static string _key = "ow";
	public override string key { get { return _key; } }

	public override string name { get { return "One Weapon"; } }
}
