/*
 * Spins three glow sprites each FixedUpdate at rates picked once in Start, each between -3 and 3
 * per frame.
 */
using UnityEngine;
public class bfgProj : kMonoBehaviour {
    void Start(){
        r1 = -3 + UnityEngine.Random.value * 6; r2 = -3 + UnityEngine.Random.value * 6; r3 = -3 + UnityEngine.Random.value * 6;
    }

    float r1;
    float r2;
    float r3;

    int timer;
    void FixedUpdate() {
        timer++;
        transform.Find("glow1").Rotate(new Vector3(0, 0, r1));
        transform.Find("glow2").Rotate(new Vector3(0, 0, r2));
        transform.Find("glow3").Rotate(new Vector3(0, 0, r3));
    }
}
