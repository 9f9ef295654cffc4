// Part of the engine stand-in: Instantiate as Unity does it. Each component of the copy is constructed anew (field
// initializers run), then the fields Unity serializes are copied from the source (public or [SerializeField] fields of
// primitives, strings, enums, structs, engine objects, [Serializable] classes, arrays and Lists of those; every field of
// an engine component), with references into the copied tree pointed at the copies. Awake/OnEnable then run on the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Object = UnityEngine.Object;

namespace StandIn
{
	internal static class Cloner
	{
		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
		static readonly Assembly engine = typeof(Object).Assembly;

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original is Component c)
			{
				var copy = (GameObject)Clone(c.gameObject, position, rotation);
				return copy.components[c.gameObject.components.IndexOf(c)];
			}
			if (!(original is GameObject source))
			{
				var copy = original.ShallowCopy();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object>();
			var pairs = new List<KeyValuePair<Component, Component>>();
			var root = Copy(source, null, map, pairs);
			foreach (var p in pairs)
			{
				foreach (var f in Fields(p.Key.GetType())) f.SetValue(p.Value, Value(f.GetValue(p.Key), map, 0));
				if (p.Key is Behaviour b) ((Behaviour)p.Value).SetEnabledQuietly(b.enabled);
			}
			root.name = source.name + "(Clone)";
			if (position.HasValue)
			{
				root.transform.position = position.Value;
				root.transform.rotation = rotation.Value;
			}
			Life.Sync(root);
			return root;
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			var go = new GameObject(source.name) { tag = source.tag, layer = source.layer };
			go.active = source.active;
			var t = go.transform;
			t.localPosition = source.transform.localPosition;
			t.localRotation = source.transform.localRotation;
			t.localScale = source.transform.localScale;
			if (parent != null) t.SetParent(parent, false);
			map[source] = go;
			map[source.transform] = t;
			foreach (var c in source.components)
			{
				if (c is Transform) continue;
				var copy = (Component)Activator.CreateInstance(c.GetType(), true);
				go.Attach(copy);
				map[c] = copy;
				pairs.Add(new KeyValuePair<Component, Component>(c, copy));
			}
			foreach (var child in source.transform.children.ToArray()) Copy(child.gameObject, t, map, pairs);
			return go;
		}

		/// <summary>The fields Instantiate copies, from the type down to (not including) the engine's base classes.</summary>
		static FieldInfo[] Fields(Type type)
		{
			if (fieldCache.TryGetValue(type, out var cached)) return cached;
			var list = new List<FieldInfo>();
			for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly) continue;
					if (t.Assembly == engine || (f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(NonSerializedAttribute)) && Serializable(f.FieldType))
						list.Add(f);
				}
			return fieldCache[type] = list.ToArray();
		}

		static bool Serializable(Type t)
		{
			if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			// Any struct passes here, and so do arrays or Lists nested in arrays or Lists, so this
			// stub copies such fields. Unity serializes neither a game struct lacking
			// [Serializable] nor nested collections, so in Unity the clone keeps its constructed
			// value for those fields.
			if (t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && t.Assembly != typeof(object).Assembly;
		}

		static object Value(object v, Dictionary<Object, Object> map, int depth)
		{
			switch (v)
			{
				case null: return null;
				case Object o: return map.TryGetValue(o, out var mapped) ? mapped : o;
				case string _: return v;
				case Array a:
					if (a.GetType().GetElementType().IsValueType) return a.Clone();
					var arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
					for (int i = 0; i < a.Length; i++) arr.SetValue(Value(a.GetValue(i), map, depth), i);
					return arr;
			}
			var type = v.GetType();
			// A struct comes back as it is, so any Object references inside it still point into
			// the source tree. Unity points such references at the copies.
			if (type.IsValueType) return v;
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				var list = (IList)Activator.CreateInstance(type);
				foreach (var e in (IList)v) list.Add(Value(e, map, depth));
				return list;
			}
			if (!Serializable(type) || depth > 7) return v;
			var copy = type.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(type) : RuntimeHelpers.GetUninitializedObject(type);
			foreach (var f in Fields(type)) f.SetValue(copy, Value(f.GetValue(v), map, depth + 1));
			return copy;
		}
	}
}
