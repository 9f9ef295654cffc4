using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Glows that follow projectiles in flight, in each one's glow colour and scale (none for a scale
/// of 0); a glow goes when its projectile's life is over.
/// </summary>
public static class ProjGlows {

	public static GameObject prefab;

	static List<KeyValuePair<Proj, GameObject>> glows = new List<KeyValuePair<Proj, GameObject>>();

	public static void NewProj(Proj p) {
		if (p.p.glowScl <= 0) return;
		GameObject g = Spawn.GO(prefab, null, p.transform.position.x, p.transform.position.y, 0f);
		g.SR().color = Utils.intToColorA(p.p.glowClr);
		g.transform.SetScale(p.p.glowScl);
		glows.Add(new KeyValuePair<Proj, GameObject>(p, g));
	}

	public static void OnFrm() {
		for (int i = glows.Count - 1; i >= 0; i--) {
			Proj p = glows[i].Key;
			if (p == null || p.age >= p.life) {
				Object.Destroy(glows[i].Value);
				glows.RemoveAt(i);
			} else {
				glows[i].Value.transform.SetXY(p.transform.position.x, p.transform.position.y);
			}
		}
	}

	public static void Clear() {
		foreach (KeyValuePair<Proj, GameObject> g in glows)
			Object.Destroy(g.Value);
		glows.Clear();
	}
}
