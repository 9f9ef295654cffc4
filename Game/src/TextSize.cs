using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Measures a TextMesh's text in world units and fits text to a width. Widths come from a fixed
/// per-character table (in ems of 0.065 units) scaled by the mesh's fontSize against 24 (0 = 24);
/// each character's width is kept in the shared table the caller passes, so meshes of one style
/// measure once.
/// </summary>
public class TextSize {
	const float EM = 0.065f;
	Hashtable widths;
	float scale;

	public TextSize(TextMesh tm, Hashtable sharedWidthCache) {
		widths = sharedWidthCache;
		scale = tm.fontSize > 0 ? tm.fontSize / 24f : 1f;
	}

	/// <summary>One line's height.</summary>
	public float height {
		get { return 0.15f * scale; }
	}

	float CharWidth(char c) {
		if (!widths.ContainsKey(c)) {
			float em = c == ' ' ? 0.5f : "iIl.,:;'!|".IndexOf(c) >= 0 ? 0.4f : "frtj()[]".IndexOf(c) >= 0 ? 0.6f : "mwMW@".IndexOf(c) >= 0 ? 1.5f : char.IsUpper(c) || char.IsDigit(c) ? 1.15f : 1f;
			widths[c] = em * EM * scale;
		}
		return (float)widths[c];
	}

	public float GetTextWidth(string text) {
		float w = 0;
		foreach (char c in text) w += CharWidth(c);
		return w;
	}

	/// <summary>The text, or as much of it as fits with "..." after it.</summary>
	public string AddEllipses(string text, float maxWidth) {
		if (GetTextWidth(text) <= maxWidth) return text;
		int n = text.Length;
		while (n > 0 && GetTextWidth(text.Substring(0, n) + "...") > maxWidth) n--;
		return text.Substring(0, n) + "...";
	}

	/// <summary>The text wrapped at spaces into lines no wider than maxWidth; a longer word is cut.</summary>
	public string[] Split(string text, float maxWidth) {
		List<string> lines = new List<string>();
		string line = string.Empty;
		foreach (string word in text.Split(' ')) {
			string joined = line == string.Empty ? word : line + " " + word;
			if (GetTextWidth(joined) <= maxWidth) {
				line = joined;
				continue;
			}
			if (line != string.Empty) lines.Add(line);
			line = word;
			while (GetTextWidth(line) > maxWidth && line.Length > 1) {
				int n = line.Length - 1;
				while (n > 1 && GetTextWidth(line.Substring(0, n)) > maxWidth) n--;
				lines.Add(line.Substring(0, n));
				line = line.Substring(n);
			}
		}
		lines.Add(line);
		return lines.ToArray();
	}

	public string AddBreaks(string text, float maxWidth) {
		return string.Join("\n", Split(text, maxWidth));
	}
}
