/*
 * A short-lived particle effect: Init places it at the tank's position, tints it, and picks a
 * random drift and spin, then FixedUpdate moves, fades and shrinks it for 40 ticks before
 * destroying it.
 */
using UnityEngine;

public class RegenPlus : MonoBehaviour {
	private int timer;
    private float xSP, ySP, yACC;
    private float rotSP, rotACC;

	public RegenPlus () {}

    public void Init(Tank t, bool armor)
    {
        transform.position = t.mc.transform.position;
        transform.SetGlobalZ(-10);
        if(armor)
            transform.SR().color = new Color(0.5f, 0.75f, 1f);
        else transform.SR().color = new Color(0.5f, 1f, 0.5f);
        xSP = UnityEngine.Random.Range(-0.01f, 0.01f);
        ySP = UnityEngine.Random.Range(-0.01f, 0.01f);
        // ySP grows by 0.001 every tick, so the drift bends upward over time.
        yACC = 0.001f;
        rotSP = 0;
        rotACC = UnityEngine.Random.Range(-0.6f, 0.6f);
        // Runs the first step at once, so the effect appears already at timer 1.
        FixedUpdate();
    }

    void FixedUpdate()
    {
        timer++;
        if(timer <= 40)
        {
            transform.position += new Vector3(xSP, ySP, 0);
            transform.Rotate(new Vector3(0f, 0f, rotSP));
            ySP += yACC; rotSP += rotACC;
            // At timer 20, alpha is 0.5 and scale is 0.25. At timer 40 both reach zero, and the
            // next tick destroys the object.
            transform.SR().SetAlpha(1 - timer / (float)40);
            transform.SetScale(0.5f * (1 - timer / (float)40));
        }
        else Destroy(gameObject);
    }
}
