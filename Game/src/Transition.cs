/*
 * Plays a shutter-style scene transition. ChangeScene either restarts the overlay already on
 * screen or spawns one from the static prefab and records it in the static transitions list. Init
 * snapshots the outgoing view into the "RT" sprite, keeps the object alive across the load, and
 * then loads the new scene. FixedUpdate drives a fixed timeline: the Top and Bot halves close, the
 * main gear scales in and slams, everything holds, and the halves reopen; after tick 100 the
 * object unregisters and destroys itself. FixSize reruns every LateUpdate and on
 * Global.SceneChange, so the overlay follows the camera's size and aspect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System.Timers;

public class Transition : MonoBehaviour{
    public static GameObject prefab;

    public static List<GameObject> transitions = new List<GameObject>();

    string scene;
    int timer;
    float TOP_START = 8;
    float ROT_SPEED = 5;
    int SCALE_FACTOR = 2;

    //Static functions
    public static void ChangeScene(string newScene){
        // If a transition is already registered, the first one is re-initialised with the new
        // scene instead of stacking a second overlay; Init resets its timer to 0, so the close
        // animation replays.
        if (isShowing() && transitions.Count >= 1){
            transitions[0].Comp<Transition>().Init(newScene);
        }else{
            
            GameObject t = Spawn.GO(prefab);
            t.Comp<Transition>().Init(newScene);
            transitions.Add(t);
        }
    }

    public static bool isShowing(){
        return transitions.Count > 0;
    }

    //Normal monobehavior methods
    public void Init(string scene){
        // The scene is stored first because both FixSize calls below choose their camera by this
        // name.
        this.scene = scene;
        timer = 0;

        FixSize();
        // Setup runs before LoadLevel so that DrawRT captures the outgoing scene.
        Setup(); //necessary since the transition takes place across a few frames 
        DontDestroyOnLoad(this.gameObject);
        Application.LoadLevel(scene);
        FixSize();

        // GetComponentsInChildren includes the root itself, so the whole hierarchy moves to "UI"
        // when entering "Game" and to "Default" otherwise.
        Transform[] objs = GetComponentsInChildren<Transform>();
        foreach (Transform tr in objs){
            if (scene == "Game"){
                tr.gameObject.layer = LayerMask.NameToLayer("UI");
            }else{
                tr.gameObject.layer = LayerMask.NameToLayer("Default");
            }
        }
    }
    private void Setup(){
        // The halves are parked 100 units beyond their start offsets, at ±108; FixedUpdate
        // overrides their Y from the first tick.
        transform.Find("Top").transform.position = new Vector3(0, TOP_START + 100, 0);
        transform.Find("Bot").transform.position = new Vector3(0, -TOP_START - 100, 0);

        transform.Find("Gear_main").SR().SetAlpha(0);

        // Pre-rotates the gear by 20 of FixedUpdate's per-tick steps (20 × 5/9 ≈ 11.1°). Ticks
        // 21–40 rotate it back by 5/9° each, so it returns to its original angle exactly at the
        // tick-40 slam.
        transform.Find("Gear_main").transform.Rotate(new Vector3(0, 0, 20 * ROT_SPEED / 9));

        transform.Find("RT").SR().enabled = false;
        Vector3 og_scale = transform.localScale;
        transform.localScale = new Vector3(0, 0, 0);//Temporarilly prevent rendering UI elements, so that they don't appear in the RT. Hacky solution, but whatever. 
        DrawRT();
        transform.localScale = og_scale;
        transform.Find("RT").SR().enabled = true;
    }
    void FixSize2(){
        FixSize();
    }
    void FixSize(){
        // In "Game" the UI camera is used if it exists, otherwise Camera.main; with no camera at
        // all, only the RT scale below is updated.
        Camera cam = scene == "Game" && Scene_Game.UICam != null ? Scene_Game.UICam : Camera.main;
        if (cam != null){
            // Scale 1 matches an orthographic size of 5, so a size of 10 gives scale 2; the +10 z
            // keeps the overlay in front of the camera.
            transform.localScale = new Vector3(cam.orthographicSize / 5, cam.orthographicSize / 5, 1);
            transform.position = cam.transform.position + new Vector3(0, 0, 10);
            // The backs scale with aspect / 2, so a 16:9 aspect of about 1.78 gives about 0.89.
            float bScale = cam.aspect / 2f;

            transform.Find("Top").Find("Back").transform.localScale = new Vector3(bScale, bScale, 1);
            transform.Find("Bot").Find("Back").transform.localScale = new Vector3(bScale, bScale, 1);
        }
        // With SCALE_FACTOR 2 at a screen height of 1080, this is 2000 / 1080 ≈ 1.85; the value
        // shrinks as the screen gets taller.
        float getScale = (((float)SCALE_FACTOR) * 1000f / Screen.height);
        transform.Find("RT").localScale = new Vector3(getScale, getScale, 1);
    }

    /// <summary>
    /// Timeline: ticks 1–20 close the halves; 21–40 scale the gear from 2 to 1 and fade it in;
    /// 41–80 hold; 81–100 open the halves and lift the gear; tick 101 tears the overlay down.
    /// </summary>
    void FixedUpdate(){
        timer++;

        if (timer > 20){
            transform.Find("Gear_main").transform.Rotate(new Vector3(0, 0, -1 * ROT_SPEED / 9));
        }
        if (timer > 40){
            transform.Find("Top").Find("Gear_small_left").transform.Rotate(new Vector3(0, 0, -1 * ROT_SPEED / 3));
            transform.Find("Bot").Find("Gear_small_right").transform.Rotate(new Vector3(0, 0, -1 * ROT_SPEED / 3));
            transform.Find("Top").Find("Gear_med_right").transform.Rotate(new Vector3(0, 0, 1f * ROT_SPEED / 5));
            transform.Find("Bot").Find("Gear_med_left").transform.Rotate(new Vector3(0, 0, 1f * ROT_SPEED / 5));
        }

        if (timer <= 20){
            transform.Find("Top").transform.SetY(KMath.EaseOut_Pow(TOP_START, 0, (timer) / 20f, 1.5f));
            transform.Find("Bot").transform.SetY(KMath.EaseOut_Pow(-TOP_START, 0, (timer) / 20f, 1.5f));

            if (timer == 5){
                Audio.Play(Game.audio.metalImpact, new Vector3(), 1);
            }
            if (timer == 20){
                transform.Find("ShutFX").GetComponent<ParticleSystem>().Emit(40);
            }
        }else if (timer <= 40){
            // The snapshot is hidden once the halves have closed over the screen.
            transform.Find("RT").SR().enabled = false;

            float scale = KMath.EaseOut_Pow(2, 1, (timer - 20) / 20f, 1.5f);
            transform.Find("Gear_main").transform.localScale = new Vector3(scale, scale, 1);
            // Alpha reaches 1 at tick 25, five ticks into this phase.
            transform.Find("Gear_main").SR().SetAlpha(Mathf.Min(1, (timer - 20) / 5f));

            if (timer == 40){
                Audio.Play(Game.audio.metalSlam, new Vector3(), 1);
                transform.Find("SlamFX").GetComponent<ParticleSystem>().Emit(40);
                transform.Find("SlamSparkFX").GetComponent<ParticleSystem>().Emit(40);
                transform.Find("SlamFlashFX").GetComponent<ParticleSystem>().Emit(1);
            }
        }else if (timer <= 80){

        }else if (timer <= 100){
            transform.Find("Top").transform.SetY(KMath.EaseIn_Pow(0, TOP_START, (timer - 80) / 20f, 1.5f));
            transform.Find("Gear_main").transform.SetY(KMath.EaseIn_Pow(0, TOP_START, (timer - 80) / 20f, 1.5f));
            transform.Find("Bot").transform.SetY(KMath.EaseIn_Pow(0, -TOP_START, (timer - 80) / 20f, 1.5f));

        }else{
            // The object is removed from the list before Destroy, so isShowing turns false and the
            // next ChangeScene spawns a fresh overlay.
            transitions.Remove(gameObject);
            Destroy(gameObject);
        }
    }

    void LateUpdate(){
        FixSize();
    }
    int CamDepth(Camera c1, Camera c2){
        return c1.depth.CompareTo(c2.depth);
    }
    void DrawRT(){

        // Integer division sets the capture size: 1920×1080 with SCALE_FACTOR 2 gives 960×540.
        RenderTexture RT = new RenderTexture((int)(Screen.width/SCALE_FACTOR), (int)(Screen.height/SCALE_FACTOR), 0);
        RT.filterMode = FilterMode.Trilinear;
        RenderTexture.active = RT;


        List<Camera> myCams = (from camera in GameObject.FindObjectsOfType(typeof(Camera)).OfType<Camera>() select camera).ToList();
        // Cameras are rendered in ascending depth order, so higher-depth cameras draw over lower
        // ones in the shared texture.
        myCams.Sort(CamDepth);

        foreach (Camera c in myCams){
            if (c.gameObject.name != "Glow Camera"){
                MonoBehaviour[] comps = c.GetComponents<MonoBehaviour>();
                MonoBehaviour bloomScript = null;
                foreach (MonoBehaviour comp in comps){
                    // Only the first component per camera whose ToString contains "Bloom" is
                    // disabled for the capture, and it is re-enabled right after Render.
                    if (comp.ToString().Contains("Bloom")){
                        bloomScript = comp;
                        break;
                    }
                }
                if (bloomScript != null){
                    bloomScript.enabled = false;
                }

                c.targetTexture = RT;
                c.Render();
                if (bloomScript != null){
                    bloomScript.enabled = true;
                }
                // Clearing the target returns the camera to rendering on screen.
                c.targetTexture = null;
            }
        }


        Texture2D tx = new Texture2D((int)(Screen.width/SCALE_FACTOR), (int)(Screen.height/SCALE_FACTOR), TextureFormat.RGB24, false);
        // ReadPixels copies from RenderTexture.active, so the active texture may only be reset
        // after this copy.
        tx.ReadPixels(new Rect(0, 0, (Screen.width / SCALE_FACTOR), Screen.height / SCALE_FACTOR), 0, 0);
        tx.Apply();

        RenderTexture.active = null;

        transform.Find("RT").SR().sprite = Sprite.Create(tx, new Rect(0, 0, tx.width, tx.height), new Vector2(0.5f, 0.5f), 100);
        transform.Find("RT").SetScale(2);
    }

    void OnEnable(){
        // This subscription is mirrored in OnDisable, which removes the handler from the static
        // event when the overlay goes away.
        Global.SceneChange += FixSize2;
    }
    void OnDisable(){
        Global.SceneChange -= FixSize2;
    }
}
