// Stand-in for UnityEngine.Rect, Bounds, Ray, RaycastHit, RaycastHit2D and LayerMask: plain value holders.
namespace UnityEngine
{
	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public float xMin => x;
		public float xMax => x + width;
		public float yMax => y + height;
	}

	public struct Bounds
	{
		public Vector3 center;
		public Vector3 size;

		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public struct LayerMask
	{
		/// <summary>
		/// Layers that a project names in its own settings give -1 here, where Unity returns their
		/// number.
		/// </summary>
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

		/// <summary>Unity's built-in layers by name; -1 for any other name.</summary>
		public static int NameToLayer(string name) => System.Array.IndexOf(names, name);
	}
}
