/*
 * Flies a collected weapon drop from the drop's map position to a tank and then reveals the weapon
 * icon. Init must run first, since FixedUpdate does nothing while def is null. For the first
 * `time` ticks, the position blends an ease-out toward a random point 200 map units away with an
 * ease-in toward the tank, so the path bows outward before homing in. When per reaches 1, End
 * fires once. The icon then rises and grows until per 2 and fades out by per 3.
 */
using System;
using UnityEngine;

public class WepDropFlyer : kMonoBehaviour {
    int timer;
    float time;

    WeaponDef def;
    Tank t;

    Vector3 cPos;
    Vector3 initialVec;
    Vector3 tPos;

    float iconYsp;

    bool ended;

    public WepDropFlyer(){
    }
    public void Init(Prop_WeaponDrop d, Tank t, WeaponDef def, float time){
        this.def = def;
        this.t = t;
        cPos = new Vector3(d.x, Map.mapY(d.x), 0);
        // onUnitSphere's random z is discarded later, because z is forced to -1.
        initialVec = UnityEngine.Random.onUnitSphere * 200;
        this.time = time;

        transform.Find("Icon").SetScale(0);
        iconYsp = UnityEngine.Random.Range(-.5f, .5f);
    }
    void FixedUpdate(){
        if (Game.initted && def != null){
            timer++;
            // The target is recomputed every tick, so the flyer follows a moving tank.
            tPos = new Vector3(Map.worldToMapX(t.mc.transform.position.x), Map.worldToMapY(t.mc.transform.position.y), 0);
            // With time 50, the flight ends at tick 50, the icon grows until tick 100, and it
            // fades until tick 150.
            float per = timer / time;

            if (per < 1){
                Vector3 uvec = KMath.EaseOut(cPos, cPos + initialVec, per);
                Vector3 vec = KMath.EaseIn(uvec, tPos, per);
                vec.z = -1;
                transform.position = new Vector3(Map.toWorldX(vec.x), Map.toWorldY(vec.y), -1);
            }else{
                // End is called on every tick past the flight, but the ended flag lets its body
                // run only once.
                End();

                if (per <= 3){
                    transform.Find("Icon").transform.localPosition = new Vector3(KMath.EaseOut(0, iconYsp, (per - 1)/2f), KMath.EaseOut(0, 1.2f, (per - 1)/2f), -.1f);

                    if (per <= 2){
                        transform.Find("Icon").SetScale(KMath.EaseOut(0, .15f, per - 1));
                    }else {
                        transform.Find("Icon").SR().color = new Color(1, 1, 1, KMath.EaseOut(1, 0, per - 2));
                        transform.Find("Icon").Find("IconGlow").SR().SetAlpha(.2f * KMath.EaseOut(1, 0, per - 2));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Plays a sound, snaps to the tank and swaps the dot for the weapon icon. It also schedules
    /// destruction after 5 seconds and credits the weapon.
    /// </summary>
    void End(){
        if (!ended){
            ended = true;

            Audio.Play(Game.audio.magic, Vector3.zero, 1f, 1);

            transform.localPosition = new Vector3(Map.toWorldX(tPos.x), Map.toWorldY(tPos.y), -1);

            transform.Find("Dot").GetComponent<SpriteRenderer>().enabled = false;
            transform.Find("Sparks").transform.position = new Vector3(-1000, -1000, 0);
            transform.Find("Glow").GetComponent<ParticleSystem>().Emit(1);

            transform.Find("Icon").SR().sprite = def.getIcon();
            transform.Find("Icon").Find("IconGlow").SR().color = def.fam.accent;
            transform.Find("Icon").Find("IconGlow").SR().SetAlpha(.2f);

            Destroy(gameObject, 5);

            // Only the local player's tank gets the weapon added to its arsenal; for other tanks
            // the flight is purely visual.
            if (t == Game.round.me){
                t.arsenal.GiveWep(def.fam.key, def.index);
            }

        }
    }
}
