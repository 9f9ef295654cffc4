/*
 * Drives a light's intensity from a particle system. When the particle count rises, intensity
 * rises by the new particles divided by half the current count; for example, 10 new of 40 adds
 * 0.5. Otherwise the light dims.
 */
using UnityEngine;

public class LightFlickerAnimation : MonoBehaviour
{
    public AnimationCurve lightIntensity;
    public ParticleSystem p;
    public int lastParticleCount ;
    void Start()
    {
        lastParticleCount = p.particleCount;
    }
    void Update()
    {
        int deltaParticle = p.particleCount - lastParticleCount;
        if (deltaParticle > 0)
        {
            GetComponent<Light>().intensity += (deltaParticle / (p.particleCount / 2f));
        }
        else
        {
            // The dimming step scales with the time since the last frame.
            GetComponent<Light>().intensity -= 0.1f * Time.deltaTime;
        }
        lastParticleCount = p.particleCount;
    }
}
