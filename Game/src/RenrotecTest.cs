/*
 * Removes every UTF-16 code unit above U+D7FF from a test string, logs each remaining character's
 * hex code, and shows the result on the text mesh.
 */
using System.Collections;
using System.Text.RegularExpressions;
using UnityEngine;

public class RenrotecTest : MonoBehaviour {

	Hashtable hash = new Hashtable();

	void Start() {
		string text = "Δ👽 Nerys 👽Δ";
		// This range drops the surrogate halves of any character outside the Basic Multilingual
		// Plane, along with U+E000 to U+FFFF.
		text = Regex.Replace(text, @"[^\u0000-\uD7FF]", string.Empty);
		char[] charArray = text.ToCharArray();
		foreach (char c in charArray)
		{
			Debug.Log("char: " + System.Convert.ToInt64(c).ToString("x2"));
			Debug.Log("c: " + c);
            transform.TM().text = ""+c;
		}
		// Replaces the per-character text set inside the loop with the whole filtered string.
		transform.TM().text = text;
	}
}
