/*
 * Runs the connect screen: it starts the server connection and background Steam lookups, then
 * plays a scripted intro once the connection succeeds. Start calls PIO.connectInit, whose failure
 * callback sets ERROR, and initSuccess sets CONNECTED and loads the player profile. FixedUpdate
 * counts fixed steps and uses the static flags to drive the timeout countdown, the error retry
 * countdown and the intro timeline. Both countdowns end by reloading this scene. Static fields
 * survive those reloads, so Start calls ResetToFall to clear the flags.
 */
using System;
using System.Threading;
using Steamworks;
using UnityEngine;

public class Scene_Connect : kMonoBehaviour {
    public static Scene_Connect instance;

    public GameObject backgroundGO;
    public GameObject gearExplPrefab;

    public static AudioSource windClip;

    /// <summary>
    /// Static countdowns, decremented every 50 fixed steps, whose values persist across scene
    /// reloads.
    /// </summary>
    public static int ERROR_TIMER = 10, ERROR_TIMER_CAP = 10;
    public static int TIMEOUT_TIMER = 45, TIMEOUT_TIMER_CAP = 45;

    public static bool CONNECTED, TEXTFLY, GEARFALL, CRASHED, CANADVANCE, ERROR;
    
    public Transform menuLogo;
    public Transform pressEnter;

    private int totalTimer;
    private int timer;

    private void Awake() {
        instance = this;
    }

    private void Start() {
        menuLogo = GameObject.Find("MenuLogo").transform;
        pressEnter = GameObject.Find("PressEnter").transform;
        // Without game initialization, the Init scene loads instead and nothing else here runs.
        if (!Game.initted) {
            UnityEngine.Application.LoadLevel("Init");
        } else {
            try {
                if (!SteamManager.Initialized) {
                    if (SteamAPI.IsSteamRunning()) {
                        GameMessage.Show("Steamworks is not initialized.  Please make sure you haven't modified the game files.");
                    } else {
                        GameMessage.Show("Steam is not running.  Please log-in to Steam and then restart the game.");
                    }
                }
                // The name, avatar and friends load on separate threads.
                Thread meTransf = new Thread(delegate () {
                    Me.getName();
                });
                meTransf.Start();
                Thread avatarThread = new Thread(delegate () {
                    SteamUtils.preloadAvatar(Me.getSteamID());
                });
                avatarThread.Start();
                Thread friendsThread = new Thread(delegate () {
                    Friends.Init();
                });
                friendsThread.Start();
                
                ResetToFall();

                menuLogo.SetScale(0f);
                pressEnter.TMP().SetAlpha(0f);
                // ERROR_TIMER_CAP starts at 10 and ResetToFall adds 5 each time, so this is
                // enabled once ResetToFall has run at least three times in a session.
                GameObject.Find("Revamp").Comp<MeshRenderer>().enabled = ERROR_TIMER_CAP >= 25;
                Camera.main.transform.Find("BlackCover").SR().SetAlpha(1f);

                GameObject.Find("ConnectGround").transform.Find("GreenTank").Comp<DynamicTank>().Draw(Content.C_PART.defaultCode, new Color(0, 1, 0));
                GameObject.Find("ConnectGround").transform.Find("RedTank").Comp<DynamicTank>().Draw(Content.C_PART.defaultCode, new Color(1, 0, 0));
                GameObject.Find("ConnectGround").transform.Find("RedTank").Comp<DynamicTank>().gun.transform.Rotate(new Vector3(0, 0, 10f));

                GameObject.Find("ClickCollider").Comp<MouseDetector>().mouseDown = () => { TryAdvance(); };

                Audio.UpdateMusicState(0);

                windClip = Audio.Play(Game.audio.wind, Vector3.zero, 0.5f, 1f, false);

                // A failed connection sets ERROR, which starts the retry countdown in FixedUpdate.
                PIO.connectInit(() => { ERROR = true; });
            } catch(Exception e) {
                DebugConsole.Log(e.Message);
                GameMessage.Show(e.Message);
            }
        }
    }

    public static void SetStatus(string msg) {
        if (Application.loadedLevelName == "Connect") {
            GameObject.Find("Status").TMP().text = msg;
        }
    }

    public void ResetToFall() {
        CONNECTED = false;
        TEXTFLY = false;
        GEARFALL = false;
        CRASHED = false;
        CANADVANCE = false;
        ERROR = false;
        // Each reset lengthens the next error countdown by 5 (10, then 15, then 20), while the
        // timeout always restarts at its cap.
        ERROR_TIMER = ERROR_TIMER_CAP;
        ERROR_TIMER_CAP += 5;
        TIMEOUT_TIMER = TIMEOUT_TIMER_CAP;
    }

    public void initSuccess(PlayerIOClient.Message m) {
        CONNECTED = true;
        Me.Load(m);
        Sidebar.instance.Comp<Sidebar>().Init();
        SetStatus(string.Empty);
        MenuConnectText.instance.TMP().text = "CONNECTED!";
        // CANADVANCE is set last, after the profile and sidebar are set up.
        CANADVANCE = true;
    }
    
    void FixedUpdate() {
        totalTimer++;
        if (totalTimer <= 20) {
            Camera.main.transform.Find("BlackCover").SR().SetAlpha(1f - ((float)totalTimer / 20f));
            
        }
        // Every 50 steps without a connection or error, the timeout drops by one. The countdown
        // text appears from 40, five decrements in, and at 0 the scene reloads with
        // PIO.FILTER_PORTS set.
        if (!CONNECTED && !ERROR && totalTimer % 50 == 0) {
            TIMEOUT_TIMER--;
            if (TIMEOUT_TIMER <= 40) {
                MenuConnectText.instance.transform.Find("Extra").TMP().text = "METHOD TWO IN " + TIMEOUT_TIMER;
            }
            if (TIMEOUT_TIMER <= 0) {
                PIO.FILTER_PORTS = true;
                Application.LoadLevel("Connect");
            }
        }
        // Intro timeline in fixed steps after connecting: the text flies from step 51, the gear
        // drops at 101 and crashes at 110, and the music changes at 115. The camera eases down
        // over steps 101 to 120, and the logo grows in over 161 to 185 and lands with a shake. The
        // glows fade in until 240, and the prompt fades in until 280.
        if (CONNECTED) {
            timer++;
            if (timer <= 50) {
                
            } else if (timer <= 100) {
                TEXTFLY = true;
            } else if (timer <= 120) {
                if (timer == 101) {
                    GEARFALL = true;
                    ConnectGear.instance.GetComponent<Rigidbody2D>().AddForce(new Vector2(0f, -2500f));
                    ConnectGear.instance.GetComponent<Rigidbody2D>().gravityScale = 1f;
                }
                if (timer == 110) {
                    CRASHED = true;
                    backgroundGO.SetActive(false);
                    ConnectGear.instance.SR().enabled = false;
                    // The explosion object is destroyed after 4.9 seconds.
                    Destroy(Spawn.GO(gearExplPrefab, null, 0f, -3f, -2f, null), 4.9f);
                    if (windClip != null) {
                        Destroy(windClip.gameObject);
                    }
                    Audio.Play(Game.audio.explosion3, Vector3.zero, 1f, 1f, false);
                    Audio.Play(Game.audio.deep, Vector3.zero, 1f, 1f, false);
                    Camera.main.transform.Comp<Shaker>().Shake(100f, 100);
                }
                if (timer == 115) {
                    Audio.UpdateMusicState(1);
                }
                Camera.main.transform.SetY(KMath.EaseOut(10f, 0f, (float)(timer - 100) / 20f));
            } else if (timer <= 160) {
            } else if (timer <= 185) {
                this.menuLogo.SetScale( (timer - 160) / 25f);
                this.menuLogo.rotation = GO.Rotation(KMath.EaseOut(10f, 0f, (float)(timer - 160) / 25f));
                if (timer == 185) {
                    Camera.main.transform.Comp<Shaker>().Shake(50f, 50);
                    MenuLogoSparks.instance.Blast();
                    Audio.Play(Game.audio.impact, Vector3.zero, 1f, 1f, false);
                    Audio.Play(Game.audio.guitar, Vector3.zero, 1f, 1f, false);
                }
            } else if (timer <= 240) {
                this.menuLogo.Find("Shine").SR().SetAlpha(1f - (timer - 185) / 55f);
                this.menuLogo.Find("Glow_Green").SR().SetAlpha(KMath.Linear(0f, 0.1f, (timer - 185) / 55f));
                this.menuLogo.Find("Glow_Red").SR().SetAlpha(KMath.Linear(0f, 0.1f, (timer - 185) / 55f));
            } else if (timer <= 280) {
                this.pressEnter.TMP().SetAlpha((timer - 240) / 40f);
                this.pressEnter.Find("Glow").SR().SetAlpha(KMath.Linear(0f, 0.2f, (timer - 240) / 40f));
            }
        }
        // Smoke keeps coming from the gear until it starts to fall.
        if (!GEARFALL) {
            GameObject.Find("ConnectGearSmoke").GetComponent<ParticleSystem>().Emit(1);
            GameObject.Find("BackSmoke").GetComponent<ParticleSystem>().Emit(2);
        }
        // The text updates every step, while the countdown drops once per 50 steps. At 0 the scene
        // reloads, and the next Start gives a countdown 5 longer.
        if (ERROR) {
            MenuConnectText.instance.TMP().text = "Error, Retrying in " + ERROR_TIMER;
            if (totalTimer % 50 == 0) {
                ERROR_TIMER--;
                if (ERROR_TIMER <= 0) {
                    Application.LoadLevel("Connect");
                }
            }
        }

        GameObject.Find("ConnectGround").transform.Find("CrashedGear").SR().enabled = CRASHED;
        
        // Pulses the prompt's scale between 0.98 and 1.02.
        this.pressEnter.SetScale(0.98f + 0.04f * Mathf.Sin((float)totalTimer * 0.05f));
    }

	private void Update() {
		// A pending lobby invite also counts as a press, so it advances as soon as CANADVANCE is
		// set.
		if (Input.GetKeyDown( KeyCode.Return) || Input.GetKeyDown( KeyCode.KeypadEnter) || Input.GetKeyDown( KeyCode.Space) || GamePad.GetButtonDown( GamePad.Button.Start) || GamePad.GetButtonDown( GamePad.Button.A) || SteamLobbies.lobbyInvite != null) {
            if (CANADVANCE) {
                TryAdvance();
            }
		}
        if (Input.GetKeyDown(KeyCode.Escape)) {
            PopupDialog.Show("Exit ShellShock Live?", "No", () => { }, "Yes, Exit", () => { UnityEngine.Application.Quit(); });
        }
	}

    void TryAdvance() {
        // Checked again here because the click handler calls this method directly.
        if (CANADVANCE) {
            Audio.Play(Game.audio.pistolReload, Vector3.zero, 1f, 1f, false);
            Audio.Play(Game.audio.tech, Vector3.zero, 1f, 1f, false);
            if (windClip != null) {
                Destroy(windClip);
            }
            Transition.ChangeScene("Lobby");
        }
    }
}
