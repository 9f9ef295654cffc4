using UnityEngine;

public class HingeForce : MonoBehaviour
{
    public AnimationCurve curve;
	// Update is called once per frame
	void Update () {
        Vector3 force = new Vector3(curve.Evaluate(Time.time),0,0);
        // Only positive curve values push, along world x.
        if (force.x > 0)
        { 
        GetComponent<Rigidbody>().AddForce(force);
        }
	}
}
