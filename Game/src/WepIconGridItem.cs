/*
 * Animates one icon in the weapon grid. Init places it 1.5 times farther out than its resting spot
 * and derives an arrival time from that distance. Tick, fed the grid's frame count, eases it in,
 * applies any knock from Impact with a spring back to rest, and fades it out once TRANS_OUT is
 * set.
 */
using UnityEngine;
using System;
public class WepIconGridItem : MonoBehaviour {
	int transTime = 10;
	public static float SCL = 0.9f;

	WeaponDef def;
	public int Xind;
	public int Yind;
	Vector2 start;
	Vector2 pos;
	float BACK_ALPHA;
	float GLOW_ALPHA;

	public void Init(WeaponDef d, int Xind, int Yind, float X, float Y) {
		this.def = d;
		transform.Find("Icon").SR().sprite = d.getIcon();
		SetUnlocked(d.Unlocked());
		this.Xind = Xind;
		this.Yind = Yind;
		start = new Vector2(X * 1.5f, Y * 1.5f);
		pos = new Vector2(X, Y);
		transform.SetXY(X*1.5f, Y*1.5f);
		// Farther icons arrive later: position (0.6, 0.3) has magnitude about 0.67, giving
		// round(8.35) = 8 frames.
		transTime = Mathf.RoundToInt(5 + (pos.magnitude*5));
		SetAlpha(0);
	}

	public void SetUnlocked(bool unlocked, bool highlight = false) {
		BACK_ALPHA = unlocked ? 1.0f : 0.35f;
		transform.Find("Back").SR().SetAlpha(BACK_ALPHA);
		transform.Find("Solid").SR().color = def.fam.accent.Darken(highlight ? 0.2f : unlocked ? 0.4f : 0.9f);
		transform.Find("Icon").SR().color = unlocked ? Color.white : Color.black;
		transform.Find("DefaultGlow").SR().SetColorExceptAlpha(def.fam.accent);
		GLOW_ALPHA = unlocked ? 0.15f : 0f;
		transform.Find("DefaultGlow").SR().SetAlpha(GLOW_ALPHA);
	}

	bool IMPACTED;
	Vector2 impactVel;
	float impactRot;
	public void Impact(Vector2 from) {
		// Pushes away from the impact point; dividing by five plus the distance makes far icons
		// move less.
		impactVel = UnityEngine.Random.Range(0.5f, 0.4f) * ((Vector2)transform.localPosition - from).normalized / (5f + Vector2.Distance(transform.localPosition, from));
		impactRot = impactVel.magnitude * UnityEngine.Random.Range(-10f, 10f);
		IMPACTED = true;
	}

	public bool TRANS_OUT;
	int transOutTimer;
	public void Tick(int timer) {
		if (timer <= transTime) {
			transform.SetXY((Vector2)KMath.EaseOut_Cube((Vector3)start, (Vector3)pos, timer / (float)transTime));
			transform.SetScale(KMath.EaseOut_Cube(0, SCL, timer / (float)transTime));
			SetAlpha(timer / (float)transTime);
		}
		if (IMPACTED) {
			transform.AddToX(impactVel.x);
			transform.AddToY(impactVel.y);
			// Velocity and spin decay by 10% per frame, while a 4% pull returns the icon toward
			// its resting position.
			impactVel *= 0.9f;
			transform.Rotate(new Vector3(0, 0, impactRot));
			impactRot *= 0.9f;
			Vector2 f = pos-(Vector2)transform.localPosition;
			transform.AddToX(f.x * 0.04f);
			transform.AddToY(f.y * 0.04f);

			// Maps the angle into -180 to 180 so the 1% correction turns the short way back; euler
			// 350 gives z = 10.
			float z = -transform.localRotation.eulerAngles.z;
			if (z < -180) {
				z += 360;
			}
			transform.Rotate(new Vector3(0, 0, z * 0.01f));
		}
		if (TRANS_OUT) {
			transOutTimer++;
			if (transOutTimer <= transTime) {
				transform.SetXY((Vector2)KMath.EaseIn((Vector3)pos, (Vector3)(pos*0.8f), transOutTimer / (float)transTime));
				transform.SetScale(KMath.EaseIn(SCL, SCL*0.8f, transOutTimer / (float)transTime));
				SetAlpha(1f - transOutTimer / (float)transTime);
			}
		}
	}
	/// <summary>
	/// Scales the base alphas stored by SetUnlocked, so a locked icon's dim back and absent glow
	/// stay proportional while fading.
	/// </summary>
	public void SetAlpha(float a) {
		transform.Find("Back").SR().SetAlpha(BACK_ALPHA*a);
		transform.Find("Solid").SR().SetAlpha(a);
		transform.Find("Icon").SR().SetAlpha(a);
		transform.Find("DefaultGlow").SR().SetAlpha(GLOW_ALPHA*a);
	}
}
