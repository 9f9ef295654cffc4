/*
 * Sets up an animated background. On start it lowers the Inner child by the camera's
 * orthographicSize, which is half the view height, and draws a fixed height profile from a MapDef
 * onto its ActiveBackTerrain. After that, it scales Inner by the camera aspect ratio every frame
 * so it follows the window's shape.
 */
using UnityEngine;

public class ActiveBack : MonoBehaviour {
    private void Start(){
        transform.Find("Inner").SetY(Camera.main.orthographicSize*-1f);
        transform.Find("Inner").Find("Terrain").Comp<ActiveBackTerrain>().Draw(new MapDef("Obelisks",1f,new Criteria("level",7),new short[]{84,138,185,242},new short[]{84,186,296,405},new short[]{
			427,428,428,428,427,404,380,380,380,380,380,380,380,380,403,403,403,403,403,403,403,254,254,254,254,334,334,334,334,334,334,195,195,195,195,285,285,285,285,285,285,150,150,150,150,149,210,210,210,210,210,210,100,100,100,100,100,159,159,159,159,159,159,55,55,55,55,55,112,112,112,112,112,44,44,44,44,44,44,78,78,78,78,78,45,45,45,45,45,78,78,78,78,45,45,45,45,45,78,78,78,78,78,45,45,45,45,45,78,78,78,78,45,45,45,45,45,78,78,78,78,78,44,44,44,44,44,44,112,112,112,112,112,55,55,55,55,55,159,159,159,159,159,159,100,100,100,100,100,210,210,210,210,210,210,149,150,150,150,150,285,285,285,285,285,285,195,195,195,195,334,334,334,334,334,334,254,254,254,254,403,403,403,403,403,403,403,380,380,380,380,380,380,380,380,404,427,428,428,428,427},false).hpa);
    }

    private void Update(){
        // Both axes use the aspect, so the terrain keeps its proportions; an aspect of 1.78
        // enlarges it 1.78 times.
        transform.Find("Inner").SetScale(Camera.main.aspect,Camera.main.aspect);
    }
}
