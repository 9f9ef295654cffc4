// Stand-in for UnityEngine.Resources: every asset is a blank placeholder of the requested type, named after its path.
// A folder holds only the placeholders its callers index without a fallback (C_Weapons.cs: regProj, regTrail, regExpl),
// and the projectile prefabs and effects named for weapon families (the host puts the game's script of each name on it).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using StandIn;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, string[]> folders = new Dictionary<string, string[]>
		{
			{ "ProjSprites", new[] { "regProj" } },
			{ "Trails", new[] { "regTrail" } },
			{ "Expls", new[] { "regExpl" } },
			{ "ProjPrefabs", new[] { "bfgProjPrefab", "goldfishProjPrefab", "jackProjPrefab", "jackpotProjPrefab", "kamikazeProjPrefab", "pixelProjPrefab",
				"sawbladeProjPrefab", "shadowProjPrefab", "stickybombProjPrefab", "syncletProjPrefab", "threedbombProjPrefab", "witchProjPrefab", "DiscoPartProjPrefab" } },
			{ "Effects", new[] { "blackholeEffect", "bounceEffect", "bulletEffect", "discoballEffect", "glintEffect", "godrayEffect", "laserbeamEffect",
				"mmcheckEffect", "partitionEffect", "pinpointEffect", "raincloudEffect", "ringerEffect", "shankEffect", "shockwaveEffect" } },
		};

		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static T Load<T>(string path) where T : Object => (T)Placeholder(typeof(T), path);

		public static T[] LoadAll<T>(string path) where T : Object
		{
			if (!folders.TryGetValue(path, out string[] names)) return new T[0];
			return Array.ConvertAll(names, n => (T)Placeholder(typeof(T), path + "/" + n));
		}

		static Object Placeholder(Type type, string path)
		{
			string key = type.FullName + ":" + path;
			if (loaded.TryGetValue(key, out Object o)) return o;
			string name = path.Substring(path.LastIndexOf('/') + 1);
			if (type == typeof(GameObject)) o = Engine.CreatePrefab(name);
			else if (type.GetConstructor(Type.EmptyTypes) != null) o = (Object)Activator.CreateInstance(type);
			else o = (Object)RuntimeHelpers.GetUninitializedObject(type);
			o.name = name;
			return loaded[key] = o;
		}
	}
}
