/*
 * Animates one charge dot flying from a source tank to a target tank and credits its value on
 * arrival. Init must run first: it fixes a random flight length and a random sideways bump, and
 * places the object at the source. Each FixedUpdate re-reads both tank positions, so the dot
 * follows tanks that move. Once the flight ends it adds val to the target's displayed charge,
 * plays a beep and hands its own GameObject to rmFunc for removal.
 */
using UnityEngine;

public class CHARGE_Flyer : MonoBehaviour
{
    Tank start;
    Tank end;
    public int val;
    Vector3 bumpVec;
    System.Action<GameObject> rmFunc;
    int timer, timerCap;

    public void Init(Tank start, Tank end, int val, System.Action<GameObject> rmFunc)
    {
        this.start = start;
        this.end = end;
        this.val = val;
        this.rmFunc = rmFunc;
        // Flight length in ticks; the int overload of Random.Range excludes its upper bound,
        // giving 30 to 69.
        timerCap = Random.Range(30, 70);
        bumpVec = new Vector3(Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f));
        Vector3 startPos = GetStartPos();
        transform.SetXY(startPos);
    }

    Vector3 GetStartPos()
    {
        // A missing tank or mc yields a point far off-screen instead of throwing.
        return (start != null && start.mc != null) ? start.mc.transform.position : new Vector3(-1000, -1000, -1000) + new Vector3(0, 0.1f);
    }

    public void FixedUpdate()
    {
        Vector3 startPos = GetStartPos();
        Vector3 endPos = (end != null && end.mc != null) ? end.mc.transform.position : new Vector3(-1000, -1000, -1000) + new Vector3(0, 0.1f);
        timer++;
        if (timer <= timerCap)
        {
            // Progress is timer/timerCap; e.g. timerCap 50 at timer 25 gives 0.5 along the cubic
            // ease-in path, plus an offset toward bumpVec that KMath.Bump derives from the same
            // progress.
            transform.SetXY(KMath.EaseIn_Cube(startPos, endPos, timer / (float)timerCap) + KMath.Bump(Vector3.zero, bumpVec, timer / (float)timerCap));
        }
        else
        {
            // Without a target the value is dropped, but the dot is still handed to rmFunc.
            if (end != null)
            {
                end.CHARGE_displaycharge += val;
                if (end.mc != null)
                {
                    end.mc.Comp<TankMC>().CHARGE_lastdot = 0;
                }
                Audio.Play(Game.audio.xpbeep, Vector3.zero);
            }
            rmFunc(gameObject);
        }
        // Enabled at the end of each tick, after the object has been moved, rather than in Init.
        transform.Find("Dot").Comp<TrailRenderer>().enabled = true;
    }
}
