/*
 * Shows a per-turn damage summary. On each Round.InitTurn, Refresh rebuilds one TurnTotalsSlot row
 * for every tank with nonzero damage and a resolvable weapon, stacking the rows downward by
 * SPACING and centring the group on STARTY. FixedUpdate fades the rows in to half opacity over 40
 * ticks, holds them until tick 160, fades them out by tick 200, and keeps them transparent after
 * that.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class TurnTotalsInd : MonoBehaviour{
    public GameObject slotPrefab;

    public List<GameObject> slots = new List<GameObject>();

    float SPACING = 0.2f;
    float STARTY = 3.4f;

    int timer;

    public void Refresh(){
        Clear();
        int slot = 0;
        foreach (Tank t in Game.round.tanks){

            // A tank whose weapon lookup returns null, or whose damage is 0, gets no row and does
            // not advance slot, so the rows stay contiguous.
            WeaponDef def = Content.C_WEP.getWeapon(t.turnTotal.wep, t.turnTotal.num);
            if (def != null && t.turnTotal.dmg != 0){
                GameObject newSlot = Spawn.GO(slotPrefab, transform, 0, -1 * slot * SPACING);
                newSlot.Comp<TurnTotalsSlot>().Init(t.getDispName(), def, t.turnTotal.dmg);
                slots.Add(newSlot);

                slot++;
            }
        }
        timer = 0;
        // Rows are offset 0, -0.2, -0.4 and so on; with three rows the parent sits at 3.4 + 2 ×
        // 0.2 / 2 = 3.6, which puts the middle row on STARTY.
        transform.SetY(STARTY + (slots.Count - 1) * SPACING / 2f);
        // Rows start invisible, and the timer reset restarts the fade-in.
        SetAlphas(0);
    }
    void Clear(){
        foreach (GameObject g in slots){
            Destroy(g);
        }
        slots.Clear();
    }
    void SetAlphas(float a){
        foreach (GameObject slot in slots){
            slot.Comp<TurnTotalsSlot>().SetAlphas(a);
        }
    }

    public void FixedUpdate(){
        timer++;

        if (timer <= 40){
            foreach (GameObject slot in slots){
                slot.Comp<TurnTotalsSlot>().SetAlphas(0.5f * timer/40f);
            }
        }else if (timer <= 160){
            foreach (GameObject slot in slots){
                slot.Comp<TurnTotalsSlot>().SetAlphas(0.5f);
            }
        }else if (timer <= 200){
            foreach (GameObject slot in slots){
                slot.Comp<TurnTotalsSlot>().SetAlphas(0.5f * (1 - (timer - 160) / 40f));
            }
        }else{
            foreach (GameObject slot in slots){
                slot.Comp<TurnTotalsSlot>().SetAlphas(0);
            }
        }
    }

    public void OnEnable(){
        Round.InitTurn += Refresh;
    }
    public void OnDisable(){
        Round.InitTurn -= Refresh;
    }
}
public class TurnTotalsSlot : MonoBehaviour{
    public void Init(string username, WeaponDef wep, int dmg){
        transform.Find("Username").TMP().text = username;
        transform.Find("Icon").SR().sprite = wep.getIcon();
        // The icon takes the family accent lightened, while the glow uses the plain accent.
        transform.Find("Icon").SR().color = wep.fam.accent.Lighten(2);
        transform.Find("Dmg").TMP().text = dmg + "";

        transform.Find("Glow").SR().color = wep.fam.accent;
    }
    public void SetAlphas(float a){
        transform.Find("Username").TMP().SetAlpha(a);
        transform.Find("Icon").SR().SetAlpha(a);
        transform.Find("Dmg").TMP().SetAlpha(a);
        // The glow runs at one fifth of the other alphas, so it peaks at 0.1 while the rows sit at
        // 0.5.
        transform.Find("Glow").SR().SetAlpha(0.2f * a);
    }
}
