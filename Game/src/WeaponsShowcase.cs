/*
 * Shows one weapon family as a horizontal carousel. SelectWeapon rebuilds one ShowcaseWep box per
 * weapon in the selected weapon's family and updates the XP text, glow and unlock description.
 * FixedUpdate eases pos toward sel.index and lays out the boxes around it, enlarging the box
 * nearest pos. Start selects the first family's current weapon.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class WeaponsShowcase : MonoBehaviour{
    public WeaponDef sel;
    float pos;

    public GameObject boxPrefab;

    public List<GameObject> boxes = new List<GameObject>();

    void Start(){
        SelectWeapon(Content.C_WEP.families[0].curWep());
    }
    void FixedUpdate(){
        // Each tick halves the remaining distance: moving from 0 to index 2, pos goes 1, 1.5, 1.75
        // and so on.
        pos = (pos + sel.index) / 2f;

        for (int i=0; i<boxes.Count; i++){
            // Boxes sit 1.2 apart relative to pos, with an extra push of up to 0.5 away from the
            // centre. Scale is 1 at the centre and falls to 0.5 one slot away or more.
            boxes[i].transform.SetX((pos - i) * -1.2f);
            boxes[i].transform.AddToX(-.5f * Mathf.Max(-1, Mathf.Min(1, (pos - i))));
            boxes[i].transform.SetScale((Mathf.Abs(pos - i) < 1) ? (.5f + .5f * (1 - Mathf.Abs(pos - i))) : .5f);
        }

        // The description fades as pos leaves 0 and is fully transparent at pos ≥ 1.
        transform.Find("Desc").TMP().SetAlpha(Mathf.Max(0, 1 - pos));
    }

    public void SelectWeapon(WeaponDef def){
        // Selecting the current weapon again does nothing, so its boxes are not rebuilt.
        if (sel != def){
            sel = def;

            ClearBoxes();
            CreateBoxes();

            (transform.Find("XP").TMP()).text = Me.weaponUpgrades.wepXP(def.fam.key).AddCommas() + " xp";
            transform.Find("XP").TMP().SetColorGradient(new Color(1, 1, 1), def.fam.accent.Lighten(3));

            transform.Find("Glow").SR().SetColorExceptAlpha(def.fam.accent);

            transform.Find("Desc").TMP().text = sel.fam.criteria.UnlockDesc();
            transform.Find("Desc").gameObject.SetActive(!sel.fam.criteria.Unlocked());
            transform.Find("Desc").TMP().SetColorGradient(new Color(1, 1, 1), def.fam.accent.Lighten(3));//Not exception alpha colored, since the opacities are different
        }
    }
    void ClearBoxes(){
        foreach (GameObject g in boxes){
            Destroy(g);
        }
        boxes.Clear();
    }
    void CreateBoxes(){
        for (int i=0; i<sel.fam.weps.Length; i++){
            GameObject newBox = Spawn.GO(boxPrefab, transform, 0, .05f, -2);
            newBox.Comp<ShowcaseWep>().Init(this, sel.fam.weps[i]);
            boxes.Add(newBox);
        }
        // One layout pass runs immediately, so new boxes are positioned before the next physics
        // tick.
        FixedUpdate();
    }
}
