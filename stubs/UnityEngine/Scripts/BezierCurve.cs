// Stand-in for the BezierCurve script the game expects in the global namespace: a curve through its points (local to
// the object), made of cubic Bezier pieces whose handles follow the neighbouring points.
using System.Collections.Generic;
using UnityEngine;

public class BezierCurve : MonoBehaviour
{
	public List<Vector3> points = new List<Vector3>();

	/// <summary>The world point at t in [0, 1] along the whole curve (t is clamped); each piece gets an equal share of t.</summary>
	public Vector3 GetPointAt(float t)
	{
		if (points.Count == 0) return transform.position;
		if (points.Count == 1) return transform.TransformPoint(points[0]);
		int pieces = points.Count - 1;
		float f = Mathf.Clamp01(t) * pieces;
		int i = Mathf.Min(Mathf.FloorToInt(f), pieces - 1);
		float u = f - i, v = 1f - u;
		Vector3 p0 = points[i], p3 = points[i + 1];
		Vector3 p1 = p0 + (p3 - points[Mathf.Max(i - 1, 0)]) / 6f;
		Vector3 p2 = p3 - (points[Mathf.Min(i + 2, pieces)] - p0) / 6f;
		return transform.TransformPoint(v * v * v * p0 + 3f * v * v * u * p1 + 3f * v * u * u * p2 + u * u * u * p3);
	}
}
