/*
 * Draws a tank from a six-character part code as four child sprites: chassis, gun, track and
 * shadow. The children are built on the first Draw and reused after that. Each pair of characters
 * picks a sprite from one part family: characters 0–1 the chassis, 2–3 the gun, 4–5 the track.
 * Every Draw refreshes sprites and tints. With darkenLocked set, parts whose unlock criteria are
 * not met are tinted halfway to black.
 */
using UnityEngine;
public class DynamicTank : MonoBehaviour
{
	public float tankWid;
	public Material mat;
	public bool darkenLocked;
	public bool isInitted ()
	{
		return this.Initted;
	}

	private void Init (string partCode, Color clr)
	{
		// Children scale by tankWid / 800, so a tankWid of 800 draws them at unit scale. The
		// chassis and gun heights are also multiples of this factor.
		float num = this.tankWid / 800f;
		this.chassis = new GameObject ();
		this.chassis.transform.parent = base.transform;
		// The z offsets keep the layers apart: chassis -0.15, track -0.13, gun -0.1 and shadow
		// -0.01.
		this.chassis.transform.localPosition = new Vector3 (0f, num * 2f, -0.15f);
		this.chassis.transform.localScale = new Vector3 (num, num, 1f);
		this.chassis.transform.localRotation = GO.Rotation (0f);
		this.chassis.AddComponent<SpriteRenderer> ();
		this.chassis.name = "chassis";
		this.chassis.SR ().material = this.mat;
		this.chassis.layer = base.gameObject.layer;
		this.gun = new GameObject ();
		this.gun.transform.parent = base.transform;
		this.gun.transform.localPosition = new Vector3 (0f, num * 1.5f, -0.1f);
		this.gun.transform.localScale = new Vector3 (num, num, 1f);
		this.gun.transform.localRotation = GO.Rotation (10f);
		this.gun.AddComponent<SpriteRenderer> ();
		this.gun.name = "gun";
		this.gun.SR ().material = this.mat;
		this.gun.layer = base.gameObject.layer;
		this.track = new GameObject ();
		this.track.transform.parent = base.transform;
		this.track.transform.localPosition = new Vector3 (0f, 0f, -0.13f);
		this.track.transform.localScale = new Vector3 (num, num, 1f);
		this.track.transform.localRotation = GO.Rotation (0f);
		this.track.name = "track";
		this.track.AddComponent<SpriteRenderer> ();
		this.track.SR ().material = this.mat;
		this.track.layer = base.gameObject.layer;
		this.shadow = new GameObject ();
		this.shadow.transform.parent = base.transform;
		this.shadow.transform.localPosition = new Vector3 (0f, 0f, -0.01f);
		this.shadow.transform.localScale = new Vector3 (num, num, 1f);
		this.shadow.transform.localRotation = GO.Rotation (0f);
		this.shadow.name = "shadow";
		this.shadow.AddComponent<SpriteRenderer> ();
		this.shadow.layer = base.gameObject.layer;
	}
	
	public GameObject chassis;
	
	public GameObject gun;

	public GameObject track;

	public GameObject shadow;

	private bool Initted;

	public void Draw (string partCode, Color clr)
	{
		// The Substring calls below need the code to have at least six characters.
		partCode = Content.C_PART.Validify (partCode);
		// Init runs only once; later Draw calls only swap sprites and colors on the existing
		// children.
		if (!this.Initted) {
			this.Init (partCode, clr);
			this.Initted = true;
		}
		this.chassis.SR ().sprite = Content.C_PART.partFams [0].GetSprite (partCode.Substring (0, 2));
		this.gun.SR ().sprite = Content.C_PART.partFams [1].GetSprite (partCode.Substring (2, 2));
		this.track.SR ().sprite = Content.C_PART.partFams [2].GetSprite (partCode.Substring (4, 2));
		this.shadow.SR ().sprite = Content.C_PART.shadowSprite;
		this.chassis.SR ().color = (!darkenLocked || Content.C_PART.partFams [0].GetPartDef (partCode.Substring (0, 2)).criteria.Unlocked ()) ? clr : Color.Lerp (clr, new Color (0f, 0f, 0f, 1f), 0.5f);
		this.gun.SR ().color = (!darkenLocked || Content.C_PART.partFams [1].GetPartDef (partCode.Substring (2, 2)).criteria.Unlocked ()) ? clr : Color.Lerp (clr, new Color (0f, 0f, 0f, 1f), 0.5f);
		this.track.SR ().color = (!darkenLocked || Content.C_PART.partFams [2].GetPartDef (partCode.Substring (4, 2)).criteria.Unlocked ()) ? clr : Color.Lerp (clr, new Color (0f, 0f, 0f, 1f), 0.5f);
	}

	/// <summary>
	/// This works only after Draw has run once, since gun is created there. It moves the gun from
	/// its raised spot to the tank's local origin.
	/// </summary>
	public void SetGunCenter ()
	{
		this.gun.transform.localPosition = new Vector3 (0f, 0f, -0.1f);
	}
}
