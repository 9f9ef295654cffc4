/*
 * Animates a gear on the connect screen: it spins through its rigidbody and wobbles around its
 * start position until the connection succeeds, after which the wobble stops where it is.
 */
using UnityEngine;

public class ConnectGear : MonoBehaviour
{

    public static ConnectGear instance;

    Vector3 startPos;
    int timer;

    public void Start()
    {
        instance = this;
        // Rigidbody2D angular velocity is in degrees per second; a negative value spins clockwise.
        GetComponent<Rigidbody2D>().angularVelocity = -100f;
        startPos = transform.position;
    }

    void FixedUpdate()
    {
        timer++;
        if (!Scene_Connect.CONNECTED)
        {
            // The two different divisors give the x and y wobble different periods, so the path
            // does not repeat quickly.
            transform.position = startPos + new Vector3(-0.1f * Mathf.Sin(timer / 43f), -0.15f * Mathf.Cos(timer / 77f));
        }
    }
}
