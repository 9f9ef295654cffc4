using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PlayerIOClient;
using UnityEngine;

/// <summary>
/// Replays the turn the server simulated. The "Simulation" message is a run of records up to its
/// end. Each record is its kind (string: the Sim_ class name without "Sim_"), then that class's
/// fields in the order they are declared, each with the field's own CLR type; a list is a count
/// (int) then its items:
///   Proj: startTick, endTick, startProjTick:int, X, Y, Xvel, Yvel, Xacc, Yacc:double, dispNum:int,
///         trailType, pSprite:string, projClr:uint, trailSizeMult:double, sClr, eClr:uint,
///         motionNum, motionParam, rad, rot, tid, id, parentid:int, glowClr:uint, glowScl:float,
///         showTracer:bool
///   Expl: startTick, endTick, startExplTick:int, X, Y:double, showCircle:bool, effect:string,
///         rad:int, sClr, eClr:uint, shakeIntensity, shakeLife:int, makeSound:bool
///   Deform: tick:int, X, Y:double, rad:int (a crater cut into the ground)
///   Dmg: tick, dmg, dmgPlrNum (the tank hit), dmgPlrHealth, dmgPlrArmor (its hp and armor after),
///        xpAmt (XP for the shooter on top of damage/10), xpPlrNum (the shooter), xpPlrXP (the
///        shooter's points after):int, critMult:double, attributes: count, count x skill:string
///        (ptl, buf, bmp, kill, target, ass, jug)
///   Crate: tick, cid, tid:int, grapple:bool, loots: count, count x (type:int, modStr:string,
///          modInt:int) as in CrateHit
///   Gear: tick, id, x, y, tankId, awardMode:int
///   PlayerExpl: tick, playerNum, senderNum, dropid (-1: no weapon drop), dropx:int
///   FireDust: tick, playerNum:int, playSound:bool
///   AddMod: tick:int, add:bool, mod:string, tid:int
///   MiscXP: tick, tid, XP:int
///   Sound: tick, i1:int (an index into Sounds)
///   SpecialEffect: startTick, endTick:int, key:string, i1, i2, i3, i4:int, ui1:uint
///   PropMsg: tick, pid:int, msg:string
///   Teleport: tick, tid, newX:int
///   ShoccerBall: tick:int, moving:bool, x, y, xvel, yvel:double, isBounce:bool
///   ShoccerGoal: tick:int, leftSide:bool, t1Pts, t2Pts:int
/// Ticks count fixed frames from the message's arrival; a record plays on its tick (or startTick).
/// The replay runs until the last tick a record names (endTick included) has passed and every
/// projectile has flown its life; then the client waits for the next Turn.
/// </summary>
public static class Simulator {

	public static bool ranThisTurn;

	static List<object> records = new List<object>();
	static List<int> starts = new List<int>();
	static List<Proj> projs = new List<Proj>();
	static int next, tick, lastTick = -1;

	public static bool running {
		get { return tick <= lastTick || projs.Exists(p => p != null && p.age < p.life); }
	}

	/// <summary>
	/// Leaving the scene drops whatever was left to replay.
	/// </summary>
	public static void OnEnable() {
		Global.SceneChange += ClearAll;
	}

	public static void start(Message m) {
		ranThisTurn = true;
		List<object> read = new List<object>();
		for (uint i = 0; i < m.Count; ) {
			Type kind = typeof(Simulator).Assembly.GetType("Sim_" + m.GetString(i++));
			read.Add(Read(m, ref i, kind));
		}
		records = read.OrderBy(r => Tick(r, "tick", "startTick")).ToList();
		starts = records.ConvertAll(r => Tick(r, "tick", "startTick"));
		lastTick = records.Count == 0 ? -1 : records.Max(r => Tick(r, "endTick", "tick"));
		next = 0;
		tick = 0;
	}

	/// <summary>
	/// A value goes into its field as the message holds it, so it must be of the field's own type.
	/// </summary>
	static object Read(Message m, ref uint i, Type t) {
		if (t.IsPrimitive || t == typeof(string))
			return m[i++];
		object o = Activator.CreateInstance(t);
		if (o is IList list) {
			int n = m.GetInt(i++);
			for (int k = 0; k < n; k++)
				list.Add(Read(m, ref i, t.GetGenericArguments()[0]));
		} else {
			foreach (FieldInfo f in t.GetFields())
				f.SetValue(o, Read(m, ref i, f.FieldType));
		}
		return o;
	}

	static int Tick(object r, string name, string other) {
		return (int)(r.GetType().GetField(name) ?? r.GetType().GetField(other)).GetValue(r);
	}

	public static void FixedUpdate() {
		while (next < records.Count && starts[next] <= tick)
			Play(records[next++]);
		tick++;
	}

	/// <summary>
	/// Stops the replay; projectiles already out fly on, but no longer hold it running.
	/// </summary>
	public static void ClearAll() {
		projs.Clear();
		records.Clear();
		lastTick = -1;
	}

	static void Play(object r) {
		Round round = Game.round;
		Scene_Game s = Scene_Game.instance;
		switch (r) {
			case Sim_Proj p:
				Proj proj = Spawn.GO(s.projPrefab).Comp<Proj>();
				proj.init(p);
				projs.Add(proj);
				break;
			case Sim_Expl e:
				Spawn.GO(s.explPrefab).Comp<Expl>().init(e);
				Debris.instance.Expl(e);
				if (e.makeSound) Audio.PlayExplosion(new Vector3(Map.toWorldX((float)e.X), 0f, 0f));
				break;
			case Sim_Deform d:
				Map.Deform(d.X, d.Y, d.rad);
				break;
			case Sim_Dmg d:
				Damage(round.getTank(d.dmgPlrNum), round.getTank(d.xpPlrNum), d);
				break;
			case Sim_Crate c:
				if (c.grapple)
					Spawn.GO(Crates.grapplePrefab).Comp<GrapplingHook>().Init(c.cid, c.tid, delegate { Crates.crateHit(c.cid, c.tid, c.loots); });
				else
					Crates.crateHit(c.cid, c.tid, c.loots);
				break;
			case Sim_Gear g:
				Debris.instance.SpawnGear(g);
				break;
			case Sim_PlayerExpl x:
				Tank dead = round.getTank(x.playerNum);
				if (dead == null) break;
				Audio.Play(Game.audio.tankExplosion, dead.mc.transform.position);
				dead.explode();
				dead.die();
				Game.options.mode.tankExploded(round.getTank(x.senderNum), dead);
				if (x.dropid >= 0) round.currentProps.Add(new Prop_WeaponDrop(x.dropid, x.dropx, dead));
				break;
			case Sim_FireDust f:
				Tank shooter = round.getTank(f.playerNum);
				if (shooter == null) break;
				GameObject dust = Spawn.GO(s.fireDust, null, shooter.mc.transform.position.x, shooter.mc.transform.position.y, shooter.mc.transform.position.z - 0.1f);
				UnityEngine.Object.Destroy(dust, dust.GetComponent<ParticleSystem>().duration - 0.01f);
				if (f.playSound) Audio.Play(Game.audio.cannon, dust.transform.position);
				break;
			case Sim_AddMod a:
				Tank modded = round.getTank(a.tid);
				if (modded == null) break;
				if (a.add) modded.AddMod(new Modifier(a.mod));
				else modded.RemoveMod(a.mod);
				break;
			case Sim_MiscXP x:
				Tank earner = round.getTank(x.tid);
				if (earner != null && earner.isMe()) GameXPInd.instance.Got(0, x.XP);
				break;
			case Sim_Sound so:
				Audio.Play(Sounds(Game.audio)[so.i1], Vector3.zero);
				break;
			case Sim_SpecialEffect fx:
				GameObject prefab = Content.C_WEP.getEffect(fx.key);
				if (prefab != null) Spawn.GO(prefab).GetComponent<SpecialEffect>().Init(fx.i1, fx.i2, fx.i3, fx.i4, fx.ui1);
				break;
			case Sim_PropMsg pm:
				GameProp prop = round.propWithId(pm.pid);
				if (prop != null) prop.gotMsg(pm.msg);
				break;
			case Sim_Teleport t:
				Tank moved = round.getTank(t.tid);
				if (moved == null) break;
				moved.x = t.newX;
				moved.mc.Comp<TankMC>().Teleport();
				break;
			case Sim_ShoccerBall b:
				((GM_Shoccer)Game.options.mode).ball.Comp<ShoccerBall>().GotMessage(b);
				if (b.isBounce) Audio.Play(Game.audio.soccerkick, Vector3.zero);
				break;
			case Sim_ShoccerGoal g:
				GM_Shoccer sc = (GM_Shoccer)Game.options.mode;
				round.t1Pts = g.t1Pts;
				round.t2Pts = g.t2Pts;
				(g.leftSide ? sc.goalLeft : sc.goalRight).Comp<SHOCCER_Goal>().Goal();
				sc.ball.Comp<ShoccerBall>().Goal();
				break;
		}
	}

	/// <summary>
	/// The hit tank takes the hp and armor the server worked out and shows the damage; the mode
	/// scores it, and a shooter that is the local player counts it on the XP indicator with its
	/// skills.
	/// </summary>
	static void Damage(Tank hit, Tank by, Sim_Dmg d) {
		if (hit != null) {
			hit.hp = d.dmgPlrHealth;
			hit.armor = d.dmgPlrArmor;
			Floater.SpawnFloater((d.critMult > 1 ? "CRIT " : "") + "-" + d.dmg, hit.x, hit.y + 40, true);
			if (by != null) Game.options.mode.processDamage(by, hit, d.dmg);
		}
		if (by != null) {
			by.pts = d.xpPlrXP;
			if (by.isMe()) {
				GameXPInd.instance.Got(d.dmg, d.xpAmt);
				foreach (string skill in d.attributes)
					GameXPInd.instance.GotSkill(skill);
			}
		}
	}

	/// <summary>
	/// The clips a Sound record picks by index (i1).
	/// </summary>
	static AudioClip[] Sounds(Audio a) {
		return new AudioClip[] {
			a.slam, a.meow, a.bark, a.turret, a.split, a.shell, a.dirt, a.boomerang, a.fire, a.bird,
			a.rain, a.thunder, a.rainbow, a.knife, a.needler_shoot, a.needler_splode, a.mariachi,
			a.ping, a.laser, a.mine, a.laserbeam, a.boing, a.splash, a.saw, a.bees, a.sawhit, a.snap,
			a.bones, a.cashregister, a.godrays, a.piano, a.glock, a.rifle, a.smg, a.magnum, a.ak,
			a.portal_orange, a.portal_blue, a.banana, a.bananapeel, a.staticsound, a.train,
			a.traintrack, a.frog, a.croak, a.arrowfire, a.arrowhit, a.spider, a.shockwave,
			a.pumpkinbump, a.vomit, a.witch, a.pixelShoot, a.pixelSplode, a.cablesnap, a.bounce,
			a.bumper, a.metalSlam, a.metalImpact, a.jet, a.zap, a.impact,
		};
	}
}
