/*
 * Keeps a static list of fading projectile trail lines drawn with Vectrosity. CreateLine adds a
 * line, TracerLine.Step appends projectile positions to it, and OnFrm fades every line and drops
 * the ones flagged deleteme. FiringNew ages every line by one: a line fades toward 0.13 alpha
 * while its age is 0, fades toward zero at age 1, and is destroyed when a second new shot makes it
 * age 2.
 */
using UnityEngine;
using System.Collections.Generic;
using Vectrosity;

public class Tracers : MonoBehaviour {
	public static int COUNT = 0;

	static List<TracerLine> lines = new List<TracerLine>();

	void Start() {
		Clear();
	}

	public static void FiringNew() {
		// Walks backward so that RemoveAt does not skip the element that shifts into the freed
		// slot.
		for (var i = lines.Count - 1; i >= 0; i--) {
			lines[i].age++;
			if (lines[i].age >= 2) {
				VectorLine.Destroy(ref lines[i].line);
				lines.RemoveAt(i);
			}
		}
	}

	public static TracerLine CreateLine(Proj p, Color c) {
		var t = new TracerLine(new VectorLine("Tracer", new List<Vector3>(), null, 1f, LineType.Discrete), c.Lighten (3));
		lines.Add(t);
		return t;
	}

	public static void OnFrm() {
		for (var i = 0; i < lines.Count; i++) {
			lines[i].OnFrm();
			if (lines[i].deleteme) {
				VectorLine.Destroy(ref lines[i].line);
				// After a removal the index steps back, so the element that moved into slot i is
				// still processed.
				lines.RemoveAt(i);
				i--;
			}
		}
	}

	public static void Clear() {
		foreach (var line in lines) {
			VectorLine.Destroy(ref line.line);
		}
		lines.Clear();
	}
}

public class TracerLine {
	public int timer = 0;
	public int frmTimer = 0;
	public int age = 0;
	public Color color;
	public VectorLine line;
	public bool deleteme = false;

	public TracerLine(VectorLine line, Color color) {
		age = 0;
		this.color = color;
		// Alpha starts at 0.2, and OnFrm then eases it toward 0.13 or 0.
		this.color.a = 0.2f;
		this.line = line;
		this.line.color = this.color;
		this.line.layer = LayerMask.NameToLayer("Default");
	}

	public void Step(Proj p) {
		if (line != null && p != null) {
			timer++;
			line.points3.Add(p.transform.position);
			// Every position is stored, but the line is redrawn only on every fourth step.
			if (timer % 4 == 0) {
				line.Draw3D();
			}
		}
	}

	public void OnFrm() {
		frmTimer++;
		// Every fourth frame, alpha moves 0.004 toward the target and stops within 0.004 of it.
		// Going from 0.2 to 0.13 takes 18 moves, about 72 frames.
		var targetAlpha = age == 0 ? 0.13f : 0;
		if (frmTimer % 4 == 0) {
			if (color.a > targetAlpha + 0.004f) {
				color.a -= 0.004f;
				line.color = color;
			} else if (color.a < targetAlpha - 0.004f) {
				color.a += 0.004f;
				line.color = color;
			}
		}
		// Flags the line once it has almost vanished and is not meant to stay visible.
		// Tracers.OnFrm then destroys it.
		if (color.a <= 0.008f && targetAlpha == 0) {
			deleteme = true;
		}
	}
}
