/*
 * A round bumper prop built from a network message. It grows in over 20 fixed steps and flashes a
 * fading glow with a sound whenever it gets a "hit" message.
 */
using PlayerIOClient;
using UnityEngine;

public class Prop_CBumper : GameProp {

    public int x;
    public int y;
    public int rad;
    Vector3 finalScale;
    int timer;

    /// <summary>
    /// Starting at 100 keeps the glow from showing until the first hit resets it.
    /// </summary>
    int glowTimer = 100;

    public Prop_CBumper(Message m, uint start, ref uint nextIndex) {
        loadFromMessage(m, start, ref nextIndex);
        gameObject = Spawn.GO(Scene_Game.instance.prop_cbumperPrefab);
        mapPos = new Vector3(x, y, 0f);
        // The diameter is divided by 190, so a radius of 95 gives a scale of 1.
        finalScale = new Vector3(2 * rad / 190f, 2 * rad / 190f, 1f);
        scaleMult = new Vector3(0f, 0f, 1f);
        // This first call runs the first animation step at once, leaving timer at 1.
        FixedUpdate();
    }

    public override void loadFromMessage(Message m, uint start, ref uint nextIndex) {
        x = m.GetInt(start);
        y = m.GetInt(start + 1);
        rad = m.GetInt(start + 2);
        // The prop takes three ints, and nextIndex points the caller at the next field to read.
        nextIndex = start + 3;
    }

    public override void FixedUpdate() {
        base.FixedUpdate();
        if (gameObject != null) {
            glowTimer++;
            timer++;
            
            // After a hit the glow alpha falls from 1 to 0 over 20 steps.
            if (glowTimer <= 20) {
                gameObject.transform.Find("Glow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f - ((float)glowTimer / 20f));
            }
            if (timer <= 20) {
                scaleMult = finalScale * KMath.EaseOut(0f, 1f, (float)timer / 20f);
            }
        }
    }

    public override void gotMsg(string msg) {
        if (msg == "hit") {
            glowTimer = 0;
            Audio.Play(Game.audio.bumper, Vector3.zero);
        }
    }
}
