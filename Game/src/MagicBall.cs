/*
 * Launches a particle projectile: after delay seconds it records its start position, plays its
 * particle system and moves forward at speed units per second. Once the particles stop playing, it
 * spawns hitEffect at its position, destroys that effect after 5 seconds, snaps back to its start
 * and stops.
 */
using UnityEngine;
using System.Collections;

public class MagicBall : MonoBehaviour
{
    public bool animate;
    public float speed = 5f;
    public float delay = 1.5f;
    Vector3 startPos;
    public GameObject hitEffect;
    
    public void startAnimation()
    {
        StartCoroutine(activate());
    }


    public IEnumerator activate()
    {
        yield return new WaitForSeconds(delay);
            startPos = transform.position;
            GetComponent<ParticleSystem>().Play();
            animate = true;
    }
    void Update()
    {
        if (animate == true)
        {
            transform.Translate(Vector3.forward * speed * Time.deltaTime);
            if (GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject ge = (GameObject)Instantiate(hitEffect, transform.position, Quaternion.identity);
                ge.GetComponent<ParticleSystem>().Play();
                Destroy(ge, 5f);
                transform.position = startPos;
                animate = false;
            }
        }

    }
}
