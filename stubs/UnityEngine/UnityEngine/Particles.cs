// Stand-in for UnityEngine.ParticleSystem: draws nothing, but counts what it emits so particleCount and
// GetParticles/SetParticles work; a particle lives startLifetime seconds of game time, and a system that does not loop
// plays for its duration.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class ParticleSystem : Component
	{
		readonly List<Particle> particles = new List<Particle>();
		bool playing = true;
		float playedAt = Time.time;

		public Color startColor { get; set; } = Color.white;
		public float startSize { get; set; } = 1f;
		public float startSpeed { get; set; } = 5f;
		public float startLifetime { get; set; } = 1f;
		public float duration { get; set; } = 1f;
		public bool enableEmission { get; set; } = true;
		public int maxParticles { get; set; } = 1000;
		public bool loop { get; set; } = true;
		/// <summary>A system that does not loop stops by itself once its duration has passed since it began to play.</summary>
		public bool isPlaying => playing && (loop || Time.time < playedAt + duration);

		public int particleCount
		{
			get
			{
				particles.RemoveAll(p => p.remainingLifetime <= 0f);
				return particles.Count;
			}
		}

		public void Play()
		{
			playing = true;
			playedAt = Time.time;
		}
		public void Stop() { playing = false; }

		public void Emit(int count)
		{
			int room = maxParticles - particleCount;
			for (int i = 0; i < count && i < room; i++)
				particles.Add(new Particle { position = transform.position, color = startColor, startColor = startColor, startLifetime = startLifetime, born = Time.time });
		}

		public int GetParticles(Particle[] buffer)
		{
			int n = System.Math.Min(particleCount, buffer.Length);
			particles.CopyTo(0, buffer, 0, n);
			return n;
		}

		public void SetParticles(Particle[] buffer, int size)
		{
			particles.Clear();
			for (int i = 0; i < size && i < buffer.Length; i++)
				if (buffer[i].remainingLifetime > 0f) particles.Add(buffer[i]);
		}

		public struct Particle
		{
			internal float born;

			public Vector3 position { get; set; }
			public Vector3 velocity { get; set; }
			public Color32 color { get; set; }
			public Color32 startColor { get; set; }
			public float startLifetime { get; set; }

			public float remainingLifetime
			{
				get { return startLifetime - (Time.time - born); }
				set { born = Time.time - (startLifetime - value); }
			}
		}
	}
}
