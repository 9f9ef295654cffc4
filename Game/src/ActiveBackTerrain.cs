/*
 * Builds a single-colour terrain strip mesh from a height array. Init creates the mesh, normals
 * facing the camera and a colour array once, and each Draw rebuilds vertices, UVs and triangles
 * from hpa. Whichever runs first, Start or Draw, performs Init, and the initted flag stops the
 * other from replacing the mesh.
 */
using UnityEngine;

public class ActiveBackTerrain : MonoBehaviour {
	private Vector3[] newVertices;
	private Vector3[] newNormals;
	private Vector2[] newUV;
	private int[] newTriangles;
	private Color[] colors;
	private Mesh mesh;
	private bool initted = false;
	public float width;
    public bool wholeScreen = true;
	
	private void Start(){
		if(!initted){
		    Init(new ThemeDef(new Color(0f,0.3f,0.6f),new Criteria("default"),false));
        }
	}
	
	private void Init(ThemeDef theme){
		initted = true;
		mesh = new Mesh();
		GetComponent<MeshFilter>().mesh = mesh;

		newNormals = new Vector3[Map.LEN*2];
		for (int i = 0; i < newNormals.Length; i++) {
			newNormals[i] = new Vector3(0f,0f,-1f);
		}
		
		SetColor(theme.color);
	}

	public void SetColor(Color color){
		// The new colours reach the mesh only on the next Draw, which assigns mesh.colors.
		colors = new Color[Map.LEN*2];
		for (int i = 0; i < colors.Length; i++) {
			colors[i] = color;
		}
	}
	
    public void Draw(short[] hpa, ThemeDef theme = null){
        if(!initted){
			Init(theme == null ? Content.C_THM.DEFAULT_THEME : theme);
		}
        // Clearing first stops the old triangle indices from being checked against the new vertex
        // array.
        mesh.Clear();

        float scale = 0.01f;

        newVertices = new Vector3[Map.LEN*2];
		for (int i = 0; i < Map.LEN; i++) {
			// Column i gets a top vertex at height hpa[i]/100 and a bottom vertex at 0, both at x
			// = i*0.05-5, so column 100 sits at x 0; hpa must hold at least Map.LEN values.
			newVertices[i*2] = new Vector3(i*5*scale-5f, hpa[i]*scale, 0f);
			newVertices[i*2+1] = new Vector3(i*5*scale-5f,0f*scale,0f);
		}
		// Pushes the outer vertex pairs one unit further out on each side.
		if(wholeScreen){
			newVertices[0].x -= 1f;
			newVertices[1].x -= 1f;
			newVertices[newVertices.Length-1].x += 1f;
			newVertices[newVertices.Length-2].x += 1f;
		}
			
		newUV = new Vector2[Map.LEN*2];
		for (int i = 0; i < Map.LEN; i++) {
			newUV[i*2] = new Vector2(i*5f/1000f, hpa[i]/1000f);
			newUV[i*2+1] = new Vector2(i*5f/1000f, 0f/1000f);
		}

		newTriangles = new int[(Map.LEN-1)*6];
		// Each gap between columns becomes a quad of two triangles: (top i, top i+1, bottom i) and
		// (bottom i, top i+1, bottom i+1).
		for (int i = 0; i < Map.LEN-1; i++) {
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
