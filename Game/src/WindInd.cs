/*
 * Shows the current wind and applies it to background particles. SetWind updates the cloud icon
 * and number and stores the value. FixedUpdate then pushes smoke particles and sets the speed of
 * wind streaks. Start needs objects tagged BackSmoke and BackWind.
 */
using UnityEngine;
public class WindInd : MonoBehaviour {
	public static WindInd instance;
	void Awake() {
		instance = this;
	}

	float wind;

	ParticleSystem smoke;
	ParticleSystem windPS;
	void Start() {
		smoke = GameObject.FindGameObjectWithTag("BackSmoke").GetComponent<ParticleSystem>();
		windPS = GameObject.FindGameObjectWithTag("BackWind").GetComponent<ParticleSystem>();
	}

	public void SetWind(float wind) {
		transform.Find("Cloud").SR().enabled = (wind != 0);
		transform.Find("Cloud").transform.localScale = new Vector3((wind < 0) ? -1 : 1, 1, 1);
		// Shows magnitude as a percentage, e.g. -0.37 displays 37; direction comes from the
		// mirrored cloud.
		transform.Find("Text").TMP().text = Mathf.Abs(Mathf.RoundToInt(wind*100)) + "";
		if (wind == 0) {
			transform.Find("Text").TMP().text = "";
		}
		this.wind = wind;
	}

	void FixedUpdate() {
		ParticleSystem.Particle[] particles = new ParticleSystem.Particle[smoke.particleCount];
		smoke.GetParticles(particles);
		for (int i = 0; i < particles.Length; i++) {
			// Added every frame, so smoke keeps accelerating with the wind.
			particles[i].velocity += new Vector3(wind * 0.001f, 0, 0);
		}
		smoke.SetParticles(particles, particles.Length);
		// Emit chance per frame is |wind| times one in five; wind 0.5 gives 10%.
		if (UnityEngine.Random.Range(0f, 1f) < Mathf.Abs(wind)) {
			if (UnityEngine.Random.Range(0, 5) == 0) {
				windPS.Emit(1);
			}
		}
		particles = new ParticleSystem.Particle[windPS.particleCount];
		windPS.GetParticles(particles);
		for (int i = 0; i < particles.Length; i++) {
			particles[i].velocity = new Vector3(wind * 3, 0, 0);
		}
		windPS.SetParticles(particles, particles.Length);
	}
}
