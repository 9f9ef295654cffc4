/*
 * Once Game.initted, rebuilds the edge collider every frame from Map.hpa heights, slightly below
 * the terrain surface.
 */
using UnityEngine;


public class TerrainEdgeCollider:MonoBehaviour
{
	EdgeCollider2D col;
	
	Vector2[] verts = new Vector2[Map.LEN];
	
	
	
	void Awake(){
		
		col = GetComponent<EdgeCollider2D>();
		
		
		
	}
	
	void setPoints()
	{
		for (int i = 0; i < Map.LEN; i++)
		{
			// Each height sample is 5 map units apart.
			verts[i].x = Map.toWorldX(i * 5);
			verts[i].y = Map.toWorldY(Map.hpa[i]) - 0.020f;
		}

		
		col.points = verts; //have to reset to edit it
	}
	
	void Update(){
		if (Game.initted)
		{
			setPoints();
		}
		
	}
	
	
}
