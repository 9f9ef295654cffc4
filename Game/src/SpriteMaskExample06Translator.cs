/*
 * Swings the target about its starting local position by (max - min) times sin(time), so it moves
 * between base minus and base plus that span.
 */
using UnityEngine;

public class SpriteMaskExample06Translator : MonoBehaviour
{
    public Transform target;
    public Vector2 min;
    public Vector2 max;

    private Vector2 basePosition;
    private Vector2 deltaPosition;

    // Use this for initialization
    void Start ()
    {
        basePosition = target.localPosition;
        deltaPosition = max - min;
	}
	
	// Update is called once per frame
	void Update ()
    {
        var offset = Mathf.Sin(Time.time);
        var relativePosition = deltaPosition;
        relativePosition.Scale(new Vector2(offset, offset));
        // Assigning a Vector2 sets local z to zero.
        target.localPosition = basePosition + relativePosition;
	}
}
