/*
 * Fades the sprite's alpha from 1 to 0 over three seconds after Start, then destroys the object.
 */
using UnityEngine;

public class SpriteMaskExample07DestroyBlood : MonoBehaviour
{
    private float startTime;
    public SpriteRenderer sr;
    void Start()
    {
        startTime = Time.time;
    }

	void Update ()
    {
        // Fraction of the three seconds elapsed. At 1.5 s it is 0.5, so alpha is 0.5.
        float frame = (Time.time - startTime) / 3f;
        if (frame > 1.0f)
        {
            enabled = false;
            Destroy(gameObject);
        }
        else
        {
            sr.color = new Color(1f, 1f, 1f, 1f - frame);
        }
	}
}
