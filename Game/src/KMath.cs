/*
 * Holds interpolation helpers that map pct from 0 to 1 onto a start..end range along different
 * curves, with float and Vector3 overloads, plus an angle average and a hypotenuse. Nothing clamps
 * pct, so values outside 0..1 extrapolate along the same formula.
 */
using System;
using UnityEngine;

public static class KMath
{
	/// <summary>
	/// Quadratic ease in, slow at first: from 0 to 10 at pct 0.5 gives 2.5.
	/// </summary>
	public static float EaseIn(float startNum, float endNum, float pct) {
		return startNum + (endNum - startNum) * (pct * pct);
	}
	
	public static Vector3 EaseIn(Vector3 start, Vector3 end, float pct) {
		return start + (end - start) * (pct * pct);
	}

	public static float EaseIn_Cube(float startNum, float endNum, float pct) {
		return startNum + (endNum - startNum) * (pct * pct * pct);
	}
	
	public static Vector3 EaseIn_Cube(Vector3 start, Vector3 end, float pct) {
		return start + (end - start) * (pct * pct * pct);
	}

	public static float EaseIn_Pow(float startNum, float endNum, float pct, float pow) {
		return startNum + (endNum - startNum) * Mathf.Pow(pct, pow);
	}
	
	/// <summary>
	/// Mirror of EaseIn, fast at first: from 0 to 10 at pct 0.5 gives 10 × (1 - 0.25) = 7.5.
	/// </summary>
	public static float EaseOut(float startNum, float endNum, float pct) {
		return startNum + (endNum - startNum) * (1 - (1-pct) * (1-pct));
	}
	
	public static Vector3 EaseOut(Vector3 start, Vector3 end, float pct) {
		return start + (end - start) * (1 - (1-pct) * (1-pct));
	}

	public static float EaseOut_Cube(float startNum, float endNum, float pct) {
		return startNum + (endNum - startNum) * (1 - (1-pct) * (1-pct) * (1-pct));
	}
	
	public static Vector3 EaseOut_Cube(Vector3 start, Vector3 end, float pct) {
		return start + (end - start) * (1 - (1-pct) * (1-pct) * (1-pct));
	}

	/// <summary>
	/// With pow 2 this matches EaseOut, and with pow 3 it matches EaseOut_Cube.
	/// </summary>
	public static float EaseOut_Pow(float start, float end, float pct, float pow) {
		return start + (end - start) * (1 - Mathf.Pow(1-pct, pow));
	}
	
	/// <summary>
	/// Eases in to the midpoint, then eases out to the end. From 0 to 10 at pct 0.25 gives
	/// EaseIn(0, 5, 0.5) = 1.25.
	/// </summary>
	public static float EaseBoth(float startNum, float endNum, float pct) {
		if (pct < .5) {
			return EaseIn(startNum, (startNum + endNum)/2, pct*2);
		} else {
			return EaseOut((startNum + endNum)/2, endNum, (pct-.5f)*2);
		}
	}
	
	public static Vector3 EaseBoth(Vector3 start, Vector3 end, float pct) {
		if (pct < .5) {
			return EaseIn(start, (start + end)/2, pct*2);
		} else {
			return EaseOut((start + end)/2, end, (pct-.5f)*2);
		}
	}
	
	public static float EaseBoth_Cube(float startNum, float endNum, float pct) {
		if (pct < .5) {
			return EaseIn_Cube(startNum, (startNum + endNum)/2, pct*2);
		} else {
			return EaseOut_Cube((startNum + endNum)/2, endNum, (pct-.5f)*2);
		}
	}
	
	/// <summary>
	/// Rises to startNum + bumpAmount at pct 0.5, then falls back to startNum at pct 1.
	/// </summary>
	public static float Bump(float startNum, float bumpAmount, float pct) {
		if (pct < .5) {
			return EaseOut(startNum, startNum + bumpAmount, pct*2);
		} else {
			return EaseIn(startNum + bumpAmount, startNum, (pct-.5f)*2);
		}
	}
	
	public static Vector3 Bump(Vector3 startNum, Vector3 bumpAmount, float pct) {
		if (pct < .5) {
			return EaseOut(startNum, startNum + bumpAmount, pct*2);
		} else {
			return EaseIn(startNum + bumpAmount, startNum, (pct-.5f)*2);
		}
	}
	
	public static float Linear(float startNum, float endNum, float pct) {
		return startNum + (endNum - startNum) * pct;
	}
	
	public static Vector3 Linear(Vector3 start, Vector3 end, float pct) {
		return start + (end - start) * pct;
	}
	
	#region Other stuff
	
	/// <summary>
	/// Averages two angles in degrees the short way round. For 350 and 10 the gap is 340, so 180 is
	/// added to the plain mean of 180, and 360 % 360 gives 0.
	/// </summary>
	public static float AvgAngle(float a, float b) {
		float diff = Math.Abs(a - b);
		float avg;
		if (diff < 180) {
			avg = (a + b) / 2;
		} else {
			avg = ((a + b) / 2) + 180;
		}
		return (avg + 360) % 360;
	}
	
	public static float Pythag(float A, float B) {
		return Mathf.Sqrt(A*A + B*B);
	}
	
	#endregion
}
