/*
 * Plays the post-match results sequence from the shared Results data. When there is no PIO client,
 * TestingStart fills that data with sample values first. Start finds the local player's tank,
 * orders tanks so the player's team comes first, and spawns one object for each tank, each
 * positive XP bonus, each weapon bonus, each earned gear and each item bonus. FixedUpdate then
 * runs a numbered STEP state machine. It advances a per-step timer and ticks each group of spawned
 * objects until every one reports done. Step 9 leaves for the tournament, lobby or room scene.
 * Ticking stops while an UnlockScreen is shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using SimpleJSON;

public class Scene_Results : kMonoBehaviour
{
    public GameObject resultTankPrefab, resultTankExpl;
    public Sprite victoryWords, defeatWords, missionWonWords, missionLostWords;
    public GameObject bonusMCPrefab, wepBonusMCPrefab, itemBonusMCPrefab, resultGearPrefab, tempAudio;

    /// <summary>
    /// Scene objects looked up by name in Start and then moved across several steps.
    /// </summary>
    GameObject resultsWords, XPBar, wepBonusHolder;

    /// <summary>
    /// Ticks spent in the current STEP. Each step change resets it to 0, and it is incremented
    /// before the step's code runs, so a step's first tick sees 1.
    /// </summary>
    int timer = 0;
    /// <summary>
    /// Evaluated once, when the object is constructed. It is true when there is no PIO client,
    /// which makes Start use sample data and keeps step 9 from changing scenes.
    /// </summary>
    bool TESTING = PIO.client == null;
    /// <summary>
    /// How many state-machine ticks run per FixedUpdate. A value of 2 plays the whole sequence
    /// twice as fast.
    /// </summary>
    public int PLAY_SPEED = 1;
    /// <summary>
    /// The current phase, from 1 to 9. FixedUpdate moves it forward strictly in order.
    /// </summary>
    internal int STEP = 1;

    List<GameObject> tanks;
    /// <summary>
    /// The local player's entry in Results.tanks, or null if none matched. When it is null, sorting
    /// is skipped and victory is false.
    /// </summary>
    ResultTank me;
    bool victory;

    List<GameObject> bonusMCs;
    List<GameObject> gearMCs;
    List<GameObject> wepBonusMCs, itemBonusMCs;

    /// <summary>
    /// Ground height passed to every ResultTankMC.
    /// </summary>
    float groundY = -2.95f;

    public GameObject unlockScreenPrefab;
    public Sprite levelUpArrowPrefab, tankUpgradeTokenPrefab, partUnlockSprite, tankShadowSprite;

    /// <summary>
    /// The largest dmg among the result tanks, recomputed in Start. It starts from 0, so it stays 0
    /// when every dmg is negative.
    /// </summary>
    public static int maxDmg = 0;
    public GameObject gearInd;

    public static Scene_Results instance = null;
    void Awake()
    {
        instance = this;
    }


    /// <summary>
    /// Fills Me, the options, UnlockScreen and Results with fixed sample data so the scene can play
    /// without a connection. Start calls it before it reads Results.
    /// </summary>
    void TestingStart()
    {
        Content.Init();
        Content.C_PART.partUnlockSprite = partUnlockSprite;
        Content.C_PART.shadowSprite = tankShadowSprite;

        Me.weaponUpgrades = new WeaponUpgrades();
        Me.itemStash = new ItemStash();
        Me.missionControl = new MissionControl();
        Me.xp = 43805;

        Game.options.options[Game.options.TEAM_KEY] = false;

        UnlockScreen.screenPrefab = unlockScreenPrefab;
        UnlockScreen.levelUpArrow = levelUpArrowPrefab;
        UnlockScreen.tankUpgradeToken = tankUpgradeTokenPrefab;

        Settings.soundVol = 1f;

        Results.Init();

        Results.wasMission = false;
        Results.missionWepUnlock = "snake";
        Results.missionMapUnlock = 9;
        Results.wonMission = false;

        Results.victory = true;
        Results.vicSong = "secretagent";

        Results.bonuses = new List<XPBonus>();

        // xpEarned is summed as each bonus is added: 50 + 20 + 10 + 20 + 20 gives 120, which Start
        // subtracts from Me.xp.
        Results.xpEarned = 0;

        XPBonus bonus = new XPBonus();
        bonus.icon = "miswin";
        bonus.name = "Mission Complete";
        bonus.xp = 50;
        Results.xpEarned += bonus.xp;
        Results.bonuses.Add(bonus);
        bonus = new XPBonus();
        bonus.icon = "ingame";
        bonus.name = "In-Game XP";
        bonus.xp = 20;
        Results.xpEarned += bonus.xp;
        Results.bonuses.Add(bonus);
        bonus = new XPBonus();
        bonus.icon = "round";
        bonus.name = "Round Bonus";
        bonus.xp = 10;
        Results.xpEarned += bonus.xp;
        Results.bonuses.Add(bonus);
        bonus = new XPBonus();
        bonus.icon = "survivor";
        bonus.name = "Survivor";
        bonus.xp = 20;
        Results.xpEarned += bonus.xp;
        Results.bonuses.Add(bonus);
        bonus = new XPBonus();
        bonus.icon = "mvp";
        bonus.name = "MVP";
        bonus.xp = 20;
        Results.xpEarned += bonus.xp;
        Results.bonuses.Add(bonus);

        Results.gearsEarned = 16;
        Results.gearsTotal = 120;

        Results.wepBonuses = new List<WepXPBonus>();
        WepXPBonus wepBonus = new WepXPBonus();
        wepBonus.key = "shot";
        wepBonus.xp = 10;
        wepBonus.finalxp = 11000;
        Results.wepBonuses.Add(wepBonus);
        wepBonus = new WepXPBonus();
        wepBonus.key = "bounce";
        wepBonus.xp = 12;
        wepBonus.finalxp = 120;
        Results.wepBonuses.Add(wepBonus);
        wepBonus = new WepXPBonus();
        wepBonus.key = "split";
        wepBonus.xp = 10;
        wepBonus.finalxp = 11000;
        Results.wepBonuses.Add(wepBonus);
        wepBonus = new WepXPBonus();
        wepBonus.key = "cat";
        wepBonus.xp = 20;
        wepBonus.finalxp = 372;
        Results.wepBonuses.Add(wepBonus);
        wepBonus = new WepXPBonus();
        wepBonus.key = "roll";
        wepBonus.xp = 100;
        wepBonus.finalxp = 11000;
        Results.wepBonuses.Add(wepBonus);

        Results.itemBonuses = new List<ItemXPBonus>();
        ItemXPBonus itemBonus = new ItemXPBonus();
        itemBonus.key = "jetpack";
        itemBonus.xp = 2;
        itemBonus.finalxp = 6;
        Results.itemBonuses.Add(itemBonus);
        itemBonus = new ItemXPBonus();
        itemBonus.key = "tracer";
        itemBonus.xp = 5;
        itemBonus.finalxp = 12;
        Results.itemBonuses.Add(itemBonus);
        itemBonus = new ItemXPBonus();
        itemBonus.key = "shield";
        itemBonus.xp = 1;
        itemBonus.finalxp = 1;
        Results.itemBonuses.Add(itemBonus);

        Results.tanks = new List<ResultTank>();
        // Six sample tanks. Teams alternate 1 and 2 only when Game.options.team is set, and are 0
        // otherwise. Team 2 tanks always end with 0 hp and 0 armor.
        for (int i = 0; i < 6; i++)
        {
            ResultTank tank = new ResultTank();
            tank.cuid = "simple" + i;
            tank.team = Game.options.team ? ((i % 2 == 0) ? 1 : 2) : 0;
            tank.hp = (Game.rand.Next(3) == 0) ? Game.rand.Next(300) : 0;
            tank.armor = (Game.rand.Next(3) == 0) ? Game.rand.Next(150) : 0;
            tank.hpCap = 300;
            tank.startingArmor = 150;

            if (tank.team == 2)
            {
                tank.hp = 0;
                tank.armor = 0;
            }

            // Next(100) - 100 gives damage from -100 to -1.
            tank.dmg = Game.rand.Next(100) - 100;
            tank.partCode = (Game.rand.Next(2) == 0) ? "clclclno" : "rdclclno";
            tank.victor = Game.rand.Next(2) == 0;
            tank.musicTank = Game.rand.Next(2) == 0;
            tank.mvp = tank.dmg > 50;
            Results.tanks.Add(tank);
        }
        // One random tank gets the cuid that Start matches when PIO.client is null, so it becomes
        // me. It is placed on team 1 with 50 hp.
        int champIndex = Game.rand.Next(Results.tanks.Count);
        Results.tanks[champIndex].cuid = "simplekchamp";
        Results.tanks[champIndex].team = 1; Results.tanks[champIndex].hp = 50;
    }


    void Start()
    {
        // Outside testing, if there is no initial connection, the scene loads Init and skips all
        // setup.
        if (PIO.initConn == null && !TESTING) { Application.LoadLevel("Init"); return; }

        if (TESTING) TestingStart();
        else Destroy(tempAudio);

        maxDmg = 0;
        for (int i = 0; i < Results.tanks.Count; i++)
        {
            // The player's tank has the connected user's id, or the sample champion id in testing,
            // and no username override. If several tanks match, the last one wins.
            if (Results.tanks[i].cuid == (PIO.client == null ? "simplekchamp" : PIO.client.ConnectUserId))
            {
                if (Results.tanks[i].usernameOverride == string.Empty || Results.tanks[i].usernameOverride == null) { me = Results.tanks[i]; }
            }
            maxDmg = Mathf.Max(maxDmg, Results.tanks[i].dmg);
        }

        Audio.UpdateMusicState(1);

        ReleaseNotes.ReadNews();

        XPBar = GameObject.Find("XPBar");
        XPBar.transform.position = new Vector3(0, -3, 20);
        // The bar starts at the XP held before this match. With the sample data, that is 43805 -
        // 120 = 43685.
        XPBar.GetComponent<ResultsXPBar>().Init(Me.xp - Results.xpEarned);

        resultsWords = GameObject.Find("ResultsWords");
        resultsWords.transform.position = new Vector3(300, 300, 0);

        wepBonusHolder = GameObject.Find("WepBonusHolder");

        gearInd = GameObject.Find("GearInd");
        gearInd.transform.position = new Vector3(0, -3, 17);
        // The gear indicator likewise starts at the count before this match. With the sample data,
        // that is 120 - 16 = 104.
        gearInd.Comp<ResultsGearInd>().Init(Results.gearsTotal - Results.gearsEarned);

        // Sorting must happen before spawning, so that the loop index and indexOnTeam follow the
        // my-team-first order.
        SortTanks();

        tanks = new List<GameObject>();
        for (int i = 0; i < Results.tanks.Count; i++)
        {
            ResultTank tank = Results.tanks[i];
            GameObject tankMC = Spawn.GO(resultTankPrefab);
            float step;
            float yPos = 0;
            // In team mode, the player's team is centred on y -3 and the other teams on +3, 1.5
            // apart. Three teammates at team indices 0 to 2 get y = -3 - 1.5 + index * 1.5, giving
            // -4.5, -3 and -1.5. With no me, every team centres on +3.
            if (Game.options.team)
            {
                step = 1.5f;
                yPos += (me != null && Results.tanks[i].team == me.team) ? -3 : 3;
                yPos -= ((Results.numOnTeam(Results.tanks[i].team) - 1) * step) / 2;
                yPos += Results.indexOnTeam(Results.tanks[i]) * step;
            }
            else
            {
                // Without teams, tanks are spread evenly strictly between -7 and 7. For 6 tanks,
                // step is 14 / 7 = 2, giving -5, -3, -1, 1, 3 and 5.
                step = 14f / (Results.tanks.Count + 1);
                yPos = -7 + ((i + 1) * step);
            }
            tankMC.GetComponent<ResultTankMC>().Init(i, tank, me, yPos, groundY);
            tanks.Add(tankMC);
        }

        bonusMCs = new List<GameObject>();
        // Only bonuses with positive xp get an object, but each is given its index in
        // Results.bonuses. Those indices can therefore skip numbers.
        for (int i = 0; i < Results.bonuses.Count; i++)
            if (Results.bonuses[i].xp > 0)
            {
                GameObject bonusMC = Spawn.GO(bonusMCPrefab);
                bonusMC.GetComponent<BonusMC>().Init(Results.bonuses[i], i);
                bonusMCs.Add(bonusMC);
            }

        // Victory also requires that the player's tank was found.
        victory = me != null && Results.victory;

        wepBonusMCs = new List<GameObject>();
        for (int i = 0; i < Results.wepBonuses.Count; i++)
        {
            GameObject wepBonusMC = Spawn.GO(wepBonusMCPrefab, wepBonusHolder.transform, 0, 0, 0);
            // The last argument marks the final weapon slot.
            wepBonusMC.GetComponent<BigWeaponSlot>().ResultsInit(Results.wepBonuses[i], i, i == Results.wepBonuses.Count - 1);
            wepBonusMC.GetComponent<BigWeaponSlot>().Refresh();
            wepBonusMCs.Add(wepBonusMC);
        }

        gearMCs = new List<GameObject>();
        for (int i = 0; i < Results.gearsEarned; i++)
        {
            // Each gear is 0.001 deeper than the one before, so all have distinct depths. Sixteen
            // gears span z 18 to 18.015.
            GameObject gearMC = Spawn.GO(resultGearPrefab, null, 0, -10, 18 + (float)i * 0.001f);
            gearMCs.Add(gearMC);
            gearMC.Comp<ResultGear>().Init(i, gearInd);
        }

        itemBonusMCs = new List<GameObject>();
        for (int i = 0; i < Results.itemBonuses.Count; i++)
        {
            GameObject itemBonusMC = Spawn.GO(itemBonusMCPrefab);
            itemBonusMC.GetComponent<BigItemSlot>().ResultsInit(Results.itemBonuses[i], i);
            itemBonusMC.GetComponent<BigItemSlot>().Refresh();
            itemBonusMCs.Add(itemBonusMC);
        }

        // Retry is offered only for a lost mission while a mission is still set. The other
        // controls shift right by 0.3.
        if (Results.wasMission && !Results.wonMission && Game.options.mission != null)
        {
            GameObject.Find("FFControls").transform.Find("Retry").AddToX(.3f);
            GameObject.Find("FFControls").transform.Find("Play").AddToX(.3f);
            GameObject.Find("FFControls").transform.Find("FF").AddToX(.3f);
        }
        else
        {
            // Otherwise Retry is moved far off screen and its collider is turned off, so it cannot
            // be clicked.
            GameObject.Find("FFControls").transform.Find("Retry").SetY(-1000);
            GameObject.Find("FFControls").transform.Find("Retry").Comp<BoxCollider2D>().enabled = false;
        }
    }

    void SortTanks()
    {
        // With no player tank, the original order is kept.
        if (me == null) return;
        ResultTank[] preTanks = Results.tanks.ToArray();
        Results.tanks = new List<ResultTank>();

        // Two passes keep each tank's relative order within its group while putting the player's
        // team first.
        foreach (ResultTank place in preTanks)
            if (place.team == me.team) Results.tanks.Add(place);

        foreach (ResultTank place in preTanks)
            if (place.team != me.team) Results.tanks.Add(place);
    }

    void FixedUpdate()
    {
        // The return leaves FixedUpdate entirely. While an unlock screen is shown, the remaining
        // ticks of this frame are dropped and the timer does not advance.
        for (int tt = 0; tt < PLAY_SPEED; tt++)
        {
            if (UnlockScreen.Showing()) return;

            timer++;

            if (STEP == 1)
            {
                // The entrance sound plays on tick 60 whether or not the tanks have finished.
                if (timer == 60)
                    Audio.Play(Game.audio.resultTanksEnter, Vector3.zero, 0.5f, 1f, false);
                bool tanksDone = true;
                foreach (GameObject part in tanks)
                {
                    part.GetComponent<ResultTankMC>().OnFrm();
                    if (!part.GetComponent<ResultTankMC>().done) tanksDone = false;
                }
                // The step moves on only when every tank is done. An empty tank list moves on at
                // the first tick.
                if (tanksDone)
                {
                    timer = 0;
                    STEP = 2;
                }
            }
            else if (STEP == 2)
            {
                if (timer <= 40)
                {
                    if (timer == 1)
                    {
                        // Mission results depend on wonMission, and other matches on victory,
                        // which needs a player tank.
                        if (Results.wasMission && Results.wonMission || !Results.wasMission && victory)
                        {
                            resultsWords.GetComponent<SpriteRenderer>().sprite = Results.wasMission ? missionWonWords : victoryWords;
                            resultsWords.transform.Find("Sparks").GetComponent<ParticleSystem>().startColor = new Color(0, 1, 0);
                            resultsWords.transform.Find("Glow").SR().SetColorExceptAlpha(Color.green);
                            ResultsBackGround.instance.SetColor(Color.green);
                            ResultsGround.instance.SetColor(Color.green);
                            Audio.Play(Game.audio.firework);
                            Audio.Play(Game.audio.chimes);
                        }
                        else
                        {
                            resultsWords.GetComponent<SpriteRenderer>().sprite = Results.wasMission ? missionLostWords : defeatWords;
                            resultsWords.transform.Find("Sparks").GetComponent<ParticleSystem>().startColor = new Color(1, 0, 0, 0);
                            resultsWords.transform.Find("Glow").SR().SetColorExceptAlpha(Color.red);
                            ResultsBackGround.instance.SetColor(Color.red);
                            ResultsGround.instance.SetColor(Color.red);
                        }
                        Audio.Play(Game.audio.deep);
                        foreach (GameObject part in tanks)
                        {
                            part.GetComponent<ResultTankMC>().ShowStar();
                        }
                        Audio.PlayVicSong(Results.vicSong);
                        resultsWords.transform.position = new Vector3(0, 2, 0);
                        resultsWords.GetComponent<ParticleSystem>().Emit(1);
                        resultsWords.transform.Find("Sparks").GetComponent<ParticleSystem>().Emit(200);
                    }
                    else if (timer == 40)
                    {
                        // Unlock screens open on tick 40. Because an open screen pauses
                        // FixedUpdate, the sequence waits until they close. A negative
                        // missionMapUnlock means no map unlock.
                        if (Results.wasMission && Results.wonMission && Results.missionWepUnlock != string.Empty)
                            UnlockScreen.ShowUnlockWep(Content.C_WEP.getFamily(Results.missionWepUnlock));
                        if (Results.wasMission && Results.wonMission && Results.missionMapUnlock >= 0)
                            UnlockScreen.ShowUnlockMap(Content.C_MAP.maps[Results.missionMapUnlock]);
                    }
                    // Over ticks 1 to 40, the words grow from 0.8 to full scale.
                    resultsWords.transform.localScale = KMath.EaseOut(new Vector3(.8f, .8f, 1), new Vector3(1, 1, 1), timer / 40f);
                }
                else if (timer <= 80)
                {
                    // Over ticks 41 to 80, the words rise and shrink, the tank bars fade out and
                    // the XP bar rises. Tick 81 starts step 3.
                    resultsWords.transform.position = KMath.EaseBoth(new Vector3(0, 2, 0), new Vector3(0, 4, 0), (timer - 40f) / 40f);
                    resultsWords.transform.localScale = KMath.EaseBoth(new Vector3(1, 1, 1), new Vector3(.5f, .5f, 1), (timer - 40f) / 40f);
                    foreach (GameObject part in tanks)
                        part.GetComponent<ResultTankMC>().PhaseOutBar((timer - 40f) / 40f);
                    XPBar.transform.position = KMath.EaseOut(new Vector3(0, -3, 18), new Vector3(0, -1.5f, 18), (timer - 40f) / 40f);
                }
                else
                {
                    timer = 0;
                    STEP = 3;
                }
            }
            else if (STEP == 3)
            {
                bool bonusMCsDone = true;
                foreach (GameObject part in bonusMCs)
                {
                    part.GetComponent<BonusMC>().Step();
                    if (!part.GetComponent<BonusMC>().done) bonusMCsDone = false;
                }
                // Step 4 begins once every XP bonus object has finished.
                if (bonusMCsDone)
                {
                    timer = 0;
                    STEP = 4;
                }
            }
            else if (STEP == 4)
            {
                if (timer <= 30)
                {
                    // The XP bar drops back over 30 ticks, and step 5 begins on tick 31.
                    XPBar.transform.position = KMath.EaseIn(new Vector3(0, -1.5f, 18), new Vector3(0, -3, 18), timer / 30f);
                }
                else
                {
                    timer = 0;
                    STEP = 5;
                }
            }
            else if (STEP == 5)
            {
                // The gear indicator rises only when gears were earned. With none, the loop finds
                // nothing pending and the step ends on its first tick.
                if (timer <= 30 && gearMCs.Count > 0)
                {
                    gearInd.transform.SetY(KMath.EaseIn(-3, -1.5f, timer / 30f));
                }
                bool gearMCsDone = true;
                for (int i = 0; i < gearMCs.Count; i++)
                {
                    gearMCs[i].Comp<ResultGear>().OnFrm();
                    if (!gearMCs[i].Comp<ResultGear>().done) gearMCsDone = false;
                }
                if (gearMCsDone)
                {
                    timer = 0;
                    STEP = 6;
                }
            }
            else if (STEP == 6)
            {
                // With no gears, the else branch runs on the first tick and moves straight to step
                // 7.
                if (timer <= 20 && gearMCs.Count > 0)
                {
                    gearInd.transform.position = KMath.EaseIn(new Vector3(0, -1.5f, 18), new Vector3(0, -3, 18), (timer / 20f));
                }
                else
                {
                    timer = 0;
                    STEP = 7;
                }
            }
            else if (STEP == 7)
            {
                if (timer <= 20)
                {
                    // Over the first 20 ticks, the weapon holder slides from y -2 to 0 while the
                    // slots already tick.
                    wepBonusHolder.transform.position = new Vector3(0, KMath.EaseBoth(-2, 0, timer / 20f), wepBonusHolder.transform.position.z);
                }
                bool wepBonusMCsDone = true;
                foreach (GameObject part in wepBonusMCs)
                {
                    part.GetComponent<BigWeaponSlot>().ResultsStep();
                    if (!part.GetComponent<BigWeaponSlot>().done) wepBonusMCsDone = false;
                }
                if (wepBonusMCsDone)
                {
                    timer = 0;
                    STEP = 8;
                }
            }
            else if (STEP == 8)
            {
                bool itemBonusMCsDone = true;
                foreach (GameObject part in itemBonusMCs)
                {
                    part.GetComponent<BigItemSlot>().ResultsStep();
                    if (!part.GetComponent<BigItemSlot>().done) itemBonusMCsDone = false;
                }
                if (itemBonusMCsDone)
                {
                    timer = 0;
                    STEP = 9;
                }
            }
            else if (STEP == 9)
            {
                // In testing there is no scene change, and the sequence stays in step 9.
                if (!TESTING)
                {
                    // Tournament games go back to the tournament. Missions, or a missing or closed
                    // game connection, go to the lobby. Anything else returns to the room.
                    if (Game.options.type == GameType.TM)
                    {
                        Transition.ChangeScene("Tournament");
                    }
                    else if (Results.wasMission || PIO.gameConn == null || !PIO.gameConn.Connected)
                    {
                        if (Results.wasMission) Scene_Lobby.DIRECT_SHOW_SP_LIST = true;
                        Transition.ChangeScene("Lobby");
                    }
                    else
                    {
                        // The game server is told the player is leaving the results before the
                        // room scene loads.
                        PIO.gameConn.Send("LeavingResults");
                        Transition.ChangeScene(Game.GetRoomScene());
                    }
                }
            }
        }
    }
}
