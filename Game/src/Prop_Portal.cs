/*
 * A pair of linked portal endpoints, P1 and P2, built from a network message. The constructor
 * places each endpoint in world space, starts it at zero scale and scales its particle speed to
 * the radius. Each fixed step grows both endpoints over the first 20 steps, pulses and spins their
 * shine sprites, and fades the glow that a "through" message starts.
 */
using PlayerIOClient;
using UnityEngine;

public class Prop_Portal : GameProp {

    public int x1;
    public int y1;
    public int x2;
    public int y2;
    public int rad;
    /// <summary>
    /// finalScaleAmt is the endpoint scale at full size; s1Rot and s2Rot are degrees of spin per
    /// step for the two shine layers.
    /// </summary>
    float finalScaleAmt;
    float s1Rot;
    float s2Rot;
    int timer;

    /// <summary>
    /// Starting at 100 keeps the glow hidden until the first "through" message resets it.
    /// </summary>
    int glowTimer = 100;

    public Prop_Portal(Message m, uint start, ref uint nextIndex) {
        loadFromMessage(m, start, ref nextIndex);
        // The diameter is divided by 100, so a radius of 50 gives a scale of 1.
        finalScaleAmt = 2 * rad / 100f;
        // s1Rot falls in 0..0.5 and s2Rot in -0.5..0, so the two shine layers spin in opposite
        // directions.
        s1Rot = Random.value * 0.5f;
        s2Rot = Random.value * -0.5f;
        gameObject = Spawn.GO(Scene_Game.instance.prop_portalPrefab);
        adjustMe = false;
        // The endpoints are placed directly from map coordinates into world space.
        gameObject.transform.Find("P1").transform.position = new Vector3(Map.toWorldX(x1), Map.toWorldY(y1), 0f);
        gameObject.transform.Find("P1").transform.localScale = new Vector3(0f, 0f, 1f);
        // Particle speed is scaled by the same amount as the endpoint, so the particles spread in
        // step with its size.
        gameObject.transform.Find("P1").GetComponent<ParticleSystem>().startSpeed *= finalScaleAmt;
        gameObject.transform.Find("P2").transform.position = new Vector3(Map.toWorldX(x2), Map.toWorldY(y2), 0f);
        gameObject.transform.Find("P2").transform.localScale = new Vector3(0f, 0f, 1f);
        gameObject.transform.Find("P2").GetComponent<ParticleSystem>().startSpeed *= finalScaleAmt;
        // This first call runs the first animation step at once.
        FixedUpdate();
    }

    public override void loadFromMessage(Message m, uint start, ref uint nextIndex) {
        x1 = m.GetInt(start);
        y1 = m.GetInt(start + 1);
        x2 = m.GetInt(start + 2);
        y2 = m.GetInt(start + 3);
        rad = m.GetInt(start + 4);
        // The prop takes five ints, and nextIndex points the caller at the next field to read.
        nextIndex = start + 5;
    }

    public override void FixedUpdate() {
        base.FixedUpdate();
        if (gameObject != null) {
            glowTimer++;
            timer++;
            
            // Both endpoints grow from 0 to finalScaleAmt over the first 20 steps and then keep
            // that scale.
            if (timer <= 20) {
                gameObject.transform.Find("P1").transform.localScale = KMath.EaseOut(0f, finalScaleAmt, (float)timer / 20f) * new Vector3(1f, 1f, 1f);
                gameObject.transform.Find("P2").transform.localScale = KMath.EaseOut(0f, finalScaleAmt, (float)timer / 20f) * new Vector3(1f, 1f, 1f);
            }
            //p1
            gameObject.transform.Find("P1").transform.Find("Shine1").transform.localScale = new Vector3(1f + Mathf.Sin(timer / 15f) * 0.06f, 1f + Mathf.Sin(timer / 15f) * 0.06f);
            // Shine2 has a negative y scale, so it is drawn flipped; both shine layers pulse by
            // ±6% with a period of about 94 steps.
            gameObject.transform.Find("P1").transform.Find("Shine2").transform.localScale = new Vector3(1f + Mathf.Sin(timer / 15f) * 0.06f, -1f + Mathf.Sin(timer / 15f) * 0.06f);
            //p2
            gameObject.transform.Find("P2").transform.Find("Shine1").transform.localScale = new Vector3(1f + Mathf.Sin(timer / 15f) * 0.06f, 1f + Mathf.Sin(timer / 15f) * 0.06f);
            gameObject.transform.Find("P2").transform.Find("Shine2").transform.localScale = new Vector3(1f + Mathf.Sin(timer / 15f) * 0.06f, -1f + Mathf.Sin(timer / 15f) * 0.06f);

            gameObject.transform.Find("P1").transform.Find("Shine1").transform.Rotate(new Vector3(0f, 0f, s1Rot));
            gameObject.transform.Find("P1").transform.Find("Shine2").transform.Rotate(new Vector3(0f, 0f, s2Rot));
            // The shine layers on P2 spin the opposite way from those on P1.
            gameObject.transform.Find("P2").transform.Find("Shine1").transform.Rotate(new Vector3(0f, 0f, s1Rot * -1f));
            gameObject.transform.Find("P2").transform.Find("Shine2").transform.Rotate(new Vector3(0f, 0f, s2Rot * -1f));

            // The glow fades from alpha 1 to 0 over 20 steps on both endpoints together.
            if (glowTimer <= 20) {
                gameObject.transform.Find("P1").transform.Find("Glow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f - ((float)glowTimer / 20f));
                gameObject.transform.Find("P2").transform.Find("Glow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f - ((float)glowTimer / 20f));
            }
        }
    }

    public override void gotMsg(string msg) {
        if (msg == "through") {
            glowTimer = 0;
            Audio.Play(Game.audio.portal, Vector3.zero);
        }
    }
}
