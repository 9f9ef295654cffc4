/*
 * Animates a weapon drop marker on the map at def.x. It is invisible until its first physics tick.
 * Over 30 ticks it slides in from the tank's side while spinning one full turn. Over 40 ticks it
 * arcs up and drops, bumps slightly until tick 50, and stays tilted to the local ground slope. Its
 * MiniGlow pulses throughout.
 */
using System.Linq;
using UnityEngine;

public class WeaponDropMC : MonoBehaviour{
    public Prop_WeaponDrop def;

    int timer;
    int overallTimer;

    void Start(){
        transform.localScale = new Vector3(0, 0, 0);
    }

    void FixedUpdate(){
        overallTimer++;


        transform.localScale = new Vector3(.4f, .4f, 1);
        // The x offset starts at one hundredth of (tank x − drop x) and eases linearly to 0 by
        // tick 30.
        transform.SetX(Map.toWorldX(def.x) + ((overallTimer <= 30) ? KMath.Linear((def.tank.x - def.x) * .01f, 0, overallTimer / 30f) : 0));

        float y2 = Map.toWorldY(Map.mapY(def.tank.x));
        float y1 = Map.toWorldY(Map.mapY((float)def.x));

        // Heights are relative to the ground at the drop. The marker rises from the tank's ground
        // height to the higher of the two plus 0.3 by tick 20, falls back to 0 by tick 40, and
        // bumps by up to 0.05 until tick 50.
        transform.SetY(.05f + y1 + ((overallTimer <= 20) ? KMath.EaseOut(y2 - y1, Mathf.Max(y2, y1) - Mathf.Min(y2, y1) + .3f, overallTimer / 20f) :
                           (overallTimer <= 40) ? KMath.EaseIn(Mathf.Max(y2, y1) - Mathf.Min(y2, y1) + .3f, 0, (overallTimer - 20) / 20f) :
                           (overallTimer <= 50) ? KMath.Bump(0, .05f, (overallTimer - 40) / 10f) :
                           0));

        transform.SetZ(0);

        // The tilt averages the ground angle sampled at the drop and 3 units to either side.
        transform.rotation = GO.Rotation((Map.getAngle(def.x + 3) + Map.getAngle(def.x) + Map.getAngle(def.x - 3))/3f);
        if (overallTimer <= 30){
            transform.Rotate(new Vector3(0, 0, KMath.Linear(0, 360, overallTimer/30f)));
        }

        timer++;

        // The glow alpha oscillates between 0 and 0.6.
        transform.Find("MiniGlow").GetComponent<SpriteRenderer>().color = 
            new Color(1, 1, 1, Mathf.Sin(timer/25f) * .3f + .3f);
    }
}
