/*
 * Drives a tank along a Bezier curve on the connect screen once Scene_Connect.CRASHED is set, with
 * shaking that fades at the end. FixedUpdate turns a tick timer into curve progress t. SetPos
 * places and orients the tank at t and derives the shake strength, smoke and gun angle from it,
 * then RumbleTank adds random spring-like offsets on top. Because SetPos resets position and
 * rotation every tick, the offsets do not build up.
 */
using UnityEngine;

public class ConnectTank : MonoBehaviour
{

    public BezierCurve curve;
    public int timer;
    float rumbleAmt;
    float rX, rXVel, rXAcc;
    float rY, rYVel, rYAcc;
    float rR, rRVel, rRAcc;
    int rXTimer, rXCap, rYTimer, rYCap, rRTimer, rRCap;

    void Start()
    {

    }

    void FixedUpdate()
    {
        if (Scene_Connect.CRASHED)
        {
            // The timer advances only while crashed, so the tank sits at the curve start until
            // then.
            timer++;
        }
        if (timer <= 0)
        {
            SetPos(0);
        }
        else if (timer <= 80)
        {
            // Progress runs linearly to 0.82 over 80 ticks (timer 40 gives 0.41), then eases to 1
            // over the next 40 ticks, then holds at 1.
            SetPos(KMath.Linear(0, 0.82f, timer / 80f));
        }
        else if (timer <= 120)
        {
            SetPos(KMath.EaseOut(0.82f, 1f, (timer - 80) / 40f));
        }
        else
        {
            SetPos(1f);
        }
        RumbleTank();
    }

    void SetPos(float t)
    {
        transform.SetGlobalXY(curve.GetPointAt(t));
        // Direction comes from a central difference around t; the zero check keeps Normalize away
        // from a zero vector by falling back to straight up.
        Vector3 v = curve.GetPointAt(t + 0.01f) - curve.GetPointAt(t - 0.01f);
        if (v.magnitude == 0)
        {
            v = Vector3.up;
        }
        v.Normalize();
        transform.SetGlobalRotation(((Vector2)v).GetRotation());
        if (t <= 0.9)
        {
            rumbleAmt = 1f;
        }
        else
        {
            // Full shake until t = 0.9, then a linear fade to none at 1; t = 0.95 gives 0.5.
            rumbleAmt = KMath.Linear(1, 0, (t - 0.9f) / 0.1f);
        }
        if (t >= 0.95f)
        {
            transform.Find("Smoke").PS().Stop();
        }
        if (transform.Find("gun") != null)
        {
            // The gun angle holds 25 until t = 0.1, eases to 10 by 0.8, then eases back to 25 by
            // the end.
            if (t <= 0.1f)
            {
                transform.Find("gun").SetRotation(25);
            }
            else if (t <= 0.8f)
            {
                transform.Find("gun").SetRotation(KMath.EaseBoth_Cube(25, 10, (t - 0.1f) / 0.7f));
            }
            else
            {
                transform.Find("gun").SetRotation(KMath.EaseBoth_Cube(10, 25, (t - 0.8f) / 0.2f));
            }
        }
    }

    void RumbleTank()
    {
        rX += rXVel;
        rXVel += rXAcc;
        rXTimer++;
        if (rXTimer >= rXCap)
        {
            rXTimer = 0;
            rXCap = Random.Range(2, 5);
            // Every rXCap ticks a new acceleration is chosen that pulls rX back toward zero, with
            // a velocity term for damping and a little noise, so the shake stays small around the
            // rest pose.
            rXAcc = -1f * (rX + rXVel * 10) * 0.001f + Random.Range(-0.0001f, 0.0001f);
        }
        rY += rYVel;
        rY += rYAcc;
        rYTimer++;
        if (rYTimer >= rYCap)
        {
            rYTimer = 0;
            rYCap = Random.Range(0, 4);
            rYAcc = -1f * (rY + rYVel * 10) * 0.02f + Random.Range(-0.002f, 0.002f);
        }
        rR += rRVel;
        rRVel += rRAcc;
        rRTimer++;
        if (rRTimer >= rRCap)
        {
            rRTimer = 0;
            rRCap = Random.Range(0, 8);
            rRAcc = -1f * (rR + rRVel * 10) * 0.01f + Random.Range(-0.005f, 0.005f);
        }
        // Scaled by rumbleAmt, so the shake vanishes as the tank arrives.
        transform.AddToX(rX * rumbleAmt);
        transform.AddToY(rY * rumbleAmt);
        transform.Rotate(new Vector3(0, 0, rR * rumbleAmt));
    }
}
