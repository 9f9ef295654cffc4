// Stand-in for UnityEngine.Object: names, Unity's null semantics for destroyed objects, Instantiate, Destroy.
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		/// <summary>Set once the object has really been destroyed (at the end of the frame of Destroy).</summary>
		internal bool destroyed;

		public string name
		{
			get { return this is Component c && !ReferenceEquals(c.gameObject, null) ? c.gameObject.name : objectName; }
			set { if (this is Component c && !ReferenceEquals(c.gameObject, null)) c.gameObject.name = value; else objectName = value; }
		}

		internal Object ShallowCopy() => (Object)MemberwiseClone();

		static bool Dead(Object o) => ReferenceEquals(o, null) || o.destroyed;

		/// <summary>A destroyed object compares equal to null, as in Unity.</summary>
		public static bool operator ==(Object a, Object b) => Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !Dead(o);
		public override string ToString() => name + " (" + GetType().FullName + ")";

		public static Object Instantiate(Object original) => Cloner.Clone(original, null, null);

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
			=> (T)Cloner.Clone(original, position, rotation);

		/// <summary>Destroys the object at the end of the frame, or once t seconds of game time have passed.</summary>
		public static void Destroy(Object obj, float t = 0f)
		{
			if (!Dead(obj)) Engine.destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		/// <summary>Keeps the object's root across scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			var go = target as GameObject ?? (target as Component)?.gameObject;
			if (!ReferenceEquals(go, null)) go.transform.root.gameObject.persistent = true;
		}

		/// <summary>The components (or GameObjects) of the given type on active scene objects.</summary>
		public static Object[] FindObjectsOfType(System.Type type)
		{
			var found = new List<Object>();
			foreach (var go in Engine.SceneObjects())
			{
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (var c in go.components)
					if (type.IsInstanceOfType(c)) found.Add(c);
			}
			return found.ToArray();
		}
	}
}
