/*
 * Plays the game's sound effects and music. A single Audio component holds the clips set in the
 * inspector, registers itself as Game.audio and survives scene loads. The static helpers reach its
 * clips through Game.audio and play each sound on a throwaway GameObject with an AudioSource,
 * which destroys itself after the clip's length. Music runs on shared static state: MUSIC_STATE
 * chooses whether game songs play, CUR_MUSIC is the background track, and VIC_SONG is a victory
 * song that mutes that track while it plays. FixedUpdate drives the looping tank-motion sound,
 * which TankMoving feeds, and calls UpdateMusic, which replaces finished songs and fades the
 * volume.
 */
using UnityEngine;

public class Audio : kMonoBehaviour {
    /// <summary>
    /// Index into gameSongs of the song picked last, so PlayRandomGameSong does not pick it twice
    /// in a row; -1 means no song has been picked yet.
    /// </summary>
    public static int lastSong = -1;

    public AudioClip mainTheme;
    public AudioClip deep;

    public AudioClip reloadShotgun;
    public AudioClip reloadRifle;
    public AudioClip heaven;
    public AudioClip xpbeep;
    public AudioClip slam;
    public AudioClip health;
    public AudioClip angels;
    public AudioClip firework;
    public AudioClip chimes;
    public AudioClip xpFlyerHit;

    public AudioClip explosion1;
    public AudioClip explosion2;
    public AudioClip explosion3;
    public AudioClip explosion4;
    public AudioClip explosion5;
    public AudioClip explosion6;

    public AudioClip meow;
    public AudioClip bark;
    public AudioClip turret;
    public AudioClip fart;
    public AudioClip earthquake;
    public AudioClip cannon;

    public AudioClip metalSlam;
    public AudioClip metalImpact;

    public AudioClip pistolReload;
    public AudioClip pistolReload2;

    public AudioClip winBeep;
    public AudioClip wind;
    public AudioClip ropeThrow;
    public AudioClip menu;
    public AudioClip whoosh;
    public AudioClip magic;
    public AudioClip chat;
    public AudioClip techBeep;
    public AudioClip shotgunReload;
    public AudioClip bumper;

    public AudioClip portal;
    public AudioClip turnNotif;
    public AudioClip ticktock;
    public AudioClip skillshot;
    public AudioClip emp;
    public AudioClip teleport;

    public AudioClip gearGet;
    public AudioClip gearThrow;
    public AudioClip pat;
    public AudioClip split;
    public AudioClip bounce;
    public AudioClip shell;
    public AudioClip tankMove1;
    public AudioClip resultTanksEnter;
    public AudioClip gamepadWhoosh;
    public AudioClip tick;
    public AudioClip tankExplosion;
    public AudioClip topLeaderboardCheer;

    public AudioClip bloop;

    public AudioClip shotgunReloadLong;
    public AudioClip shotgunFire;

    public AudioClip glass;
    public AudioClip targetDestroyed;
    public AudioClip xpbeep2;
    public AudioClip copythat;
    public AudioClip jet;
    public AudioClip helicopter;

    public AudioClip dirt;
    public AudioClip boomerang;
    public AudioClip fire;
    public AudioClip bird;
    public AudioClip rain, thunder, rainbow;

    public AudioClip knife;
    public AudioClip needler_shoot, needler_splode;
    public AudioClip mariachi;
    public AudioClip ping;
    public AudioClip fireworkLaunch;
    public AudioClip fireworkBoom;

    public AudioClip laser;
    public AudioClip mine;
    public AudioClip laserbeam;
    public AudioClip boing;
    public AudioClip splash;
    public AudioClip saw;
    public AudioClip pause;
    public AudioClip bees;
    public AudioClip sawhit;
    public AudioClip snap, bones;
    public AudioClip cashregister;

    public AudioClip godrays;

    public AudioClip piano;
    public AudioClip jackpot;
    public AudioClip bip;

    public AudioClip goodpiano;

    public AudioClip wepiconlaser, wepiconlaser2;

    public AudioClip guitar;

    public AudioClip glock;
    public AudioClip rifle;
    public AudioClip smg;
    public AudioClip magnum;
    public AudioClip ak;

    public AudioClip portal_orange, portal_blue;

    public AudioClip crateheli;

    public AudioClip mmcheck, banana, bananapeel, staticsound;

    public AudioClip train;
    public AudioClip traintrack, frog, croak;

    public AudioClip dmgding, dmgcount;

    public AudioClip arrowfire, arrowhit;

    public AudioClip hover;
    public AudioClip zap;
    public AudioClip spider;

    public AudioClip xppop;
    public AudioClip xp10;
    public AudioClip combo1, combobonus, shockwave;
    public AudioClip impact;

    public AudioClip tech;

    public AudioClip pumpkinbump, vomit, witch;

    public AudioClip pixelShoot, pixelSplode;

    public AudioClip disco, stretch;

    public AudioClip cablesnap;

    public AudioClip soccerkick, soccergoalgood, soccergoalbad;

    /// <summary>
    /// Pool for PlayRandomGameSong, which needs at least two clips here so its no-repeat reroll can
    /// finish after the first pick.
    /// </summary>
    public AudioClip[] gameSongs;

	public AudioClip victory_secretagent;
	public AudioClip victory_shadowland;
	public AudioClip victory_light;
	public AudioClip victory_reggaetron;
	public AudioClip victory_epic;
	public AudioClip victory_funmaker;
	public AudioClip victory_8bit;
	public AudioClip victory_funk;
	public AudioClip victory_interference;
	public AudioClip victory_pickup;
	public AudioClip victory_hotstuff;

	public static AudioClip test;

	int timer = 0;

    /// <summary>
    /// Holds a Settings.MUSIC_STATES value as an int; UpdateMusicState is the only code here that
    /// changes it.
    /// </summary>
    public static int MUSIC_STATE = 0;
    /// <summary>
    /// Background track source; when it is null or has stopped, UpdateMusic asks PlayNewSong for
    /// another song.
    /// </summary>
    public static AudioSource CUR_MUSIC;
	public static AudioSource VIC_SONG;

    // Use this for initialization
    void Start() {
        // A later instance returns here, so Game.audio keeps pointing at the first instance.
        if (Game.audio != null) {
            return;
        }

        // Keeps this object across scene loads so the clip fields that the static helpers read
        // through Game.audio stay available.
        DontDestroyOnLoad(this);
        Game.audio = this;

        Content.C_SONG.InitDic();
    }

    // Update is called once per frame
    void Update() {
        ++timer;
    }
    
    /// <summary>
    /// Builds a new GameObject on every call and scales the volume by the music or sound setting,
    /// e.g. volume 0.5 with soundVol 0.8 plays at 0.4. The object is destroyed after clip.length
    /// seconds, whatever the pitch.
    /// </summary>
    public static AudioSource Play(AudioClip clip, Vector3 position = default, float volume = 1, float pitch = 1, bool useMusicVol = false) {
        GameObject go = new GameObject();
        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = clip;

        if (useMusicVol) {
            source.volume = volume * Settings.musicVol;
        }
        else {
            source.volume = volume * Settings.soundVol;
        }
        go.GetComponent<AudioSource>().pitch = pitch;
        
        // Only x of the position is used, scaled by 0.02, with y at 0 and z fixed at 0.1, so x =
        // 100 maps to (2, 0, 0.1).
        Vector3 p = TransformPosToAudioPos(position);
        source.transform.position = p;
        source.Play();

        DontDestroyOnLoad(source);

        Destroy(go, clip.length);
        return source;
    }
    
    public static AudioSource PlayExplosion(Vector3 position) {
        // The integer Random.Range excludes its maximum, so it picks one of the indices 0 to 5.
        // The float ranges give a volume of 0.7 to 1 and a pitch of 1 to 1.3.
        AudioClip[] cs = new AudioClip[] { Game.audio.explosion1, Game.audio.explosion2, Game.audio.explosion3, Game.audio.explosion4, Game.audio.explosion5, Game.audio.explosion6 };
        return Play(cs[Random.Range(0,cs.Length)], position, Random.Range(0.7f, 1f), Random.Range(1f, 1.3f));
    }

    static Vector3 TransformPosToAudioPos(Vector3 pos) {
        return new Vector3(pos.x * 0.02f, 0, 0.1f);
    }

    /// <summary>
    /// Repeating the current state does nothing and leaves the song playing. A real change destroys
    /// the current track and lets PlayNewSong choose for the new state.
    /// </summary>
    public static void UpdateMusicState(int newState) {
        if (MUSIC_STATE != newState) {
            MUSIC_STATE = newState;

            if (CUR_MUSIC != null && CUR_MUSIC.gameObject != null) {
                Destroy(CUR_MUSIC.gameObject);
            }

            PlayNewSong();
        }
    }

    /// <summary>
    /// Runs every physics step through FixedUpdate. While the Results scene is loaded or a victory
    /// song plays, it holds the track at 0. Otherwise it moves the volume toward Settings.musicVol
    /// by at most 0.02 per call, so going from 0 to 0.5 takes 25 calls.
    /// </summary>
    public static void UpdateMusic() {
        // A muted track still counts as playing, so muting it never starts a new song; once the
        // victory song ends, the fade branches raise the volume again.
        if (CUR_MUSIC == null || !CUR_MUSIC.isPlaying) {
            PlayNewSong();
        }
        else {
            if (Application.loadedLevelName == "Results") {
                CUR_MUSIC.volume = 0;
            }
            else if (isPlayingTheme()) {
                CUR_MUSIC.volume = 0;
            }
            else if (Settings.musicVol > CUR_MUSIC.volume) {
                CUR_MUSIC.volume = Mathf.Min(Settings.musicVol, CUR_MUSIC.volume + 0.02f);
            }
            else if (Settings.musicVol < CUR_MUSIC.volume) {
                CUR_MUSIC.volume = Mathf.Max(Settings.musicVol, CUR_MUSIC.volume - 0.02f);
            }
        }
    }

    public static void PlayNewSong() {

        // Nothing starts before an Audio instance has registered. The regular and initiation
        // states draw from the same pool, and any other state leaves CUR_MUSIC unchanged.
        if (Game.audio != null) {
            if (MUSIC_STATE == (int)Settings.MUSIC_STATES.NO_MUSIC) {
                CUR_MUSIC = null;
            }
            else if (MUSIC_STATE == (int)Settings.MUSIC_STATES.REGULAR_GAME) {
                CUR_MUSIC = PlayRandomGameSong();
            }
            else if (MUSIC_STATE == (int)Settings.MUSIC_STATES.INITIATION_GAME) {
                CUR_MUSIC = PlayRandomGameSong();
            }
        }
    }

    public static AudioSource PlayRandomGameSong() {
        int randomSongNum;
        // Draws again until the index differs from the previous song's index.
        do {
            randomSongNum = Random.Range(0, Game.audio.gameSongs.Length);
        } while (randomSongNum == lastSong);

        lastSong = randomSongNum;

        AudioClip clip = Game.audio.gameSongs[randomSongNum];
        // Starts scaled by the sound setting; UpdateMusic then moves its volume toward the music
        // setting.
        return Audio.Play(clip, Vector3.zero, 1f, 1, false);
    }

    /// <summary>
    /// True while the victory song is playing; UpdateMusic uses this to hold the background track
    /// at zero volume.
    /// </summary>
    public static bool isPlayingTheme() {
        return VIC_SONG != null && VIC_SONG.isPlaying;
    }

    public static void StopVicSong() {
        if (VIC_SONG != null && VIC_SONG.gameObject != null) {
            Destroy(VIC_SONG.gameObject);
        }
    }

    public static void PlayVicSong(string key) {
        // Destroys any earlier victory song first, so only one plays at a time. An unknown key, or
        // a definition without a clip, leaves no victory song playing.
        StopVicSong();

        SongDef sdef = Content.C_SONG.getSong(key);
        if (sdef != null) {
            AudioClip cs = sdef.getSong();

            if (cs != null) {
                // Uses the music volume setting directly, and UpdateMusic does not fade it.
                VIC_SONG = Audio.Play(cs, Vector3.zero, 1f, 1f, true);
            }
        }
    }

    /// <summary>
    /// Tank engine loudness from 0 to 1. Each TankMoving call adds 0.2 and each FixedUpdate
    /// subtracts 0.1, so one call per step makes it climb, and once calls stop it drains from 1 to
    /// 0 in ten steps.
    /// </summary>
    static float moveVol = 0;
    static GameObject tankMotionGO;
    public static void TankMoving() {
        moveVol = Mathf.Min(1, moveVol + 0.2f);
    }

    void FixedUpdate() {
        moveVol = Mathf.Max(0, moveVol - 0.1f);
        if (moveVol > 0) {
            // Creates one looping source the first time the level is positive; Destroy is never
            // scheduled for it, so the else branch below has to remove it.
            if (tankMotionGO == null) {
                tankMotionGO = new GameObject();
                AudioSource s = tankMotionGO.AddComponent<AudioSource>();
                s.clip = tankMove1;
                s.loop = true;
                s.Play();
            }
            tankMotionGO.Comp<AudioSource>().volume = moveVol * Settings.soundVol;
        }
        else {
            if (tankMotionGO != null) {
                // Destroys the object and clears the reference once the level reaches 0, so the
                // next movement starts the clip from the beginning.
                Destroy(tankMotionGO);
                tankMotionGO = null;
            }

        }
           

        Audio.UpdateMusic();
    }
}
