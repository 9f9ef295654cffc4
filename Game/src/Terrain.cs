/*
 * Draws the ground as a mesh rebuilt from Map.hpa whenever the contents of that height array
 * change. Redraw builds three vertices per map column: the surface height, a lower inner boundary
 * (dirttops) worked out from smoothed rock heights, and a fixed bottom at map y -40. Four
 * triangles join each pair of neighbouring columns into an upper band and a lower band. ResetColor
 * sets the lights either from Map.gradient (white key light plus left and right coloured lights)
 * or from the flat Map.color.
 */
using UnityEngine;

public class Terrain : kMonoBehaviour {
	Vector3[] newVertices;
	Vector3[] newNormals;
	Vector2[] newUV;
	int[] newTriangles;
	Color[] colors;

	public static Terrain instance;

	Mesh mesh;
	/// <summary>
	/// Starts empty, so the first non-empty height array counts as changed and gets drawn.
	/// </summary>
	short[] oldHpa = new short[0];
	
	void Awake() {
		instance = this;
	}

	/// <summary>
	/// Normals and colours are sized at three per map column. colors stays all white and is reused
	/// by every Redraw, while newNormals is rebuilt there.
	/// </summary>
	void Start () {
		if (Application.loadedLevelName == "Game") {
			ResetColor ();
		}
		
		mesh = new Mesh ();
		GetComponent<MeshFilter>().mesh = mesh;
		GetComponent<MeshRenderer>().GetComponent<Renderer>().sortingLayerName = "Background";

		newNormals = new Vector3[Map.LEN * 3];
		for (int x = 0; x < newNormals.Length; x++) {
			newNormals[x] = new Vector3(0,0,-1);
		}
		colors = new Color[Map.LEN * 3];
		for (int x = 0; x < colors.Length; x++) {
			colors[x] = new Color(1,1,1,1);
		}
	}
	
	public void ResetColor() {
		if (Map.gradient != null) {
			transform.Find ("Light").Comp<Light>().color = Color.white;
			transform.Find ("Light").Comp<Light>().intensity = 0.75f;
			transform.Find ("Light").SetRotationX (30);
			
			transform.Find ("LightLeft").gameObject.SetActive (true);
			transform.Find ("LightRight").gameObject.SetActive (true);
			transform.Find ("LightLeft").Comp<Light>().color = Map.gradient.l;
			transform.Find ("LightRight").Comp<Light>().color = Map.gradient.r;
		} else {
			transform.Find ("Light").Comp<Light>().color = Map.color;
			transform.Find ("Light").Comp<Light>().intensity = 2;
			transform.Find ("Light").SetRotationX (0);
			
			transform.Find ("LightLeft").gameObject.SetActive (false);
			transform.Find ("LightRight").gameObject.SetActive (false);
		}
	}
	
	/// <summary>
	/// A clone is kept, not the reference, so in-place edits to Map.hpa still show up as a change
	/// on the next frame.
	/// </summary>
	void Update() {
		short[] newHpa = Map.hpa;
		if (newHpa != null && !newHpa.HasSameContentsAs (oldHpa)) {
			Redraw (newHpa);
			oldHpa = newHpa.CloneArr ();
		}
	}
	
	void Redraw(short[] hpa) {
		mesh.Clear ();
		
		// Rock height is the surface minus a depth of 150 × (0.4 + 0.6 × h / 500). Examples: h 500
		// gives 350, h 250 gives 145 and h 100 gives 22.
		int[] rockhpa = new int[Map.LEN];
		for (int x = 0; x < Map.LEN; x++) {
			rockhpa[x] = (int) (hpa[x] - 150 * (0.4f + 0.6f * hpa[x] / 500f));
		}
		
		// Each dirttops value is the 9-column mean of rock heights (x ± 4), plus half the minimum
		// over x ± 2, capped at the surface. Example: a rock height of 22 everywhere and a surface
		// of 100 give 22 + 11 = 33.
		float[] dirttops = new float[Map.LEN];
		for (int x = 0; x < Map.LEN; x++) {
			dirttops[x] = (
				 rockhpa.clampedGet(x)
				+rockhpa.clampedGet(x-1)
				+rockhpa.clampedGet(x-2)
				+rockhpa.clampedGet(x-3)
				+rockhpa.clampedGet(x-4)
				+rockhpa.clampedGet(x+1)
				+rockhpa.clampedGet(x+2)
				+rockhpa.clampedGet(x+3)
				+rockhpa.clampedGet(x+4)) / 9f;
			dirttops[x] += Mathf.Min (
				Mathf.Min (
					Mathf.Min (
						Mathf.Min (rockhpa.clampedGet(x), rockhpa.clampedGet(x - 1)), rockhpa.clampedGet(x - 2)),
						rockhpa.clampedGet(x + 1)),
						rockhpa.clampedGet(x + 2)) / 2f;
			dirttops[x] = Mathf.Min (dirttops[x], hpa[x]);
		}
		
		newVertices = new Vector3[Map.LEN * 3];
		newNormals = new Vector3[Map.LEN * 3];
		for (int x = 0; x < Map.LEN; x++) {
			// Map columns sit 5 map units apart. Vertex x*3 is the surface, x*3+1 is the dirttops
			// boundary and x*3+2 is the bottom.
			newVertices[x*3] = new Vector3(Map.toWorldX(x*5), Map.toWorldY(hpa[x]),0);
			newVertices[x*3 + 1] = new Vector3(Map.toWorldX(x*5), Map.toWorldY(dirttops[x]),0);
			newVertices[x*3 + 2] = new Vector3(Map.toWorldX(x*5), Map.toWorldY(-40),0);
			
			newNormals[x*3] = new Vector3(Map.toWorldX(x*5) * 0.1f, 0, -1);
			newNormals[x*3+1] = new Vector3(Map.toWorldX(x*5) * 0.1f, -0.8f, -1);
			newNormals[x*3+2] =  new Vector3(Map.toWorldX(x*5) * 0.1f, -1, -0.5f);
		}
		
		// Pushes the first and last columns one world unit outward, so the mesh reaches past both
		// map edges.
		newVertices[0].x--;
		newVertices[1].x--;
		newVertices[2].x--;
		newVertices[newVertices.Length - 1].x++;
		newVertices[newVertices.Length - 2].x++;
		newVertices[newVertices.Length - 3].x++;
		
		newUV = new Vector2[Map.LEN * 3];
		
		for (int x = 0; x < Map.LEN; x++) {
			// UVs use map units divided by 1000. The surface row is offset by 50 and the boundary
			// row by 40, which shifts the texture rows.
			newUV[x*3] = new Vector2(x*5f, hpa[x] + 50) / 1000;
			newUV[x*3 + 1] = new Vector2(x*5f, dirttops[x] + 40) / 1000;
			newUV[x*3 + 2] = new Vector2(x*5f, 0) / 1000;
		}
		
		// For each pair of columns there are 12 indices: two triangles between the surface and the
		// boundary, then two between the boundary and the bottom. For x = 0 they are (0,3,1),
		// (1,3,4), (2,1,4) and (2,4,5).
		newTriangles = new int[(Map.LEN - 1) * 3 * 4];
		for (int x = 0; x < Map.LEN - 1; x++) {
			newTriangles[x*12] = x*3;
			newTriangles[x*12 + 1] = x*3 + 3;
			newTriangles[x*12 + 2] = x*3 + 1;
			
			newTriangles[x*12 + 3] = x*3 + 1;
			newTriangles[x*12 + 4] = x*3 + 3;
			newTriangles[x*12 + 5] = x*3 + 4;
			
			newTriangles[x*12 + 6] = x*3 + 2;
			newTriangles[x*12 + 7] = x*3 + 1;
			newTriangles[x*12 + 8] = x*3 + 4;
			
			newTriangles[x*12 + 9] = x*3 + 2;
			newTriangles[x*12 + 10] = x*3 + 4;
			newTriangles[x*12 + 11] = x*3 + 5;
		}
		
		// Vertices are assigned before triangles, after the earlier Clear, because Unity rejects
		// triangle indices beyond the current vertex count.
		mesh.vertices = newVertices;
		mesh.normals = newNormals;
		mesh.uv = newUV;
		mesh.triangles = newTriangles;
		mesh.colors = colors;
	}
}
