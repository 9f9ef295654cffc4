// Stand-in for TextMeshPro's runtime types that Game/src/TMPro does not hold (TextMeshPro, VertexGradient,
// TMP_FontAsset, TextAlignmentOptions): the text and its look are kept; bounds is an estimate from the text and fontSize.
using UnityEngine;

namespace TMPro
{
	public class TextMeshPro : MonoBehaviour
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
		public VertexGradient colorGradient { get; set; }
		public TMP_FontAsset font { get; set; }
		public float fontSize { get; set; } = 36f;
		public TextAlignmentOptions alignment { get; set; }

		/// <summary>Local-space box of the text: 0.05 x fontSize wide per character of the longest line, 0.1 x fontSize high per line.</summary>
		public Bounds bounds
		{
			get
			{
				var lines = (text ?? "").Split('\n');
				int longest = 0;
				foreach (var l in lines) longest = Mathf.Max(longest, l.Length);
				return new Bounds(Vector3.zero, new Vector3(longest * fontSize * 0.05f, lines.Length * fontSize * 0.1f, 0f));
			}
		}

		public void ForceMeshUpdate() { }
	}

	public struct VertexGradient
	{
		public Color topLeft;
		public Color topRight;
		public Color bottomLeft;
		public Color bottomRight;

		public VertexGradient(Color topLeft, Color topRight, Color bottomLeft, Color bottomRight)
		{
			this.topLeft = topLeft;
			this.topRight = topRight;
			this.bottomLeft = bottomLeft;
			this.bottomRight = bottomRight;
		}
	}

	public class TMP_FontAsset : ScriptableObject
	{
	}

	public enum TextAlignmentOptions { TopLeft = 257, Center = 514 }
}
