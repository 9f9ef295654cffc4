/*
 * Leaves a trail of square pixels behind a projectile on a 0.05-unit world grid. Each Update
 * spawns a pixel in the cell under the object if none is there yet. It fades every pixel from
 * white to the projectile color over 50 frames.
 */
using UnityEngine;
using System.Collections.Generic;
public class pixelProj : MonoBehaviour {
	public GameObject pixelSquarePrefab;

	Proj p;

	public List<GameObject> pixels = new List<GameObject>();

	float pixelSize = 0.05f;

	public Dictionary<GameObject, Vector3> POSs = new Dictionary<GameObject, Vector3>();
	public Dictionary<GameObject, int> HASHs = new Dictionary<GameObject, int>();
	public Dictionary<GameObject, int> AGEs = new Dictionary<GameObject, int>();

	Color c = Color.white;

	void Start () {
		p = GetComponentInParent<Proj>();
		if (p != null) {
			c = Utils.intToColorA(p.p.projClr);
		}
	}
	
	void Update () {
		int x = Mathf.RoundToInt(transform.position.x / pixelSize);
		int y = Mathf.RoundToInt(transform.position.y / pixelSize);

		// Cell key, e.g. cell (3, 7) gives 3007.
		int hash = x*1000 + y;

		if (!HASHs.ContainsValue(hash)) {
			GameObject pixel = Spawn.GO(pixelSquarePrefab, transform, 0, 0, 0);
			pixel.transform.SetGlobalScale(pixelSize);
			pixel.transform.position = new Vector3(x*pixelSize, y*pixelSize, 0);
			POSs[pixel] = new Vector3(pixel.transform.position.x, pixel.transform.position.y, 0);
			HASHs[pixel] = hash;
			AGEs[pixel] = 0;
			pixels.Add(pixel);
		}

		foreach (var pixel in pixels) {
			// Pixels are children of this moving object, so each frame pins them back to their
			// stored world position.
			pixel.transform.position = POSs[pixel];

			AGEs[pixel]++;
			if (AGEs[pixel] <= 50) {
				pixel.transform.SR().color = Color.Lerp(Color.white, c, AGEs[pixel]/50f);
			}
			else {
				pixel.transform.SR().color = c;
			}
		}
	}
}
