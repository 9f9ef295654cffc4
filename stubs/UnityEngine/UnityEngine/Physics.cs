// Stand-in for UnityEngine's physics (Rigidbody, Rigidbody2D, the 2D colliders, Physics, Physics2D): nothing moves or
// collides. Physics.Raycast finds the object the host clicks, in the frame of the click; Physics2D.Raycast its collider then,
// else the collider at the point.
using StandIn;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public void AddForce(Vector3 force) { }
	}

	public class Rigidbody2D : Component
	{
		public float angularVelocity { get; set; }
		public float gravityScale { get; set; } = 1f;

		public void AddForce(Vector2 force) { }
		public void AddForceAtPosition(Vector2 force, Vector2 position) { }
		public void AddTorque(float torque) { }
	}

	public class Collider2D : Behaviour
	{
		public Vector2 offset { get; set; }

		internal virtual Vector2 Size => Vector2.zero;

		/// <summary>Centred on the object plus the offset, sized by the collider's size and the object's scale.</summary>
		public Bounds bounds
		{
			get
			{
				Vector3 s = Size;
				s.Scale(transform.lossyScale);
				return new Bounds(transform.TransformPoint(offset), s);
			}
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = new Vector2(1f, 1f);

		internal override Vector2 Size => size;
	}

	public class CircleCollider2D : Collider2D
	{
	}

	public class EdgeCollider2D : Collider2D
	{
		public Vector2[] points { get; set; }
	}

	public static class Physics
	{
		/// <summary>During a click's frame, the clicked object; nothing in other frames.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit { transform = Engine.clicked?.transform };
			return Engine.clicked != null;
		}
	}

	public static class Physics2D
	{
		/// <summary>During a click's frame, the clicked object's collider when the point lies in it; in other frames the
		/// enabled collider of an active scene object that holds the point, the one nearest the camera (lowest z).</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			var go = Engine.clicked;
			var col = go == null ? null : go.GetExisting(typeof(Collider2D)) as Collider2D;
			if (col != null)
				return new RaycastHit2D { collider = Holds(col, origin) ? col : null };
			Collider2D hit = null;
			if (go == null)
				foreach (var o in Engine.SceneObjects())
					if (o.GetExisting(typeof(Collider2D)) is Collider2D c && c.enabled && Holds(c, origin) && (hit == null || c.transform.position.z < hit.transform.position.z))
						hit = c;
			return new RaycastHit2D { collider = hit };
		}

		static bool Holds(Collider2D col, Vector2 p)
		{
			Bounds b = col.bounds;
			return System.Math.Abs(p.x - b.center.x) <= b.size.x / 2f + 0.01f && System.Math.Abs(p.y - b.center.y) <= b.size.y / 2f + 0.01f;
		}
	}
}
