/*
 * Bursts colored sparks from the menu logo's particle system. Blast is reached through the static
 * instance that Start sets.
 */
using UnityEngine;

public class MenuLogoSparks : MonoBehaviour {

	public static MenuLogoSparks instance;

	void Start() {
		instance = this;
	}

	public void Blast() {
		ParticleSystem ps = transform.PS();
		// The buffer is sized to maxParticles so GetParticles can return every live particle.
		ParticleSystem.Particle[] particles = new ParticleSystem.Particle[ps.maxParticles];
		ps.Emit(400);
		// Reads back every live particle, including ones from earlier blasts, so all of them are
		// recolored.
		int pCount = ps.GetParticles(particles);
		for (int i = 0; i < pCount; i++) {
			particles[i].startColor = default(Color).Rainbow(Random.Range(0f, 1f));
			// Doubles the horizontal speed and zeroes the z speed, spreading the burst sideways in
			// the view plane.
			particles[i].velocity = new Vector3(particles[i].velocity.x * 2, particles[i].velocity.y, 0);
		}
		ps.SetParticles(particles, pCount);
	}
}
