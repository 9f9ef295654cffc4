using System;
using System.Collections.Generic;
using System.Globalization;
using TMPro;
using UnityEngine;

/// <summary>
/// The game's shorthands: component getters, transform setters (plain names are local, Global* are world), colours,
/// number formatting and small collection helpers. SetAlpha on sprites and SetX/SetY live in Utils, which also calls
/// them statically.
/// </summary>
public static class ExtensionMethods
{
	public static SpriteRenderer SR(this Component c) => c.GetComponent<SpriteRenderer>();
	public static SpriteRenderer SR(this GameObject go) => go.GetComponent<SpriteRenderer>();
	public static TextMesh TM(this Component c) => c.GetComponent<TextMesh>();
	public static TextMesh TM(this GameObject go) => go.GetComponent<TextMesh>();
	public static TextMeshPro TMP(this Component c) => c.GetComponent<TextMeshPro>();
	public static TextMeshPro TMP(this GameObject go) => go.GetComponent<TextMeshPro>();
	public static ParticleSystem PS(this Component c) => c.GetComponent<ParticleSystem>();
	public static ParticleSystem PS(this GameObject go) => go.GetComponent<ParticleSystem>();
	public static T Comp<T>(this Component c) => c.GetComponent<T>();
	public static T Comp<T>(this GameObject go) => go.GetComponent<T>();
	/// <summary>The component of the named child.</summary>
	public static T Comp<T>(this Component c, string child) => c.transform.Find(child).GetComponent<T>();

	public static void SetXY(this Transform t, float x, float y) => t.localPosition = new Vector3(x, y, t.localPosition.z);
	public static void SetXY(this Transform t, Vector2 v) => t.SetXY(v.x, v.y);
	public static void SetXY(this Transform t, Vector3 v) => t.SetXY(v.x, v.y);
	public static void SetZ(this Transform t, float z) => t.localPosition = new Vector3(t.localPosition.x, t.localPosition.y, z);
	public static void AddToX(this Transform t, float dx) => t.localPosition += new Vector3(dx, 0f, 0f);
	public static void AddToY(this Transform t, float dy) => t.localPosition += new Vector3(0f, dy, 0f);
	public static void AddToZ(this Transform t, float dz) => t.localPosition += new Vector3(0f, 0f, dz);
	public static void SetGlobalX(this Transform t, float x) => t.position = new Vector3(x, t.position.y, t.position.z);
	public static void SetGlobalY(this Transform t, float y) => t.position = new Vector3(t.position.x, y, t.position.z);
	public static void SetGlobalZ(this Transform t, float z) => t.position = new Vector3(t.position.x, t.position.y, z);
	public static void SetGlobalXY(this Transform t, Vector3 v) => t.position = new Vector3(v.x, v.y, t.position.z);

	public static void SetScale(this Transform t, float s) => t.localScale = new Vector3(s, s, s);
	public static void SetScale(this Transform t, float x, float y) => t.localScale = new Vector3(x, y, t.localScale.z);
	public static void SetScale(this Transform t, float x, float y, float z) => t.localScale = new Vector3(x, y, z);
	public static void SetScaleX(this Transform t, float x) => t.localScale = new Vector3(x, t.localScale.y, t.localScale.z);
	public static void SetScaleY(this Transform t, float y) => t.localScale = new Vector3(t.localScale.x, y, t.localScale.z);

	/// <summary>The local scale that gives the transform a world scale of s on every axis.</summary>
	public static void SetGlobalScale(this Transform t, float s)
	{
		Vector3 p = t.parent == null ? Vector3.one : t.parent.lossyScale;
		t.localScale = new Vector3(s / p.x, s / p.y, s / p.z);
	}

	/// <summary>Rotations are in degrees: SetRotation/SetGlobalRotation turn about z, SetRotationX about x.</summary>
	public static void SetRotation(this Transform t, float deg) => t.localRotation = Quaternion.Euler(0f, 0f, deg);
	public static void SetRotationX(this Transform t, float deg) => t.localRotation = Quaternion.Euler(deg, 0f, 0f);
	public static void SetGlobalRotation(this Transform t, float deg) => t.rotation = Quaternion.Euler(0f, 0f, deg);

	/// <summary>Puts the transform and everything under it on the named layer.</summary>
	public static void SetLayer(this Transform t, string layer)
	{
		t.gameObject.layer = LayerMask.NameToLayer(layer);
		for (int i = 0; i < t.childCount; i++) t.GetChild(i).SetLayer(layer);
	}

	public static void SetColorExceptAlpha(this SpriteRenderer sr, Color c) => sr.color = new Color(c.r, c.g, c.b, sr.color.a);
	public static void SetAlpha(this TextMeshPro t, float a) => t.color = new Color(t.color.r, t.color.g, t.color.b, a);
	public static void SetAlpha(this TextMesh t, float a) => t.color = new Color(t.color.r, t.color.g, t.color.b, a);
	public static void SetColorGradient(this TextMeshPro t, Color top, Color bottom) => t.colorGradient = new VertexGradient(top, top, bottom, bottom);

	/// <summary>Lighten(n) keeps 1/n of the colour and fills the rest with white; Darken(f) moves it f of the way to black.</summary>
	public static Color Lighten(this Color c, float n) => new Color(1f - (1f - c.r) / n, 1f - (1f - c.g) / n, 1f - (1f - c.b) / n, c.a);
	public static Color Darken(this Color c, float f) => new Color(c.r * (1f - f), c.g * (1f - f), c.b * (1f - f), c.a);

	/// <summary>The fully saturated hue at t (0..1 goes red, yellow, green, cyan, blue, magenta and back to red).</summary>
	public static Color Rainbow(this Color c, float t)
	{
		float h = (t - Mathf.Floor(t)) * 6f;
		return new Color(Mathf.Clamp(Mathf.Abs(h - 3f) - 1f, 0f, 1f), Mathf.Clamp(2f - Mathf.Abs(h - 2f), 0f, 1f), Mathf.Clamp(2f - Mathf.Abs(h - 4f), 0f, 1f));
	}

	/// <summary>1234567 gives "1,234,567"; commas=false gives the plain digits.</summary>
	public static string AddCommas(this int n, bool commas = true) => n.ToString(commas ? "#,0" : "0", CultureInfo.InvariantCulture);

	public static bool IsNanOrInfinity(this float f) => float.IsNaN(f) || float.IsInfinity(f);

	/// <summary>The direction of the vector in degrees (0 = +x, counter-clockwise).</summary>
	public static float GetRotation(this Vector2 v) => Mathf.Atan2(v.y, v.x) * 180f / Mathf.PI;

	/// <summary>The direction from a to b in degrees.</summary>
	public static float RotationTo(Vector2 a, Vector2 b) => (b - a).GetRotation();

	/// <summary>The element at i, with i clamped to the list's range.</summary>
	public static T clampedGet<T>(this List<T> list, int i) => list[Mathf.Clamp(i, 0, list.Count - 1)];
	public static T clampedGet<T>(this T[] arr, int i) => arr[Mathf.Clamp(i, 0, arr.Length - 1)];
	public static T GetRamdomVal<T>(this List<T> list) => list[UnityEngine.Random.Range(0, list.Count)];
	public static T GetRamdomVal<T>(this T[] arr) => arr[UnityEngine.Random.Range(0, arr.Length)];

	public static void Shuffle<T>(this List<T> list)
	{
		for (int i = list.Count - 1; i > 0; i--)
		{
			int j = UnityEngine.Random.Range(0, i + 1);
			T tmp = list[i];
			list[i] = list[j];
			list[j] = tmp;
		}
	}

	public static void DestroyAndClear(this List<GameObject> list)
	{
		foreach (GameObject go in list) UnityEngine.Object.Destroy(go);
		list.Clear();
	}

	public static short[] CloneArr(this short[] arr) => (short[])arr.Clone();

	public static bool HasSameContentsAs(this short[] a, short[] b) => b != null && a.Length == b.Length && ((ReadOnlySpan<short>)a).SequenceEqual(b);
}
