using UnityEngine;

public class SpriteMaskExample06Scaller : MonoBehaviour
{
    public Transform target;
	
	// Update is called once per frame
	void Update ()
    {
        // Y scale swings between 0.8 and 1.2 with x moving opposite. Z scale is zero.
        var scaleY = 0.2f * Mathf.Sin(Time.time);
        target.localScale = new Vector3(1.0f - scaleY, 1.0f + scaleY, 0.0f);
	}
}
