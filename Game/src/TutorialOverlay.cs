/*
 * Displays and animates the hint for the current Tutorial.STEP. SetVisibility hides the overlay
 * and then shows only the child for steps 1–5; any other step shows nothing. FixedUpdate acts only
 * while a round with a local tank exists, and it destroys the overlay unless LEGIT is set. It
 * animates the active step and calls Tutorial.AdvStep when step 1's movement condition or step 5's
 * turn count is met.
 */
using UnityEngine;

public class TutorialOverlay : MonoBehaviour{

    int timer;
    public bool LEGIT = false;

    // Use this for initialization
    void Start () {
        SetVisibility();
    }
    public void SetVisibility(){
        // The overlay is hidden first and then only the child for the current step is re-shown.
        GO.setVisible(gameObject, false);
        if (Tutorial.STEP == 1){
            GO.setVisible(transform.Find("Step1").gameObject, true);
        }else if (Tutorial.STEP == 2){
            GO.setVisible(transform.Find("Step2").gameObject, true);
        }else if (Tutorial.STEP == 3){
            GO.setVisible(transform.Find("Step3").gameObject, true);
        }else if (Tutorial.STEP == 4){
            GO.setVisible(transform.Find("Step4").gameObject, true);
        }else if (Tutorial.STEP == 5){
            GO.setVisible(transform.Find("Step5").gameObject, true);
        }
    }
	
	void FixedUpdate () {
	    if (Game.round != null && Game.round.me != null){
	        // Unity's Destroy takes effect at the end of the frame, so the rest of this tick still
	        // runs once.
	        if (!LEGIT){
	            Destroy(gameObject);
	        }

	        timer++;

	        if (Tutorial.STEP == 1){
	            // The arrow bobs ±0.05 around -2.1, completing two full cycles every 200 ticks.
	            transform.Find("Step1").Find("Arrow").SetY(-2.1f + 0.05f * Mathf.Sin(4 * Mathf.PI * timer / 200f));

	            // A 200-tick demo loop: ticks 1–20 rest the tank at -0.4; 21–100 highlight D while
	            // it slides to 0.4; 101–120 rest; 121–200 highlight A while it slides back; then
	            // the timer resets to 0.
	            if (timer <= 20){
	                transform.Find("Step1").Find("A").SR().SetAlpha(0.4f);
	                transform.Find("Step1").Find("D").SR().SetAlpha(0.4f);
	                transform.Find("Step1").Find("Tank").transform.SetX(-0.4f);
                }else if (timer <= 100){
                    transform.Find("Step1").Find("A").SR().SetAlpha(0.4f);
                    transform.Find("Step1").Find("D").SR().SetAlpha(1.0f);
                    transform.Find("Step1").Find("Tank").transform.SetX(KMath.Linear(-0.4f, 0.4f, (timer - 20) / 80f));
                }else if (timer <= 120){
                    transform.Find("Step1").Find("A").SR().SetAlpha(0.4f);
                    transform.Find("Step1").Find("D").SR().SetAlpha(0.4f);
                    transform.Find("Step1").Find("Tank").transform.SetX(0.4f);
                }else if (timer <= 200){
                    transform.Find("Step1").Find("A").SR().SetAlpha(1.0f);
                    transform.Find("Step1").Find("D").SR().SetAlpha(0.4f);
                    transform.Find("Step1").Find("Tank").transform.SetX(KMath.Linear(0.4f, -0.4f, (timer - 120) / 80f));
                }else{
	                timer = 0;
	            }

	            // The step advances once the local tank runs out of fuel or moves past x 240.
	            if (Game.round.me.fuel <= 0 || Game.round.me.x > 240){
	                Tutorial.AdvStep();
	            }
            }else if (Tutorial.STEP == 2){
	            // The glow pulses between alpha 0 and 1 with a period of 20π, about 63 ticks.
	            transform.Find("Step2").Find("Glow").SR().SetAlpha(0.5f + 0.5f * Mathf.Sin(timer / 10f));
	        }else if (Tutorial.STEP == 3){

	        }else if (Tutorial.STEP == 4){
                transform.Find("Step4").Find("Glow").SR().SetAlpha(0.5f + 0.5f * Mathf.Sin(timer / 10f));
            }else if (Tutorial.STEP == 5){
	            // Step 5 ends once the round's overallTurn reaches 3.
	            if (Game.round.overallTurn >= 3){
	                Tutorial.AdvStep();
	            }
	        }else if (Tutorial.STEP == 6){

	        }
        }
	}
}
