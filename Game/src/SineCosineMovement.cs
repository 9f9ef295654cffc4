/*
 * Moves the object around its starting local position, with the vertical sine at twice the
 * horizontal frequency. With zero offsets this traces a figure-eight, and z is always set to 0.
 */
using UnityEngine;

public class SineCosineMovement : MonoBehaviour
{
    public Vector2 startOffset;
    public Vector2 strength;
    public float speed ;
    Vector3 startPos;
    void Start()
    {
        startPos = transform.localPosition;
    }

    void Update()
    {
        transform.localPosition = new Vector3(startPos.x + Mathf.Sin(Time.time * speed + startOffset.x) * strength.x, startPos.y + Mathf.Sin(Time.time * speed * 2f + startOffset.y) * strength.y, 0);

    }

}
