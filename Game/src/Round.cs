/*
 * Client-side state of one match round. initTurn rebuilds it from each turn message by reading
 * fields in sequence through a shared index, so its read order must match the order the server
 * writes them in. Tanks, crates and props are matched to last turn's objects by id so their scene
 * objects can be reused, and leftovers are destroyed or faded. Tank and Crate hold the per-object
 * fields that initTurn overwrites. The constructor hooks OneSec onto a one-second timer that
 * counts down the move-only and pregame timers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public enum TurnAction {
	TANK_STOPMOVING,
	TANK_SHOT,
	TANK_CRATE,
	NEW_TURN
}

/// <summary>
/// Per-tank state mirrored from the server and overwritten field by field in Round.initTurn each
/// turn.
/// </summary>
public class Tank {
	public int id;
	public Player plr;
	public bool AI;
	public bool isSecondaryTank;
	public string usernameOverride;
	public int lvl;
	public int team;
	public int turn;
	public float x;
	public int fuel;
	public int fuelCap;
	public bool alive;
	public int hp;
	public int hpCap;
	public int armor;
	public int armorCap;
	public int pts;
	public FamilyDef shotLast;
	public Arsenal arsenal;
	public List<Modifier> modifiers;
	public int ASSASSIN_target;
	public int CHARGE_charge;
	public int CHARGE_displaycharge;
	public TurnTotal turnTotal = new TurnTotal();
	public AimerSettings aimerSettings = new AimerSettings();

	public GameObject mc;
	public int turretAngle;
	public bool lockedIn;
	public WeaponDef lockedWep;

	public float speed = 1;
	public float traction = 1;

	/// <summary>
	/// The arsenal is given a reference back to its owning tank.
	/// </summary>
	public Tank() {
		arsenal = new Arsenal(this);
	}

	/// <summary>
	/// Relies on modifiers having been assigned by Round.initTurn.
	/// </summary>
	public bool hasMod(string key) {
		foreach (Modifier m in modifiers)
			if (m.key == key)
				return true;
		return false;
	}

	/// <summary>
	/// Display charge as a fraction of the match hp option. For example, displaycharge 50 with hp
	/// 200 gives 0.25; an hp option of 0 divides by 1 instead.
	/// </summary>
	public float CHARGE_pct { get { 
			return CHARGE_displaycharge / (float)Mathf.Max(1, Game.options.hp); } }

	/// <summary>
	/// Ground height at the tank's x, truncated to an int.
	/// </summary>
	public int y { get { return (int)Map.mapY(x); } }
	
	public bool myTurn() { 
		return turn == Game.round.turn;
	}

	public bool isMe() {
		return plr != null && plr.isMe();
	}

	/// <summary>
	/// True for any tank of the local player, and in team mode also for tanks on the same team as
	/// Game.round.me.
	/// </summary>
	public bool isOnMyTeam() {
		return isMe() || (Game.options.team && team == Game.round.me.team);
	}

	/// <summary>
	/// Priority is a non-empty override, then the Steam name of the owning player, then "AI".
	/// </summary>
	public string getDispName() {
        if (usernameOverride != null && usernameOverride.Length > 0)
            return usernameOverride;
		if (plr != null)
            return plr.getSteamName();
		return "AI";
	}

	/// <summary>
	/// Message field 0 holds the position and field 1 holds the fuel.
	/// </summary>
	public void MovementCorrection(PlayerIOClient.Message m) {
        x = m.GetInt(0);
        fuel = m.GetInt(1);
	}

	/// <summary>
	/// In range mode, ownership is decided by the weapon's unlock status rather than by arsenal
	/// stock.
	/// </summary>
	public bool hasWeapon(string key, int ind) {
		WeaponDef wd = Content.C_WEP.getWeapon(key, ind);
		if (Game.options.range)
			return wd.Unlocked();
		else {
			return weaponCount(key, ind) > 0;
		}
	}
	
	public int weaponCount(string key, int ind) {
		return arsenal.NumWep(key, ind);
	}

    public int totalWeaponCount() {
        return arsenal.TotalWeapons();
    }

	/// <summary>
	/// An emp modifier on the local player's own tank also clears any Tracers.
	/// </summary>
	public void AddMod(Modifier m) {
		modifiers.Add(m);
		if (isMe()) {
			if (m.key == "emp")
				Tracers.Clear();
		}
	}

	/// <summary>
	/// Walks backwards so RemoveAt does not skip the element that shifts into slot i. Every
	/// modifier with that key is removed, duplicates included.
	/// </summary>
	public void RemoveMod(string m) {
		for (int i=modifiers.Count-1; i>=0; i--)
			if (modifiers[i].key == m)
			    modifiers.RemoveAt(i);
	}
	
	/// <summary>
	/// Spawns the explosion effect at the tank and removes it just before its particle duration
	/// ends. It does not change hp or the alive flag; die does that.
	/// </summary>
	public void explode() {
		if (mc != null) {
			GameObject go = Spawn.GO(Scene_Game.instance.tankExpl);
			go.transform.position = mc.transform.position;
			GameObject.Destroy(go, go.GetComponent<ParticleSystem>().duration-.01f);
			mc.Comp<TankMC>().tankAliveLastTurn = false;
		}
	}

	public void die() {
		hp = 0;
		armor = 0;
		alive = false;
		if (mc != null)
			mc.Comp<TankMC>().CorrectColor();
	}
}

public class TurnTotal {
	public string wep;
	public int num;
	public int dmg;
}

/// <summary>
/// Holds one round's tanks, crates, props, turn counters and scores.
/// </summary>
public class Round {
	/// <summary>
	/// Raised at the end of initTurn, after all turn, tank, terrain, crate and prop data is loaded.
	/// </summary>
	public static event System.Action InitTurn;

	private GameOptions options;
	public List<Tank> tanks = new List<Tank>();
	public Tank me;
    public Tank mainMe;
	public List<Crate> crates = new List<Crate>();
    public List<GameProp> currentProps;

	public int overallTurn;
	public int turn;
	public int turnTimer;
	public int t1Pts;
	public int t2Pts;
	public bool startedLeft;

	public bool canMove;
	public bool canShoot;
	public int moveOnlyTimer;

	public bool team1OnLeftSide;

	public int actingTheme = 1;

    public bool PREGAME_MOVE;
    public int PREGAME_MOVE_TIME;

	public bool inittedYet = false;

	/// <summary>
	/// Reads the theme from field 0 and the team-side flag from field 1, then subscribes OneSec to
	/// the one-second timer.
	/// </summary>
	public Round(PlayerIOClient.Message m) {
		options = Game.options;

        actingTheme = m.GetInt(0);
        team1OnLeftSide = m.GetBoolean(1);

		Map.init(0);
		Timers.OneSec += OneSec;
	}

    /// <summary>
    /// The cast goes through object because T is unconstrained.
    /// </summary>
    public List<T> propsOfType<T>() {
        List<T> ret = new List<T>();
        foreach (GameProp g in currentProps)
            if (g is T)
                ret.Add((T)(object)g);
        return ret;
    }

    /// <summary>
    /// Returns null when no props have been loaded yet or when no prop has that id.
    /// </summary>
    public GameProp propWithId(int id) {
        if (currentProps != null)
            foreach (GameProp g in currentProps)
                if (g.pid == id)
                    return g;
        return null;
    }

    ~Round() {
        Timers.OneSec -= OneSec;
    }

	public void InitRound() {
		options.mode.InitRound();
	}

	/// <summary>
	/// Neither counter has a lower bound, so both go negative once they expire.
	/// </summary>
	public void OneSec() {
		moveOnlyTimer--;
        PREGAME_MOVE_TIME--;
	}

	public void initTurn(PlayerIOClient.Message m) {
		// Outside the Game scene the message is ignored entirely.
		if (Application.loadedLevelName == "Game") {
            Firing.firedYet = false;
            ProjGlows.Clear();
            Simulator.ClearAll();
            Simulator.ranThisTurn = false;
            ItemUseOverlay.Hide();

            Scene_Game s = Scene_Game.instance;
            Game.options.mode.preInitTurn();

            // Read cursor into the message. Every read advances it, and the mode and prop loaders
            // take it by ref so they consume exactly their own fields.
            uint i = 0;

            // TURN INFO ---------------------
			overallTurn = m.GetInt(i++);
			turn = m.GetInt(i++);
			turnTimer = m.GetInt(i++);
            TurnTimer.instance.SetTimer(turnTimer);
			canMove = m.GetBoolean(i++);
			canShoot = m.GetBoolean(i++);
			moveOnlyTimer = m.GetInt(i++);
			int officialXP = m.GetInt(i++);
            HUDHealthArmorInd.instance.officialXP = officialXP;
            bool quaked = m.GetBoolean(i++);
            if (quaked) Audio.Play(Game.audio.earthquake);
			float wind = (float)m.GetDouble(i++);
			WindInd.instance.SetWind(wind);
			t1Pts = m.GetInt(i++);
			t2Pts = m.GetInt(i++);
            PREGAME_MOVE = m.GetBoolean(i++);
            // Gives the pregame move phase ten seconds, which OneSec counts down.
            if (PREGAME_MOVE) PREGAME_MOVE_TIME = 10;

            // The mode's own turn fields sit between the turn info and the tank list.
            Game.options.mode.loadGameData(m, ref i);

            // TANK INFO ---------------------
			int len = m.GetInt(i++);
            // Copy of last turn's tanks. getTank(oldTanks, id) removes each match, so whatever
            // remains afterwards belongs to tanks missing from this message.
            List<Tank> oldTanks = new List<Tank>();
            for (int n = 0; n < tanks.Count; n++) oldTanks.Add(tanks[n]);
			tanks = new List<Tank>();
			for (int n = 0; n < len; n++) {
                int id = m.GetInt(i++);
                Tank t = getTank(oldTanks, id);
                bool tankJustCreated = false;
                if (t == null) { t = new Tank(); tankJustCreated = true; }
                t.id = id;
                t.AI = m.GetBoolean(i++);
				string username = m.GetString(i++);
				if (t.AI)
					t.plr = null;
				else {
					t.plr = Game.getPlayer(username);
					// Provisional; after the loop, me is replaced by whichever of the local
					// player's tanks holds the turn.
					if (t.plr == Game.me) me = t;
				}
                string po = m.GetString(i++);
                // An empty override leaves any earlier override in place.
                if (po != null && po.Length > 0)
                    t.usernameOverride = po;
                t.lvl = m.GetInt(i++);
                t.isSecondaryTank = m.GetBoolean(i++);
				t.team = m.GetInt(i++);
                if (t.plr != null)
				    t.plr.team = t.team;
				t.turn = m.GetInt(i++);
                t.x = m.GetInt(i++);
                // The default aim is set only for new tanks: x 300 gets 45 and x 700 gets -45.
                // Existing tanks keep their turret angle.
                if (tankJustCreated)
                    t.turretAngle = t.x < 500 ? 45 : -45;
                t.fuel = m.GetInt(i++);
                t.fuelCap = m.GetInt(i++);
                t.alive = m.GetBoolean(i++);
				t.hp = m.GetInt(i++);
                t.hpCap = m.GetInt(i++);
				t.armor = m.GetInt(i++);
                t.armorCap = m.GetInt(i++);
                t.speed = m.GetFloat(i++);
                t.traction = m.GetFloat(i++);
				t.turnTotal.wep = m.GetString(i++);
				t.turnTotal.num = m.GetInt(i++);
				t.turnTotal.dmg = m.GetInt(i++);
				t.pts = m.GetInt(i++);

                int numMods = m.GetInt(i++);
                // The modifier list is rebuilt from scratch each turn.
                t.modifiers = new List<Modifier>();
                for (int j=0; j<numMods; j++)
                	t.modifiers.Add(new Modifier(m.GetString(i++)));

                Game.options.mode.loadTankData(t, m, ref i);

                if (t.mc == null)
                    t.mc = Spawn.GO(s.tankPrefab);

                // Weapon locks never carry over between turns.
                t.lockedIn = false;
                t.lockedWep = null;
                t.mc.Comp<TankMC>().UpdateLockedWep();

				tanks.Add(t);
			}

            // set me and mainMe
            foreach (Tank t in tanks) {
                if (t.isMe()) {
                    if (t.myTurn()) me = t;
                    if (!t.isSecondaryTank) mainMe = t;
                }
            }

            // initTurn the tanks
            foreach (Tank t in tanks)
                t.mc.GetComponent<TankMC>().initTurn(t);
            
            // delete extras in oldTanks
            for (int n = 0; n < oldTanks.Count; n++)
                GameObject.Destroy(oldTanks[n].mc);

            // The notification plays only in normal matches, not in range or mission play.
            if (me != null && me.myTurn() && !Game.options.range && Game.options.mission == null)
				Audio.Play(Game.audio.turnNotif);

            // startedLeft is fixed on the first turn only, from whether me.x is below 500.
            if (!inittedYet) {
				startedLeft = me.x < 500;
                inittedYet = true;
            }

            if (quaked)
                Map.quakeTimer = 10;

			// Terrain heights are read at i+n without moving the cursor, which then jumps Map.LEN
			// once. After a quake they go into quakeHPA instead of hpa.
			for (uint n = 0; n<Map.LEN; n++)
				if (!quaked)
					Map.hpa[n] = (short)m.GetInt(i+n);
                else
                    Map.quakeHPA[n] = (short)m.GetInt(i+n);
			i += (uint)Map.LEN;

            // When the arsenal's owner is unknown, its block is skipped: one count field plus five
            // per weapon, so a count of 3 skips 16 values.
            int arsenalTankOwner = m.GetInt(i++);
            Tank arsenalTank = getTank(arsenalTankOwner);
            if (arsenalTank != null)
                arsenalTank.arsenal.LoadWepsFromMessage(m, i, ref i);
            else
                i += 1 + 5 * (uint)m.GetInt(i);

            // CRATE INFO ---------------------
            List<Crate> oldCrates = new List<Crate>();
            for (int n = 0; n < crates.Count; n++) oldCrates.Add(crates[n]);
			crates.Clear();
			// The count is read without advancing. genArray starts after it, reads four fields per
			// crate (id, x, y, heli) and moves the cursor itself.
			len = m.GetInt(i);

            List<List<object>> cs = PIO.genArray(m, i + 1, len, 4, ref i);
            for (int n=0; n < cs.Count; n++) {
                int id = (int)cs[n][0];
                Crate c = Crates.getCrate(oldCrates, id);
                if (c == null) c = new Crate();
                c.id = id;
                c.x = (int)cs[n][1];
                c.y = (int)cs[n][2];
                c.heli = (bool)cs[n][3];
				if (c.mc == null)
                    c.mc = Spawn.GO(s.cratePrefab);
				c.mc.GetComponent<CrateMC>().Init(c);
                crates.Add(c);
			}
            for (int n = 0; n < oldCrates.Count; n++)
                GameObject.Destroy(oldCrates[n].mc);

            // PROP INFO ---------------------
            List<GameProp> oldProps = new List<GameProp>();
            if (currentProps != null)
                foreach (GameProp p in currentProps)
                    oldProps.Add(p);
            currentProps = new List<GameProp>();

            len = m.GetInt(i++);
            for (int n = 0; n < len; n++) {
                int pid = m.GetInt(i++);
                string ty = m.GetString(i++);

                bool found = false;
                // Walks backwards so RemoveAt does not skip entries.
                for (int j=oldProps.Count-1; j>=0; j--)
                    if (oldProps[j].pid == pid) {
                        oldProps[j].loadFromMessage(m, i, ref i);
                        currentProps.Add(oldProps[j]);
                        oldProps.RemoveAt(j);
                        found = true;
                    }

                if (!found) {
                    if (ty == "buff") currentProps.Add(new Prop_Buff(m, i, ref i));
                    else if (ty == "bumper") currentProps.Add(new Prop_Bumper(m, i, ref i));
                    else if (ty == "cbumper") currentProps.Add(new Prop_CBumper(m, i, ref i));
                    else if (ty == "portal") currentProps.Add(new Prop_Portal(m, i, ref i));
                    else if (ty == "target") currentProps.Add(new Prop_Target(m, i, ref i));
                    else if (ty == "wepdrop") currentProps.Add(new Prop_WeaponDrop(m, i, ref i));
                    else if (ty == "gearheli") currentProps.Add(new Prop_GearHeli(m, i, ref i));
                    else if (ty == "teleheli") currentProps.Add(new Prop_TeleHeli(m, i, ref i));
                    // The newly built prop gets the pid read above.
                    currentProps[currentProps.Count - 1].pid = pid;
                }
            }
            // Props absent from this turn fade out instead of disappearing at once.
            foreach (GameProp p in oldProps)
                p.FadeAndDie();

            Me.itemStash.loadCooldownsFromMessage(m, i, ref i);

            // The aimer takes the settings of the tank chosen as me above.
            Aimer.instance.LoadSettings(me.aimerSettings);

            if (InitTurn != null)
                InitTurn();
		}
	}

    public static float GLOBAL_SPEED() {
        return 1.4f;
    }

	/// <summary>
	/// Every tank of the leaving player, secondary ones included, explodes and dies, and the player
	/// is dropped from Game.players. A null username does nothing.
	/// </summary>
	public void tankLeft(PlayerIOClient.Message m) {
		string un = m.GetString(0);
		if (un != null) {
            Player p = Game.getPlayer(un);
			foreach (Tank t in tanks) {
                if (t.plr == p) {
					t.explode();
                    t.die();
				}
			}
            Game.players.Remove(p);
		}
	}

    public void FixedUpdate() {
        if (currentProps != null)
            foreach (GameProp p in currentProps)
                p.FixedUpdate();
    }

    /// <summary>
    /// Jetpack and emp open an overlay instead of being used at once, tracer passes the current
    /// power and angle, and any other item is used directly. Nothing happens when the item cannot
    /// be used.
    /// </summary>
    public void tryUseItem(string key) {
        if (Me.itemStash.CanUseItem(key)) {
            if (key == "jetpack") {
                ItemUseOverlay.Show(Spawn.GO(Scene_Game.instance.jetpackOverlayPrefab));
            }
            else if (key == "emp") {
                ItemUseOverlay.Show(Spawn.GO(Scene_Game.instance.empOverlayPrefab));
            }
            else if (key == "tracer") {
                Me.itemStash.use(key, new int[]{Aimer.instance.POWER, Aimer.instance.ANGLE});
            }
            else
                Me.itemStash.use(key, null);
        }
    }

	/// <summary>
	/// Movement for an unknown tank id is ignored.
	/// </summary>
	public void movement(PlayerIOClient.Message m) {
        Tank t = getTank(m.GetInt(0));
        if (t != null)
            t.x = m.GetInt(1);
	}

	public Tank getTank(int id) {
		foreach (Tank t in tanks)
			if (t.id == id)
				return t;
		return null;
	}

	/// <summary>
	/// AI tanks have no player and are skipped.
	/// </summary>
	public Tank getTank(string cuid) {
        foreach (Tank t in tanks)
            if (t.plr == null) continue; else
            if (t.plr.cuid == cuid)
                return t;
        return null;
	}

	/// <summary>
	/// Removes the matched tank from ts, which initTurn uses to find leftover tanks.
	/// </summary>
	public Tank getTank(List<Tank> ts, int id) {
		foreach (Tank t in ts)
			if (t.id == id) {
				ts.Remove(t);
				return t;
			}
		return null;
	}

    /// <summary>
    /// Counts alive tanks other than me. Outside team mode this includes the local player's other
    /// tanks; in team mode teammates are excluded.
    /// </summary>
    public int numEnemiesAlive() {
        int n = 0;
        foreach (Tank t in tanks)
            if (t != me)
                if (t.team != me.team || !options.team)
                    if (t.alive)
                        n++;
        return n;
    }

}

public class Crate {
	public int id;
	public int x;
	public int y;
	public bool heli;
	public GameObject mc;

	/// <summary>
	/// Helicopter crates keep their stored y, while ground crates follow the terrain height at x.
	/// </summary>
	public int getY() {
		return heli ? y : (int)Map.mapY(x);
	}
}
