/*
 * Fills one row of a level-progress list for the zero-based level lvl by comparing Me.xp with that
 * level's threshold in Content.XPLevels. It sets the level number, an alternating backdrop, a fill
 * bar, the remaining-xp text, colours and a check mark. It then shows the reward for the next
 * level number: a weapon family if one matches, otherwise a map. Rewards are looked up only for
 * levels not yet reached.
 */
using UnityEngine;

public class HubProgressLevelSlot : MonoBehaviour
{
    public Sprite prestigeRankIcon;
    public bool UpgEnabled;

    public void Init(int lvl)
    {
        if (!Game.initted)
            return;
        transform.Find("Lvl").GetComponent<TextMesh>().text = ((lvl + 1) + string.Empty);

        transform.Find("Back").GetComponent<SpriteRenderer>().enabled = lvl % 2 == 0;

        int xpForLvl = Content.XPLevels[lvl];

        transform.Find("Bar").SR().SetAlpha(Me.xp >= xpForLvl ? 1 : 0.5f);
        // Bar width is xp divided by the threshold, clamped to 0–1, and a threshold of 0 counts as
        // full. For example, 1500 xp against 2000 gives 0.75.
        transform.Find("Bar").SetScale(Mathf.Max(0, Mathf.Min(1f, xpForLvl > 0 ? Me.xp / (float)xpForLvl : 1f)), 1);

        transform.Find("XPToGo").GetComponent<TextMesh>().text = Me.xp < xpForLvl ? (xpForLvl.AddCommas() + " xp required  (" + (xpForLvl - Me.xp).AddCommas() + " to go)") : string.Empty;

        TextMesh tm = transform.Find("Lvl").GetComponent<TextMesh>();
        // Level numbers above 80 are yellow, unreached levels are light blue and reached levels
        // are white.
        Color col = lvl + 1 > 80 ? new Color(1f,1f,0) : Me.xp < xpForLvl ? new Color(0.6f,0.8f,1f) : new Color(1,1,1);
        transform.Find("RankIcon").SR().color = col;
        tm.color = col;

        if (lvl + 1 > 80)
        {
            transform.Find("RankIcon").SR().sprite = prestigeRankIcon;
        }
        transform.Find("Check").SR().enabled = Me.xp >= xpForLvl;

        // The reward is hidden first, so it stays hidden when neither lookup below finds anything.
        SetUpgEnabled(false);

        if (Me.xp < xpForLvl)
        {
            FamilyDef wFamily = Content.C_WEP.getFamilyFromCriteria("level",lvl + 1);
            if(wFamily != null)
            {
                SetUpgEnabled(true);
                transform.Find("Upg").SR().color = wFamily.accent.Lighten(2);
                transform.Find("Upg").Find("Icon").SR().sprite = wFamily.weps[0].getIcon();
                transform.Find("Upg").Find("Text").TM().text = wFamily.weps[0].name;
            }
            else
            {
                MapDef mapRewarded = Content.C_MAP.getMapFromCriteria("level",lvl + 1);
                if(mapRewarded != null)
                {
                    SetUpgEnabled(true);
                    Color col2 = new Color(.5f,.75f,1f);
                    transform.Find("Upg").SR().color = col2;
                    transform.Find("Upg").Find("Icon").SR().sprite = null;
                    transform.Find("Upg").Find("Text").TM().text = "Map: " + mapRewarded.name;
                    transform.Find("Upg").Find("Text").AddToX(-0.25f);
                }
            }
        }

        // Question marks appear only for unreached levels that have no reward.
        transform.Find("QuestionMarks").Comp<MeshRenderer>().enabled = !UpgEnabled && Me.xp < xpForLvl;
    }
    public void SetUpgEnabled(bool en)
    {
        UpgEnabled = en;
        transform.Find("Upg").SR().enabled = en;
        transform.Find("Upg").Find("Icon").SR().enabled = en;
        transform.Find("Upg").Find("Text").Comp<MeshRenderer>().enabled = en;

    }

}
