/*
 * Plays a timed weapon-unlock reveal over a grid of every weapon icon. Init spawns one
 * WepIconGridItem per weapon, family by family, and records the cell of the given weapon, which is
 * drawn locked at first. FixedUpdate then runs a frame-counted timeline. The backdrop fades in and
 * the chosen row and column glow. At frame 101 the icon pops, shoves the others and turns
 * unlocked. It then shrinks back, the items transition out, and the grid destroys itself after
 * frame 280.
 */
using UnityEngine;
using System.Collections.Generic;
public class WepIconGrid : MonoBehaviour {
	public List<GameObject> items = new List<GameObject>();
	public GameObject prefab;
	public GameObject popPrefab;
	public WeaponDef def;
	public int selXind;
	public int selYind;

	/// <summary>
	/// Counts FixedUpdate frames from zero; every phase below is keyed on it and passed to each
	/// item's Tick.
	/// </summary>
	int timer = 0;
	public void Init(WeaponDef def) {
		this.def = def;
		int num_weps = Content.C_WEP.NumWeapons();
		int width = 16;
		// Rows needed for 16 columns, e.g. 40 weapons give ceil(2.5) = 3.
		int height = Mathf.CeilToInt(num_weps / (float)width);

		// This local is the running item index and hides the frame counter field.
		int timer = 0;
		for (int i = 0; i < Content.C_WEP.families.Count; i++) {
			var fam = Content.C_WEP.families[i];
			for (int j = 0; j < fam.weps.Length; j++) {
				GameObject item = Spawn.GO(prefab, transform, 0, 0, -0.1f);
				// Indices fill Xind down the rows first; with height 3, index 7 gets Xind 1 and
				// Yind 2, so x = 0.6*(1-1) = 0 and y = -0.6*(2-7.5) = 3.3.
				item.Comp<WepIconGridItem>().Init(fam.weps[j], timer % height, Mathf.FloorToInt(timer / (float)height), 0.6f * (timer % height - ((height-1) / 2f)), -0.6f * (Mathf.Floor(timer / (float)height) - ((width-1) / 2f)));
				if (fam.weps[j] == def) {
					selXind = item.Comp<WepIconGridItem>().Xind;
					selYind = item.Comp<WepIconGridItem>().Yind;
					// Starts locked so the pop at frame 101 can switch it to unlocked.
					item.Comp<WepIconGridItem>().SetUnlocked(false);
				}
				items.Add(item);
				timer++;
			}
		}

		transform.Find("Back").SR().SetAlpha(0);
	}
	void FixedUpdate() {
		timer++;
		if (timer <= 30) {
			transform.Find("Back").SR().SetAlpha(KMath.Linear(0, 1, timer / 30f));
		}
		else if (timer <= 250) {

		}
		else if (timer <= 280) {
			transform.Find("Back").SR().SetAlpha(KMath.Linear(1, 0, (timer - 250) / 30f));
		}
		else {
			// Destroy is deferred to the end of the frame, so the item loop below still runs this
			// frame.
			Destroy(gameObject);
		}
		foreach (var item in items) {
			item.Comp<WepIconGridItem>().Tick(timer);
			if (timer <= 50) {

			}
			else if (timer <= 100) {
				if (item.Comp<WepIconGridItem>().Xind == selXind || item.Comp<WepIconGridItem>().Yind == selYind) {
					item.transform.Find("Glow").SR().SetAlpha(KMath.EaseBoth(0, 0.1f, (timer-50) / 50f));
					if (item.Comp<WepIconGridItem>().Xind == selXind && item.Comp<WepIconGridItem>().Yind == selYind) {
						item.transform.Find("Glow").SR().SetAlpha(KMath.EaseBoth(0, 0.5f, (timer-50) / 50f));
					}
				}
			}
			else if (timer <= 150) {
				if (item.Comp<WepIconGridItem>().Xind == selXind || item.Comp<WepIconGridItem>().Yind == selYind) {
					item.transform.Find("Glow").SR().SetAlpha(KMath.EaseBoth(0.3f, 0, (timer-100) / 50f));
				}
				if (item.Comp<WepIconGridItem>().Xind == selXind && item.Comp<WepIconGridItem>().Yind == selYind) {
					// Runs once: the pop, the shove of all other icons, the unlock and the sounds.
					if (timer == 101) {
						//POP
						GameObject pop = Spawn.GO(popPrefab, transform, item.transform.localPosition.x, item.transform.localPosition.y, item.transform.localPosition.z - 1);
						Destroy(pop, pop.PS().duration-0.01f);
						//IMPACT ALL OTHERS
						foreach (var item2 in items) {
							if (item2 != item) {
								item2.Comp<WepIconGridItem>().Impact(item.transform.localPosition);
							}
						}
						item.Comp<WepIconGridItem>().SetUnlocked(true, true);
						item.transform.AddToZ(-1);	//SET FRONT
						Audio.Play(Game.audio.pistolReload2, Vector3.zero, 1f, 1f);
						Audio.Play(Game.audio.wepiconlaser2, Vector3.zero, 1f, 1f);
						Audio.Play(Game.audio.guitar, Vector3.zero, 0.5f, 1f);
					}
					else if (timer <= 130) {
						item.transform.SetScale(KMath.EaseOut_Cube(1f, 2f, (timer-100) / 30f));
					}
				}
			}
			else if (timer <= 250) {
				if (item.Comp<WepIconGridItem>().Xind == selXind && item.Comp<WepIconGridItem>().Yind == selYind) {
					item.transform.SetScale(KMath.EaseBoth(2f, WepIconGridItem.SCL, (timer - 150) / 100f));
				}
			}
			else if (timer <= 300) {
				item.Comp<WepIconGridItem>().TRANS_OUT = true;
			}
		}
	}
}
