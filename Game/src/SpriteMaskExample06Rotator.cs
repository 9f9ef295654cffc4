/*
 * Each frame, turns every clockwise transform by +step about Z and every counterclockwise one by
 * -step, at ten degrees per second.
 */
using UnityEngine;

public class SpriteMaskExample06Rotator : MonoBehaviour
{
    public Transform[] clockwise;
    public Transform[] counterclockwise;
	
	// Update is called once per frame
	void Update ()
    {
        float step = Time.deltaTime * 10.0f;
        for (int i = 0; i < clockwise.Length; i++)
            clockwise[i].Rotate(0.0f, 0.0f, step);

        for (int i = 0; i < counterclockwise.Length; i++)
            counterclockwise[i].Rotate(0.0f, 0.0f, -step);
	}
}
