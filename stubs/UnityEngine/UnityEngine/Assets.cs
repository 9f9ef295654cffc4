// Stand-in for UnityEngine's assets (ScriptableObject, Material, Texture, Texture2D, RenderTexture, Sprite, Font, Mesh,
// AudioClip): named placeholders that keep their fields and hold no pixels, glyphs or sound.
using System.Collections.Generic;

namespace UnityEngine
{
	public class ScriptableObject : Object
	{
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Material() { }
		public Material(Material source) { name = source?.name; if (source != null) offsets = new Dictionary<string, Vector2>(source.offsets); }

		/// <summary>
		/// The colour is ignored, unlike Unity, which stores it on the material; only texture
		/// offsets are kept per property.
		/// </summary>
		public void SetColor(string propertyName, Color color) { }
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public Vector2 GetTextureOffset(string propertyName) => offsets.TryGetValue(propertyName, out var o) ? o : Vector2.zero;
		public void SetTextureScale(string propertyName, Vector2 scale) { }
	}

	public enum FilterMode { Point, Bilinear, Trilinear }

	public enum TextureFormat { RGB24 = 3, RGBA32 = 4 }

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
		public FilterMode filterMode { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) { this.width = width; this.height = height; }

		/// <summary>
		/// These three do nothing, so the texture never holds pixels; in Unity they set pixels,
		/// copy from the active render target and upload to the GPU.
		/// </summary>
		public void SetPixels32(Color32[] colors) { }
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }

		public static RenderTexture active { get; set; }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, name = texture?.name };
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) => Create(texture, rect, pivot);
	}

	public class Font : Object
	{
		public Material material { get; set; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices { get; set; }
		public Vector3[] normals { get; set; }
		public Vector2[] uv { get; set; }
		public Color[] colors { get; set; }
		public int[] triangles { get; set; }

		public void Clear() { vertices = null; normals = null; uv = null; colors = null; triangles = null; }
	}

	public class AudioClip : Object
	{
		/// <summary>Seconds; a placeholder clip lasts one second.</summary>
		public float length { get; } = 1f;
	}
}
