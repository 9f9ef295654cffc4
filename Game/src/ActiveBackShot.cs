/*
 * Animates one decorative shot across the background. Init picks a colour and runs the first tick
 * at once, then each FixedUpdate advances a tick counter along a fixed timeline. Ticks 1 to 20
 * fade the glow in, and ticks 1 to 120 move the shot from start to end on a raised path while
 * emitting one particle per tick. Ticks 121 to 170 spawn the end effect and fade the glow out, and
 * tick 171 destroys the object.
 */
using UnityEngine;

public class ActiveBackShot : MonoBehaviour {
    private Vector2 start;//this vector is the ball's start pos
    private Vector2 end;//this vector is the ball's end pos
    public GameObject startprefab;
    public GameObject endprefab;
    private Color color;

    private int timer;
    private float ALP = 0.12f;

    public void Init(Vector2 start, Vector2 end){
        this.start = start;
        this.end = end;
        // White takes three of the eight entries in this list.
        color = ExtensionMethods.GetRamdomVal(new Color[]{Color.red,Color.white,Color.white,Color.white, Color.cyan, Color.yellow, new Color(1f, 0.5f, 0f), new Color(1f, 0f, 1f)});
        transform.Find("Glow").SR().SetColorExceptAlpha(color);
        transform.Find("Shot").PS().startColor = color;
        // Running one tick now places the shot and spawns the start effect immediately instead of
        // on the next physics step.
        FixedUpdate();
    }

    private void FixedUpdate(){

        timer++;

        if(timer <= 20){
            transform.Find("Glow").SR().SetAlpha(KMath.Linear(0f,ALP,timer/20f));
        }
        if(timer <= 120){
            transform.localPosition = KMath.Linear((Vector3)start,(Vector3)end,timer/120f) + new Vector3(0f,KMath.Bump(0f,0.5f,timer/120f),0f);
            transform.Find("Shot").PS().Emit(1);
        } else if (timer <= 170){
            if(timer == 121){//this handles the end object
                GameObject endobj = Spawn.GO(endprefab ,transform.parent, transform.localPosition.x, transform.localPosition.y, 0f);
                Destroy(endobj,endobj.PS().duration-0.01f);
            }
            // The glow fades from ALP to 0 over 50 ticks; at tick 145 it is at 25/50, so 0.06.
            transform.Find("Glow").SR().SetAlpha(KMath.Linear(ALP,0f,(timer-120)/50f));
        } else {
            Destroy(gameObject);
        }

        if(timer == 1){//this handles the start object
            GameObject startobj = Spawn.GO(startprefab,transform.parent, transform.localPosition.x, transform.localPosition.y, 0f);
            // Each effect is destroyed 0.01 seconds before its particle system's duration ends.
            Destroy(startobj,startobj.PS().duration-0.01f);
        }
    }

}
