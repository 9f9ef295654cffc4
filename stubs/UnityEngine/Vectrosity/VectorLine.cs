// Stand-in for Vectrosity (VectorLine, LineType): a line keeps its points and look and draws nothing.
using System.Collections.Generic;
using UnityEngine;

namespace Vectrosity
{
	public enum LineType { Continuous, Discrete }

	public class VectorLine
	{
		public VectorLine(string name, List<Vector3> points, Texture texture, float width, LineType lineType)
		{
			points3 = points;
		}

		public List<Vector3> points3 { get; }
		public Color color { get; set; } = Color.white;
		public int layer { get; set; }

		public void Draw3D() { }

		public static void Destroy(ref VectorLine line) { line = null; }
	}
}
