/*
 * A game mod, registered under the key held in _key, whose constructor turns off items.
 */
using UnityEngine;
using DG.Tweening;

public class MOD_LevelField : GameMod
{
	public static string _key = "lf";
	
	public MOD_LevelField()
	{
		allowItems = false;
	}
	
	public override string key
	{
		get
		{
			return _key;
		}
	}
	
	public override string name
	{
		get
		{
			return "Level Field";
		}
	}
}
