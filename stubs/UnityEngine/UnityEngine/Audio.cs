// Stand-in for UnityEngine.AudioSource and AnimationCurve: silent; a source "plays" for its clip's length.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		float startedAt = -1f;

		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float pitch { get; set; } = 1f;
		public float volume { get; set; } = 1f;
		public bool isPlaying => startedAt >= 0f && clip != null && (loop || Time.time - startedAt < clip.length / System.Math.Max(pitch, 0.01f));

		public void Play() { startedAt = Time.time; }
	}

	[System.Serializable]
	public class AnimationCurve
	{
		/// <summary>A curve with no keys, as a new inspector field has: always 0.</summary>
		public float Evaluate(float time) => 0f;
	}
}
