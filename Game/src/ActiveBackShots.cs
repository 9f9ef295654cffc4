/*
 * Fires background shots at random intervals. Start turns each child transform into a ShotCombo,
 * whose position is the start point and whose own children give the end points. FixedUpdate spawns
 * a ball from a random combo toward one of that combo's ends whenever the tick counter passes cap.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActiveBackShots : MonoBehaviour {
    private int timer;
    private int cap = 100;

    public GameObject prefab;

    public List<ShotCombo> shotcombos = new List<ShotCombo>();

    public List<GameObject> shots = new List<GameObject>();

    private void Start(){
        shotcombos.Clear();

        for (int i = 0; i < transform.childCount; i++){//initiall array filling
            ShotCombo shotcombo = new ShotCombo(transform.GetChild(i));
            shotcombos.Add(shotcombo);
        }
    }
    
    private void FixedUpdate(){
        timer++;
        if(timer > cap){
            timer = 0;
            // The first shot comes after 101 ticks; later gaps are 200 to 399 ticks, because the
            // int maximum of Random.Range is exclusive.
            cap = Random.Range(200,400);
            SpawnShot();
        }
    }

    private void SpawnShot(){
        ShotCombo shotcombo = shotcombos.GetRamdomVal();
        GameObject ball = Spawn.GO(prefab,transform,0f,0f,0f);
        ball.Comp<ActiveBackShot>().Init(shotcombo.start,shotcombo.ends.GetRamdomVal());
    }

    public class ShotCombo{
        public Vector2 start;
        public List<Vector2> ends = new List<Vector2>();

        public ShotCombo(Transform t){
            // Ends are kept in this object's local space; a start of (2,1) with a child at
            // (-3,0.5) gives an end of (-1,1.5).
            this.start = new Vector2(t.transform.localPosition.x,t.transform.localPosition.y);
            
            ends.Clear();
            for (int i = 0; i < t.childCount; i++){
                Transform child = t.GetChild(i);//the children contain the end points
                this.ends.Add(new Vector2(
                    start.x+child.localPosition.x,
                    start.y+child.localPosition.y
                ));
            }
        }
    }
}
