/*
 * Animates one XP bonus card as a step-driven timeline: Init fills in the name, XP and icon and
 * parks the card off screen, then each Step call advances a counter and picks a phase from it. The
 * phases are: jump in with sound, particles and camera shake; slide the icon aside while the
 * backing fades in; pour the bonus XP into the XPBar object; shrink; then hide and raise done.
 */
using UnityEngine;

public class BonusMC : kMonoBehaviour {

    /// <summary>
    /// bonus supplies the XP total that Step feeds into the bar; index sets how long this card
    /// waits before it appears.
    /// </summary>
    XPBonus bonus;
    int index;

	// Use this for initialization
    void Start() {

	}
    /// <summary>
    /// Counts Step calls since creation; xpCommitted is the part of bonus.xp already sent to the
    /// bar.
    /// </summary>
    int totalTimer;
    int xpCommitted;

    public bool done;

    public void Init(XPBonus b, int index) {
        bonus = b;
        this.index = index;
        transform.Find("Back").Find("Name").GetComponent<TextMesh>().text = b.name;
        transform.Find("Back").Find("XP").GetComponent<TextMesh>().text = b.xp.ToString();
        transform.Find("Icon").GetComponent<SpriteRenderer>().sprite = Results.getXPBonusIcon(b.icon);
        // (1000, 1000) is the off-screen parking spot used before and after the animation.
        transform.position = new Vector3(1000f, 1000f, 0f);
    }

    public void Step()
    {
        totalTimer++;
        // Each card starts 70 steps after the previous one, which is exactly the length of its own
        // timeline; for index 2, timer reaches 1 when totalTimer is 141.
        int timer = totalTimer - index * 70;

        if (timer <= 0) {
            transform.position = new Vector3(1000f, 1000f, 0f);
        }
        //jump in
        else if (timer <= 20) {
            transform.position = new Vector3(0f, 1.2f, 0f);
            // The burst of sound, particles and shake fires only on the first visible step.
            if (timer == 1) {
                Audio.Play(Game.audio.health, Vector3.zero);
                Audio.Play(Game.audio.angels, Vector3.zero, 0.5f);
                GetComponent<ParticleSystem>().Emit(1);
                transform.Find("Sparks").GetComponent<ParticleSystem>().Emit(100);
                Camera.main.GetComponent<Shaker>().Shake(2f, 1);
            }
            transform.Find("Icon").transform.localScale = KMath.EaseOut(new Vector3(0.4f, 0.4f, 1f), new Vector3(1.5f, 1.5f, 1.5f), ((float)timer) / 20f);
        }
        //go in place
        else if (timer <= 40) {
            // Over steps 21 to 40 the icon settles from 1.5 to 1 and slides to x = -1.5, while the
            // backing and both texts fade in from alpha 0 to 1.
            transform.Find("Icon").transform.localScale = KMath.EaseBoth(new Vector3(1.5f, 1.5f, 1.5f), new Vector3(1f, 1f, 1f), (timer - 20f) / 20f);
            transform.Find("Icon").transform.localPosition = KMath.EaseBoth(new Vector3(0f, 0f, 0f), new Vector3(-1.5f, 0f, 0f), (timer - 20f) / 20f);
            transform.Find("Back").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, (timer - 20f) / 20f);
            transform.Find("Back").transform.localScale = KMath.EaseBoth(new Vector3(0.8f, 0.8f, 1f), new Vector3(1f, 1f, 1f), (timer - 20f) / 20f);
            transform.Find("Back").Find("Name").GetComponent<TextMesh>().color = new Color(1f, 1f, 1f, (timer - 20f) / 20f);
            transform.Find("Back").Find("XP").GetComponent<TextMesh>().color = new Color(1f, 1f, 1f, (timer - 20f) / 20f);
        }
        //add xp
        else if (timer <= 50) {
            transform.Find("Glow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, .2f - .2f * (timer - 40f) / 10f);
            float statusl = KMath.EaseOut(0f, 1f, (timer - 40f) / 10f);
            // Only the difference from the previous step is sent, so the bar receives the running
            // total exactly once; with xp 25, a running total of 12 followed by 20 sends 12 and
            // then 8.
            int xpToAdd = Mathf.FloorToInt(bonus.xp * statusl);
            int xpToAddNow = xpToAdd - xpCommitted;
            xpCommitted = xpToAdd;
            GameObject.Find("XPBar").GetComponent<ResultsXPBar>().AddToBar(xpToAddNow);

            // Steps that add nothing stay silent, so the beep count follows the amount added.
            if (xpToAddNow > 0) {
                Audio.Play(Game.audio.xpbeep, Vector3.zero);
            }
        }
        //out
        else if (timer <= 60) {

        }
        else if (timer <= 70) {
            transform.localScale = KMath.EaseIn(new Vector3(1f, 1f, 1f), new Vector3(.8f, .8f, 1f), (timer-60) / 10f);
        }
        else {
            transform.position = new Vector3(1000f, 1000f, 0f);
            done = true;
        }
    }

	// Update is called once per frame
	void Update () {
	
	}
}
