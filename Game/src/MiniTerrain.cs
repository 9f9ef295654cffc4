/*
 * Turns a height array into a filled terrain strip mesh. Each sample gives a top vertex at its
 * height and a bottom vertex at a fixed floor, and each pair of neighbouring columns gives two
 * triangles. Init creates the mesh, the normals and the vertex colors once. Draw rebuilds
 * positions, UVs and triangles on every call and reuses the stored colors. Init fills colors from
 * a theme, so a SetColor call only sticks once Init has run.
 */
using UnityEngine;

public class MiniTerrain : kMonoBehaviour {

	Vector3[] newVertices;
	Vector3[] newNormals;
	Vector2[] newUV;
	int[] newTriangles;
	Color[] colors;
	Mesh mesh;
	
	bool initted;
	
	public float width;
	public bool wholeScreen = true;
	
	
	
	void Start () {
		if (!initted)
			Init(Content.C_THM.DEFAULT_THEME);
	}
		
	void Init (ThemeDef theme) {
		initted = true;
		mesh = new Mesh();
		GetComponent<MeshFilter>().mesh = mesh;
		
		newNormals = new Vector3[Map.LEN*2];
		for (int i=0; i<newNormals.Length; i++) {
			newNormals[i] = new Vector3(0,0,-1);
		}
		
		SetColor(theme.color);
	}
	
	public void SetColor (Color color) {
		colors = new Color[Map.LEN*2];
		for (int i=0; i<colors.Length; i++) {
			colors[i] = color;
		}
	}
	
	/// <summary>
	/// hpa needs at least Map.LEN entries. Vertex 2i is the surface point of sample i, and 2i+1 is
	/// the floor point below it.
	/// </summary>
	public void Draw (short[] hpa, ThemeDef theme=null) {
		if (!initted)
			Init(theme != null ? theme : Content.C_THM.DEFAULT_THEME);
	
		mesh.Clear();
		
		newVertices = new Vector3[Map.LEN*2];
		for (int i=0; i<Map.LEN; i++) {
			if (wholeScreen) {
				newVertices[i*2+0] = new Vector3(Map.toWorldX(i*5), Map.toWorldY(hpa[i]), 0);
				newVertices[i*2+1] = new Vector3(Map.toWorldX(i*5), Map.toWorldY(-80), 0);
			} else {
				// With width 4, sample 100 at height 500 lands at (2, 2).
				newVertices[i*2+0] = new Vector3(width*i/200, width*hpa[i]/1000, 0);
				newVertices[i*2+1] = new Vector3(width*i/200, 0, 0);
			}
		}
		if (wholeScreen) {
			newVertices[0].x--;
			newVertices[1].x--;
			newVertices[newVertices.Length-1].x++;
			newVertices[newVertices.Length-2].x++;
		}
		
		newUV = new Vector2[Map.LEN*2];
		for (int i=0; i<Map.LEN; i++) {
			newUV[i*2+0] = new Vector2(i*5f/1000, (float)hpa[i]/1000);
			newUV[i*2+1] = new Vector2(i*5f/1000, 0);
		}
		
		newTriangles = new int[(Map.LEN-1)*6];
		for (int i=0; i<Map.LEN-1; i++) {
			// Column i and column i+1 form a quad from two triangles. For i = 0 the indices are
			// (0,2,1) and (1,2,3).
			newTriangles[i*6+0] = i*2;
			newTriangles[i*6+1] = i*2+2;
			newTriangles[i*6+2] = i*2+1;
			newTriangles[i*6+3] = i*2+1;
			newTriangles[i*6+4] = i*2+2;
			newTriangles[i*6+5] = i*2+3;
		}
		
		mesh.vertices = newVertices;
		mesh.normals = newNormals;
		mesh.uv = newUV;
		mesh.triangles = newTriangles;
		mesh.colors = colors;
	}

}
