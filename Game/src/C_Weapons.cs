/*
 * Builds a fixed catalogue of weapon families in the constructor. Each family has a key, a color,
 * unlock criteria and an ordered array of weapons. The families are indexed by key, every weapon
 * gets a back-link to its family and a position index, and whole Resources folders of projectile
 * sprites, prefabs, trails, explosions and effects are cached by asset name. After construction,
 * ownership checks combine a family's criteria with a stored upgrade level, criteria lookups scan
 * the list in order, and asset getters add a suffix to a key and fall back to a default asset or
 * to null. Every getter reads collections that only the constructor fills, so it must finish
 * before any lookup is used.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This builds the whole weapon catalogue at construction time. It holds the families in a fixed
/// order, a key lookup for them, and name-keyed caches of icons, projectiles, trails, explosions
/// and effects. Every lookup after construction reads these collections.
/// </summary>
public class C_Weapons {
    /// <summary>
    /// The order here is the order used for icon loading, the first-match criteria lookups and
    /// NumWeapons.
    /// </summary>
    public List<FamilyDef> families = new List<FamilyDef>();
    /// <summary>
    /// Filled from families. It must hold the same objects, with one entry per unique family key.
    /// </summary>
    public Dictionary<string, FamilyDef> familyDic = new Dictionary<string, FamilyDef>();
    /// <summary>
    /// Keyed by weapon name, one entry per family weapon. A value may be null when no sprite of
    /// that name exists.
    /// </summary>
    public Dictionary<string, Sprite> wepIcons = new Dictionary<string, Sprite>();
    /// <summary>
    /// This map and the four below are filled from whole Resources folders, not from the weapon
    /// list, so their keys need not match any weapon or family and may include assets no weapon
    /// uses.
    /// </summary>
    public Dictionary<string, Sprite> projSprites = new Dictionary<string, Sprite>();
    /// <summary>
    /// Holds every GameObject under ProjPrefabs, keyed by its name. getProjPrefab is the only
    /// reader in this class, and it returns null when its built name is absent.
    /// </summary>
    public Dictionary<string, GameObject> projPrefabs = new Dictionary<string, GameObject>();
    /// <summary>
    /// Uses the same keying scheme as the explosion and effect maps: the asset name equals a caller
    /// key plus a fixed suffix, here "Trail".
    /// </summary>
    public Dictionary<string, GameObject> trails = new Dictionary<string, GameObject>();
    /// <summary>
    /// Explosion prefabs from the Expls folder, keyed by asset name and read by getExpl with "Expl"
    /// appended to the caller's key.
    /// </summary>
    public Dictionary<string, GameObject> expls = new Dictionary<string, GameObject>();
    /// <summary>
    /// Effect prefabs from the Effects folder. getEffect is the only method here that reads this
    /// map.
    /// </summary>
    public Dictionary<string, GameObject> effects = new Dictionary<string, GameObject>();

    /////////////////////DEFINE WEAPONS
    public C_Weapons() {
        WeaponDef[] weps_0 = new WeaponDef[]{
            new WeaponDef("Spligger", "W_", 1, "Splitter + Digger = ?"),
            new WeaponDef("Wobbler", "W_", 1, "Wobbles in the air"),
            new WeaponDef("Corkscrew", "W_", 1, "Loop de loop de boom!"),
            new WeaponDef("Gravsters", "W_", 1, "Loop around eachother until impact"),
            new WeaponDef("Laser", "W_", 1, "Fast moving laser - still affected by gravity"),
            new WeaponDef("Instant Replay", "W_", 1, "Replay the punishment"),
            new WeaponDef("Floaters", "W_", 1, "Dangerously dainty"),
            new WeaponDef("Wild One", "W_", 1, "Splits into many at impact"),
            new WeaponDef("Blob", "W_", 1, "Splits before landing, getting goop all over the place"),
            new WeaponDef("CandyCorn", "W_", 1, "Some love 'em, some hate 'em!"),
            new WeaponDef("Goofball", "W_", 1, "A goofy but dangerous weapon"),
            new WeaponDef("Spaghetti", "W_", 1, "And meatballs!"),
            new WeaponDef("Mac-And-Cheese", "W_", 1, "Yum!"),
            new WeaponDef("Mini-Tank", "W_", 1, "Shoot a tank that shoots a shot"),
            new WeaponDef("Skipper", "W_", 1, "Dips in and out of the terrain a few times"),
            new WeaponDef("Moon Ball", "W_", 1, "And the tank jumped over the moon"),
        };

        WeaponDef[] weps_1 = new WeaponDef[]{
            new WeaponDef("Hoppers","W_",1,"Shoots several shots that bounce from zero to four times"),
            new WeaponDef("Crazy-Nade","W_",1,"Grenade filled with crazyballs"),
            new WeaponDef("Plasma Grenade","W_",1,"Sticks to enemies"),
            new WeaponDef("MiniNades","W_",1,"Shoots several small grenades"),
            new WeaponDef("Holy Grenade","W_",1,"Hallelujah!"),
            new WeaponDef("Zits","W_",1,"Creates zits on the surface of the land, damaging enemies"),
            new WeaponDef("Phantom","W_",1,"Now you see it now you don't"),
            new WeaponDef("Bullseye","W_",1,"The more accurate, the more damage"),
            new WeaponDef("Proximity Shot","W_",1,"Just get it close"),
            new WeaponDef("Bowler","W_",1,"Shoots a bowling ball and pins"),
            new WeaponDef("Anvil","W_",1,"Imported directly from ACME Co."),
            new WeaponDef("HellFire","W_",1,"Drops angels from above and summons demons from below"),
            new WeaponDef("FastForward","W_",1,"Super fast shots"),
            new WeaponDef("Lights Out","W_LightsOut",1),
            new WeaponDef("Tic-Tac-Toe","W_TicTacToe",1),
            new WeaponDef("Drill Bits","W_DrillBits",1),
            new WeaponDef("F_Bomb","W_FBomb",1),

        };

        // Families with "default" criteria are the starting set. The level, mission, challenge and
        // payvault families that follow are gated by their criteria, checked through Unlocked.
        families.Add(new FamilyDef("shot", new Color(1, 1, 1), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("Shot","W_Shot",1,"A wimpy shot dealing little damage",1),
			new WeaponDef("Big Shot","W_Shot",2,"An average sized projectile",5),
			new WeaponDef("Heavy Shot","W_Shot",3,"An average sized projectile",10),
			new WeaponDef("Massive Shot","W_Shot",4,"Large explosion with large damage",28),
		}, true));
        // A family entry takes a key, a Unity Color built from red, green and blue floats with
        // alpha left at 1, a Criteria, the weapon array and a final flag. Three-Ball, Five-Ball,
        // Eleven-Ball and TwentyFive-Ball get indices 0 to 3 in that order, so a stored upgrade
        // level of 2 owns only Three-Ball and Five-Ball.
        families.Add(new FamilyDef("multiball", new Color(1, 1, 1), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("Three-Ball","W_MultiBall",1,"Shoots three medium projectiles",3),
			new WeaponDef("Five-Ball","W_MultiBall",2,"Shoots five shots at varying angles",20),
			new WeaponDef("Eleven-Ball","W_MultiBall",3,"Shoots 11 shots at varying angles",35),
			new WeaponDef("TwentyFive-Ball","W_MultiBall",4,"Yep, twenty-five shots at various angles",40),
		}, true));

        // Indices run from 0 to 3 here, so hasWeapon("bounce", 3) is true only when the family is
        // unlocked and the stored level for "bounce" is at least 4.
        families.Add(new FamilyDef("bounce", new Color(1.0f, 0.0f, 1.0f), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("One-Bounce","W_Bounce",1,"Bounces once and then explodes",2),
			new WeaponDef("Three-Bounce","W_Bounce",2,"Bounces three times and explodes",10),
			new WeaponDef("Five-Bounce","W_Bounce",3,"Bounces five times before exploding",19),
			new WeaponDef("Seven-Bounce","W_Bounce",4,"Bounces five times before exploding",19),
		}, true));
        // This family has three weapons, so getWeapon("dig", 2) returns Excavation and
        // getWeapon("dig", 3) returns null.
        families.Add(new FamilyDef("dig", new Color(1.0f, 0.5f, 0.0f), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("Digger","W_Digger",1,"Pounds a location, digging deeper every time",20),
			new WeaponDef("Mega-Digger","W_Digger",2,"Pounds its way far into the earth",33),
			new WeaponDef("Excavation","W_Excavation",1,"An archaeological sized dig",50),
		}, true));
        // Grenade Storm uses a different second string from the other three, but it still sits at
        // index 3 and adds to this family's four weapons in NumWeapons.
        families.Add(new FamilyDef("nade", new Color(0.0f, 1.0f, 0.0f), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("Grenade","W_Grenade",1,"Bounces a few times and explodes",6),
			new WeaponDef("Tri-Nade","W_Grenade",2,"One grenade that explodes into three",29),
			new WeaponDef("Multi-Nade","W_Grenade",3,"Explodes creating several smaller grenades",34),
			new WeaponDef("Grenade Storm","W_GrenadeStorm",4,"Shower explosives upon your foes",26),
		}, true));
        // Tsunami is passed 1 as its third argument but is last in the array, so it gets index 3
        // and needs a stored upgrade level of 4 to count as owned.
        families.Add(new FamilyDef("stream", new Color(0.0f, 0.5f, 1.0f), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("Stream","W_Stream",1,"Shoots a steady stream of water",4),
			new WeaponDef("Creek","W_Stream",2,"Shoots a powerful stream of water",15),
			new WeaponDef("River","W_Stream",3,"Shoot a huge stream of water",33),
			new WeaponDef("Tsunami","W_Tsunami",1,"You've never seen so much water",44),
		}, true));
        // There are three weapons at indices 0 to 2. A stored level above 3 still owns only these
        // three, because hasWeapon only checks that the index is below the level and getWeapon
        // rejects index 3.
        families.Add(new FamilyDef("fire", new Color(1.0f, 0.3f, 0.0f), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("Flame","W_Flame",1,"Shoots molten lava that slowly burns an enemy",2),
			new WeaponDef("Blaze","W_Flame",2,"Shoots heavy molten lava that slowly burns an enemy",22),
			new WeaponDef("Inferno","W_Flame",3,"Shoots strong molten lava that slowly burns an enemy",24),
		}, true));
        // This family and "backroll" below have different keys, so both can enter familyDic. Their
        // weapon names also differ, which wepIcons needs.
        families.Add(new FamilyDef("roll", new Color(1.0f, 0.0f, 0.0f), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("Roller","W_Roller",1,"Rolls a while after landing",2),
			new WeaponDef("Heavy Roller","W_Roller",2,"Rolls a long while after landing",25),
			new WeaponDef("Groller","W_Groller",1,"Grows while it rolls",25),
		}, true));
        // The color (1, 0.5, 0) is the same as that of "dig". Colors do not have to be unique,
        // only family keys and weapon names.
        families.Add(new FamilyDef("backroll", new Color(1.0f, 0.5f, 0.0f), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("Back-Roller","W_BackRoller",1,"Rolls backwards for a while after landing",2),
			new WeaponDef("Heavy Back-Roller","W_BackRoller",2,"Rolls backwards after landing for a long while",25),
			new WeaponDef("Back-Groller","W_BackGroller",1,"Grows while it rolls... backwards!",25),
		}, true));

        // SplitterChain sits last at index 3, so it is the weapon that only the highest upgrade
        // level for this family reaches.
        families.Add(new FamilyDef("split", new Color(1.0f, 1.0f, 0.0f), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("Splitter","W_Splitter",1,"Splits into two before landing",3),
			new WeaponDef("Double-Splitter","W_Splitter",2,"Splits into four before landing",30),
			new WeaponDef("Super-Splitter","W_Splitter",3,"Splits into many shots before landing",50),
			new WeaponDef("SplitterChain","W_SplitterChain",1,"Splits several times before landing",39),
		}, true));
        // This uses the same four-weapon layout as "split": getWeapon("break", 0) is Breaker and
        // getWeapon("break", 4) is null.
        families.Add(new FamilyDef("break", new Color(0.0f, 1.0f, 0.0f), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("Breaker","W_Breaker",1,"Breaks into two after landing",3),
			new WeaponDef("Double-Breaker","W_Breaker",2,"Breaks into four upon landing",25),
			new WeaponDef("Super-Breaker","W_Breaker",3,"Breaks into many shots upon landing",35),
			new WeaponDef("BreakerChain","W_BreakerChain",1,"Breaks and breaks again on impact",30),
		}, true));

        // hasFamily and hasWeapon expect the key "twink". Passing a weapon name such as "Twinkler"
        // finds no family, so both return false.
        families.Add(new FamilyDef("twink", new Color(1.0f, 1.0f, 0.0f), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("Twinkler","W_Twinkler",1,"Death by sparkles",2),
			new WeaponDef("Sparkler","W_Twinkler",2,"Death by big sparkles",24),
			new WeaponDef("Crackler","W_Twinkler",3,"Death by powerful sparkles",41),
		}, true));


        // getFamily("snipe").weps[1] is Sub-Sniper. Its index of 1 means a stored upgrade level of
        // 2 or more is needed to own it.
        families.Add(new FamilyDef("snipe", new Color(1.0f, 0.0f, 0.0f), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("Sniper","W_Sniper",1,"Deals huge damage if it hits an enemy directly",15),
			new WeaponDef("Sub-Sniper","W_SubSniper",1,"Tunneling sniper",30),
			new WeaponDef("SmartSnipe","W_SmartSnipe",1,"A sniper with a brain",54),
		}, true));
        // This family has two weapons, so a stored level of 1 owns Cactus and a level of 2 or more
        // owns both.
        families.Add(new FamilyDef("cactus", new Color(0.0f, 1.0f, 0.0f), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("Cactus","W_Cactus",1,"Splits into several cacti before landing",16),
			new WeaponDef("Cactus Strike","W_CactusStrike",1,"Drops several cactus from above",24),
		}, true));
        // Big Bulger is at index 1, after Bulger at index 0.
        families.Add(new FamilyDef("bulge", new Color(0.0f, 0.5f, 1.0f), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("Bulger","W_Bulger",1,"Creates a bulge in the terrain while damaging nearby enemies",5),
			new WeaponDef("Big Bulger","W_Bulger",2,"Creates a big bulge upon landing",24),
		}, true));

        // Area Strike and Area Attack share a second string but are separate entries with separate
        // names, so each gets its own slot in wepIcons.
        families.Add(new FamilyDef("area", new Color(1.0f, 0.0f, 0.0f), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("Sinkhole","W_Sinkhole",1,"Creates a sink hole underneath the landing position",25),
			new WeaponDef("Area Strike","W_AreaStrike",1,"Generates several explosions near an area",28),
			new WeaponDef("Area Attack","W_AreaStrike",2,"Generates several explosions near an area",34),
		}, true));
        // With the family unlocked and a stored level of 3, hasWeapon returns true for indices 0,
        // 1 and 2, and false for Gatling Gun at index 3.
        families.Add(new FamilyDef("rapid", new Color(0.5f, 0.75f, 1.0f), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("RapidFire","W_RapidFire",1,"Shoots several shots one after the other",4),
			new WeaponDef("Shotgun","W_RapidFire",2,"Shoots a burst of shots",30),
			new WeaponDef("Burst-Fire","W_RapidFire",3,"Shoots 3 bursts of shots",46),
			new WeaponDef("Gatling Gun","W_RapidFire",4,"Shoot a ton of bullets",54),
		}, true));

        // MegaTunneler comes after Tunnel Strike, so it is index 3 even though its second string
        // matches Tunneler's at index 0.
        families.Add(new FamilyDef("tunnel", new Color(0.0f, 0.5f, 1.0f), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("Tunneler","W_Tunneler",1,"Tunnels under the land after landing",8),
			new WeaponDef("Torpedoes","W_Torpedoes",1,"Shoots several torpedos that tunnel through the earth",25),
			new WeaponDef("Tunnel Strike","W_TunnelStrike",1,"Drops tunneling stones from the sky",40),
			new WeaponDef("MegaTunneler","W_Tunneler",2,"Tunnels and creates a large explosion upon resurfacing",40),
		}, true));
        // For this and every other family built with "default" criteria, hasFamily returns
        // whatever Unlocked decides for that criteria.
        families.Add(new FamilyDef("horizon", new Color(1.0f, 1.0f, 1.0f), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("Horizon","W_Horizon",1,"Deals a horizontal array of blows",10),
			new WeaponDef("Sweeper","W_Sweeper",1,"Sweeps the entire battlefield, damaging enemies as it goes",25),
		}, true));

        // This is the last "default" family, and every family after it is built with another
        // criteria type. Because of the list order, all of the starting families come first in
        // icon loading and in the first-match lookups.
        families.Add(new FamilyDef("air", new Color(1.0f, 0.0f, 0.0f), new Criteria("default"), new WeaponDef[]{
			new WeaponDef("Air Strike","W_AirStrike",1,"Plane drops 3 bombs on the final location",15),
			new WeaponDef("Helicopter Strike","W_AirStrike",2,"Helicopter drops bombs on final location",28),
			new WeaponDef("AC-130","W_AirStrike",3,"Call in the big guns from the sky",45),
			new WeaponDef("Artillery","W_AirStrike",4,"Calls artillery to strike the location",50),
		}, true));

        /////////////////////LEVEL 1
        families.Add(new FamilyDef("flower", new Color(1.0f, 0.9f, 0.0f), new Criteria("level", 2), new WeaponDef[]{
			new WeaponDef("Flower","W_Flower",1,"Each petal delivers a blow",20),
			new WeaponDef("Bouquet","W_Flower",2,"Creates two circular arrays of explosions",35),
		}, true));
        // getFamilyFromCriteria("level", 3) returns this family, because it is the only entry
        // built with level 3.
        families.Add(new FamilyDef("fish", new Color(1.0f, 0.5f, 0.0f), new Criteria("level", 3), new WeaponDef[]{
			new WeaponDef("Guppies","W_Goldfish",1,"",3),
			new WeaponDef("Minnows","W_Goldfish",2,"",30),
			new WeaponDef("Goldfish","W_Goldfish",3,"e",60),
		}, true));
        // The int overload returns this family for ("level", 4), since both the type string and
        // the number must match.
        families.Add(new FamilyDef("quake", new Color(1.0f, 1.0f, 1.0f), new Criteria("level", 4), new WeaponDef[]{
			new WeaponDef("Earthquake","W_Earthquake",1,"Shakes the terrain and everyone on it",10),
			new WeaponDef("Mega-Quake","W_Earthquake",2,"Shakes the terrain violently damaging enemies",15),
		}, true));
        // Banana Bunch is at index 2, so a stored level of 3 is needed for hasWeapon("banana", 2)
        // to be true.
        families.Add(new FamilyDef("banana", new Color(1.0f, 1.0f, 0.0f), new Criteria("level", 5), new WeaponDef[]{
			new WeaponDef("Banana","W_Banana",1,"",10),
			new WeaponDef("Banana Split","W_Banana",2,"",30),
			new WeaponDef("Banana Bunch","W_Banana",3,"",40),
		}, true));
        // The three weapons share one description. Only their names feed wepIcons, so only the
        // names must differ.
        families.Add(new FamilyDef("snake", new Color(0.0f, 1.0f, 0.0f), new Criteria("level", 6), new WeaponDef[]{
			new WeaponDef("Snake","W_Snake",1,"Let a slithering snake do your bidding",15),
			new WeaponDef("Python","W_Snake",2,"Let a slithering snake do your bidding",35),
			new WeaponDef("Cobra","W_Snake",3,"Let a slithering snake do your bidding",50),
		}, true));
        // No family is built with level 7 between "snake" at 6 and this one at 8, so
        // getFamilyFromCriteria("level", 7) scans the whole list and returns null.
        families.Add(new FamilyDef("bounsplode", new Color(1.0f, 0.0f, 1.0f), new Criteria("level", 8), new WeaponDef[]{
			new WeaponDef("Bounsplode","W_Bounsplode",1,"Bounces several times, exploding on each bounce",12),
			new WeaponDef("Double-Bounsplode","W_Bounsplode",2,"Shoots two bouncy projectiles that wreak havoc",40),
			new WeaponDef("Triple-Bounsplode","W_Bounsplode",3,"Shoots three bouncy projectiles that wreak havoc",43),
		}, true));
        // This family passes false as its final FamilyDef argument where most pass true. This
        // class still treats it like any other family in lookups, counts and icon loading.
        families.Add(new FamilyDef("pistol", new Color(0.4f, 0.4f, 0.6f), new Criteria("level", 9), new WeaponDef[]{
			new WeaponDef("Glock","W_Pistol",1,"",5),
			new WeaponDef("M9","W_Pistol",2,"",40),
			new WeaponDef("Desert Eagle","W_Pistol",3,"",53),
		}, false));

        /////////////////////LEVEL 2
        families.Add(new FamilyDef("dead", new Color(0.0f, 0.0f, 1.0f), new Criteria("level", 10), new WeaponDef[]{
			new WeaponDef("Dead Weight","W_DeadWeight",1,"Drops down when directly above an enemy",25),
			new WeaponDef("Dead Riser","W_DeadRiser",1,"Pops up when directly under an enemy",35),
		}, true));
        // All four weapons share a second string. Their indices 0 to 3 follow the array order
        // Pixel, Mega-Pixel, Super-Pixel, Ultra-Pixel.
        families.Add(new FamilyDef("pixel", new Color(1.0f, 1.0f, 1.0f), new Criteria("level", 11), new WeaponDef[]{
			new WeaponDef("Pixel","W_Pixel",1,"",35),
			new WeaponDef("Mega-Pixel","W_Pixel",2,"",45),
			new WeaponDef("Super-Pixel","W_Pixel",3,"",55),
			new WeaponDef("Ultra-Pixel","W_Pixel",4,"",65),
		}, true));
        // Level 12 criteria. Families are found by their number alone, not by where they sit
        // between the headings.
        families.Add(new FamilyDef("build", new Color(0.0f, 0.5f, 1.0f), new Criteria("level", 12), new WeaponDef[]{
			new WeaponDef("Builder","W_Builder",1,"Builds a hill while damaging enemies",20),
			new WeaponDef("MegaBuilder","W_Builder",2,"Bounces several times, adding terrain at each bounce",44),
		}, true));
        // getWeapon("static", 2) returns Static Chain, and index 3 returns null because the array
        // holds three entries.
        families.Add(new FamilyDef("static", new Color(0.0f, 0.5f, 1.0f), new Criteria("level", 13), new WeaponDef[]{
			new WeaponDef("Static","W_Static",1,"",30),
			new WeaponDef("Static Link","W_Static",2,"",40),
			new WeaponDef("Static Chain","W_Static",3,"",50),
		}, true));
        // Molehill and Moles share the second string "W_Moles", but the key for this family is
        // "mole". Family keys and those strings need not agree, because no lookup here compares
        // them.
        families.Add(new FamilyDef("mole", new Color(1.0f, 0.5f, 0.0f), new Criteria("level", 14), new WeaponDef[]{
			new WeaponDef("Molehill","W_Moles",1,"Tunnels and builds a hill upon resurfacing",10),
			new WeaponDef("Moles","W_Moles",2,"Three moles dig in various directions",20),
		}, true));
        // Counter 3000 to Counter 6000 sit at indices 0 to 3. A stored level of 4 owns all four,
        // matching this family's weps.Length.
        families.Add(new FamilyDef("count", new Color(1.0f, 1.0f, 1.0f), new Criteria("level", 15), new WeaponDef[]{
			new WeaponDef("Counter 3000","W_Counter",1,"1.. 2.. 3..",5),
			new WeaponDef("Counter 4000","W_Counter",2,"1.. 2.. 3.. 4..",20),
			new WeaponDef("Counter 5000","W_Counter",3,"1.. 2.. 3.. 4.. 5..",50),
			new WeaponDef("Counter 6000","W_Counter",4,"1.. 2.. 3.. 4.. 5.. 6..",60),
		}, true));

        // Hover-Ball is at index 0 and Heavy Hover-Ball at index 1. The int criteria lookup finds
        // this family with ("level", 16).
        families.Add(new FamilyDef("hover", new Color(0.5f, 0.5f, 1.0f), new Criteria("level", 16), new WeaponDef[]{
			new WeaponDef("Hover-Ball","W_HoverBall",1,"Hovers for a while at its peak",30),
			new WeaponDef("Heavy Hover-Ball","W_HoverBall",2,"Hovers for a while at its peak and falls to deal huge damage",40),
		}, true));
        // Olympic Ringer is at index 2 and needs a stored level of at least 3 before hasWeapon
        // reports it as owned.
        families.Add(new FamilyDef("ringer", new Color(1.0f, 1.0f, 0.0f), new Criteria("level", 17), new WeaponDef[]{
			new WeaponDef("Ringer","W_Ringer",1,"",30),
			new WeaponDef("Heavy Ringer","W_Ringer",2,"",50),
			new WeaponDef("Olympic Ringer","W_Ringer",3,"",70),
		}, true));
        // The int overload finds this family only for type "level" with 18. The same number with
        // another type string does not match.
        families.Add(new FamilyDef("rainbow", new Color(1.0f, 0.0f, 0.0f), new Criteria("level", 18), new WeaponDef[]{
			new WeaponDef("Rainbow","W_Rainbow",1,"So colorful!",15),
			new WeaponDef("MegaRainbow","W_Rainbow",2,"Who knew pain could be so beautiful?",25),
		}, true));
        // This family has two weapons, Moons at index 0 and Orbitals at index 1, and it adds 2 to
        // NumWeapons.
        families.Add(new FamilyDef("moons", new Color(1.0f, 1.0f, 1.0f), new Criteria("level", 19), new WeaponDef[]{
			new WeaponDef("Moons","W_Moons",1,"",20),
			new WeaponDef("Orbitals","W_Moons",2,"",60),
		}, true));
        // All three weapons share a description. The names alone key wepIcons, so they stay
        // distinct.
        families.Add(new FamilyDef("ping", new Color(1.0f, 1.0f, 0.0f), new Criteria("level", 20), new WeaponDef[]{
			new WeaponDef("Mini-Pinger","W_Pinger",1,"Sends pings into the air, bouncing down upon enemies",5),
			new WeaponDef("Pinger","W_Pinger",2,"Sends pings into the air, bouncing down upon enemies",10),
			new WeaponDef("Ping Flood","W_Pinger",3,"Sends pings into the air, bouncing down upon enemies",30),
		}, true));
        // This family also passes false as its last argument. It still goes through familyDic,
        // wepIcons and NumWeapons like the rest.
        families.Add(new FamilyDef("shank", new Color(1.0f, 1.0f, 1.0f), new Criteria("level", 21), new WeaponDef[]{
			new WeaponDef("Shank","W_Shank",1,"",10),
			new WeaponDef("Dagger","W_Shank",2,"",30),
			new WeaponDef("Sword","W_Shank",3,"",60),
		}, false));
        /////////////////////LEVEL 3
        families.Add(new FamilyDef("storm", new Color(1.0f, 1.0f, 0.0f), new Criteria("level", 22), new WeaponDef[]{
			new WeaponDef("Bolt","W_Storm",1,"Harness the power of Zeus",12),
			new WeaponDef("Lightning","W_Storm",2,"Harness the power of Zeus",27),
			new WeaponDef("2012","W_Storm",3,"The Mayans were right…",58),
		}, true));
        // The key "gravits" and the weapon name "Gravits" differ only in case. They also live in
        // different maps, familyDic and wepIcons, so they cannot collide.
        families.Add(new FamilyDef("gravits", new Color(1.0f, 0.0f, 0.0f), new Criteria("level", 23), new WeaponDef[]{
			new WeaponDef("Gravies","W_Gravits",1,"Shoots a handful of shots, each with their own gravity",20),
			new WeaponDef("Gravits","W_Gravits",2,"Shoots a handful of shots, each with their own gravity",40),
		}, true));
        // Super Spiker is at index 1. getFamilyFromCriteria("level", 24) returns this family.
        families.Add(new FamilyDef("spike", new Color(0.8f, 0.8f, 1.0f), new Criteria("level", 24), new WeaponDef[]{
			new WeaponDef("Spiker","W_Spiker",1,"Sprout spike-bombs from the earth",18),
			new WeaponDef("Super Spiker","W_Spiker",2,"Sprout spike-bombs from the earth",24),
		}, true));
        // Disco Ball and Groovy Ball share a second string and get indices 0 and 1.
        families.Add(new FamilyDef("disco", new Color(1.0f, 1.0f, 0.0f), new Criteria("level", 25), new WeaponDef[]{
			new WeaponDef("Disco Ball","W_DiscoBall",1,"",30),
			new WeaponDef("Groovy Ball","W_DiscoBall",2,"",40),
		}, true));
        // BigBoomerang is at index 1, so it is owned once the stored level for "boomerang" reaches
        // 2 and the criteria pass.
        families.Add(new FamilyDef("boomerang", new Color(1.0f, 1.0f, 1.0f), new Criteria("level", 26), new WeaponDef[]{
			new WeaponDef("Boomerang","W_Boomerang",1,"Circles back slowly",12),
			new WeaponDef("BigBoomerang","W_Boomerang",2,"Huge boomerang that loops back",35),
		}, true));
        // This family has three weapons, so NumWeapons adds 3 for it, and getWeapon("frog", 2)
        // returns Bullfrog.
        families.Add(new FamilyDef("frog", new Color(0.0f, 0.8f, 0.1f), new Criteria("level", 27), new WeaponDef[]{
			new WeaponDef("Tadpoles","W_Frogs",1,"",20),
			new WeaponDef("Frogs","W_Frogs",2,"",30),
			new WeaponDef("Bullfrog","W_Frogs",3,"",50),
		}, true));
        // A one-letter key is valid. getFamily("v") finds this family, but getFamily("V") returns
        // null.
        families.Add(new FamilyDef("v", new Color(1.0f, 0.0f, 0.0f), new Criteria("level", 28), new WeaponDef[]{
			new WeaponDef("Mini-V","W_FlyingV",1,"Quack!",31),
			new WeaponDef("Flying-V","W_FlyingV",2,"Quack!",36),
		}, true));
        // Both weapons share a description. Yin Yang Yong at index 1 needs a stored level of 2.
        families.Add(new FamilyDef("yinyang", new Color(1.0f, 1.0f, 1.0f), new Criteria("level", 29), new WeaponDef[]{
			new WeaponDef("Yin Yang","W_YinYang",1,"Shoots one shot under the ground and one above the ground",25),
			new WeaponDef("Yin Yang Yong","W_YinYang",2,"Shoots one shot under the ground and one above the ground",35),
		}, true));
        /////////////////////LEVEL 4
        families.Add(new FamilyDef("fireworks", new Color(1.0f, 0.0f, 0.0f), new Criteria("level", 30), new WeaponDef[]{
			new WeaponDef("Fireworks","W_Fireworks",1,"Shoots off fireworks at the landing point",30),
			new WeaponDef("Grand Finale","W_Fireworks",2,"Oooohh...  Aaaahhh…",65),
			new WeaponDef("Pyrotechnics","W_Fireworks",3,"Fireworks to the extreme",80),
		}, true));
        // Water Fight is at index 2, and getWeapon("waterballoons", 3) returns null.
        families.Add(new FamilyDef("waterballoons", new Color(1.0f, 1.0f, 0.0f), new Criteria("level", 31), new WeaponDef[]{
			new WeaponDef("Water Balloon","W_WaterBalloons",1,"",10),
			new WeaponDef("Water Trio","W_WaterBalloons",2,"",30),
			new WeaponDef("Water Fight","W_WaterBalloons",3,"",50),
		}, true));
        // Attractoids has its own second string and sits at index 1 after Magnets, so it needs a
        // stored level of 2.
        families.Add(new FamilyDef("magnet", new Color(0.5f, 0.0f, 0.0f), new Criteria("level", 32), new WeaponDef[]{
			new WeaponDef("Magnets","W_Magnets",1,"How do they work?",35),
			new WeaponDef("Attractoids","W_Attractoids",1,"Close your eyes and hit 'Fire.' Let Attractoids do the work.",69),
		}, true));
        // Arrow, Bow & Arrow and Flaming Arrow get indices 0, 1 and 2. The ampersand is just part
        // of the name used as the wepIcons key and the Resources.Load path.
        families.Add(new FamilyDef("arrow", new Color(1.0f, 0.5f, 0.0f), new Criteria("level", 33), new WeaponDef[]{
			new WeaponDef("Arrow","W_Arrow",1,"",15),
			new WeaponDef("Bow & Arrow","W_Arrow",2,"",40),
			new WeaponDef("Flaming Arrow","W_Arrow",3,"",70),
		}, true));
        // This key, "drill", is distinct from "dig". Driller is at index 0 and Slammer at index 1,
        // although their second strings differ.
        families.Add(new FamilyDef("drill", new Color(0.5f, 0.0f, 1.0f), new Criteria("level", 34), new WeaponDef[]{
			new WeaponDef("Driller","W_Driller",1,"Drill down into the terrain",35),
			new WeaponDef("Slammer","W_Slammer",1,"Slam your opponent... twice",49),
		}, true));
        // Desert is at index 1. getFamilyFromCriteria("level", 35) returns this family.
        families.Add(new FamilyDef("quicksand", new Color(1.0f, 0.9f, 0.5f), new Criteria("level", 35), new WeaponDef[]{
			new WeaponDef("Quicksand","W_Quicksand",1,"",50),
			new WeaponDef("Desert","W_Quicksand",2,"",55),
		}, true));
        // Triple-Jumper is at index 1, after Jumper at index 0.
        families.Add(new FamilyDef("jump", new Color(1.0f, 0.0f, 0.0f), new Criteria("level", 36), new WeaponDef[]{
			new WeaponDef("Jumper","W_Jumper",1,"Creates a jumper shot just before landing",18),
			new WeaponDef("Triple-Jumper","W_Jumper",2,"Shoots three jumper-balls before landing",25),
		}, true));
        // There are three weapons at indices 0 to 2, and Spaztastic needs a stored level of 3.
        families.Add(new FamilyDef("spaz", new Color(0.5f, 0.0f, 1.0f), new Criteria("level", 37), new WeaponDef[]{
			new WeaponDef("Spaz","W_Spaz",1,"",30),
			new WeaponDef("Spazzer","W_Spaz",2,"",40),
			new WeaponDef("Spaztastic","W_Spaz",3,"",50),
		}, true));
        // Fiesta is at index 1. This family is returned for ("level", 38).
        families.Add(new FamilyDef("pinata", new Color(0.0f, 1.0f, 1.0f), new Criteria("level", 38), new WeaponDef[]{
			new WeaponDef("Pinata","W_Pinata",1,"Explodes, raining explosive candy upon an enemy",20),
			new WeaponDef("Fiesta","W_Pinata",2,"Three pinatas, each with exploding candy",33),
		}, true));
        // Sonic Pulse is at index 1, so it is owned once the stored level reaches 2.
        families.Add(new FamilyDef("shockwave", new Color(0.0f, 0.0f, 1.0f), new Criteria("level", 39), new WeaponDef[]{
			new WeaponDef("Shockwave","W_Shockwave",1,"",80),
			new WeaponDef("Sonic Pulse","W_Shockwave",2,"",100),
		}, true));
        // The three weapons share one description, and their indices 0 to 2 follow the array order
        // Bounder, Double Bounder, Triple Bounder.
        families.Add(new FamilyDef("bound", new Color(1.0f, 0.5f, 0.5f), new Criteria("level", 40), new WeaponDef[]{
			new WeaponDef("Bounder","W_Bounder",1,"Bounces towards enemies",25),
			new WeaponDef("Double Bounder","W_Bounder",2,"Bounces towards enemies",30),
			new WeaponDef("Triple Bounder","W_Bounder",3,"Bounces towards enemies",35),
		}, true));
        // This family passes false as the final argument, as "pistol" does. Neither receives any
        // special handling in this class.
        families.Add(new FamilyDef("smg", new Color(0.4f, 0.4f, 0.6f), new Criteria("level", 41), new WeaponDef[]{
			new WeaponDef("UZI","W_SMG",1,"",20),
			new WeaponDef("MP5","W_SMG",2,"",50),
			new WeaponDef("P90","W_SMG",3,"",73),
		}, false));
        /////////////////////LEVEL 5

        families.Add(new FamilyDef("stickybomb", new Color(1.0f, 0.25f, 0.0f), new Criteria("level", 42), new WeaponDef[]{
			new WeaponDef("Sticky Bomb","W_StickyBomb",1,"Sticks its landing, eventually exploding",30),
			new WeaponDef("Sticky Trio","W_StickyBomb",2,"Three bombs stick before exploding",45),
			new WeaponDef("Mine Layer","W_MineLayer",1,"Lay mines to be detonated all at once",45),
			new WeaponDef("Sticky Rain","W_StickyRain",1,"Drops sticky bombs from the sky",50),
		}, true));
        // Squadron is last at index 3, so owning it needs a stored level of 4 for "fleet".
        families.Add(new FamilyDef("fleet", new Color(0.0f, 0.2f, 0.5f), new Criteria("level", 43), new WeaponDef[]{
			new WeaponDef("Fleet","W_Fleet",1,"",20),
			new WeaponDef("Heavy Fleet","W_Fleet",2,"",30),
			new WeaponDef("Super Fleet","W_Fleet",3,"",40),
			new WeaponDef("Squadron","W_Fleet",4,"",50),
		}, true));
        // Hail is at index 1. getFamilyFromCriteria("level", 44) returns this family.
        families.Add(new FamilyDef("rain", new Color(0.0f, 0.6f, 1.0f), new Criteria("level", 44), new WeaponDef[]{
			new WeaponDef("Rain","W_Rain",1,"Rains small projectiles on the final location",12),
			new WeaponDef("Hail","W_Rain",2,"It'll dent your car!",25),
		}, true));
        // The family key "crazyball" and the weapon name "Crazyballs" differ, so
        // getFamily("Crazyballs") returns null. Crazyballs itself is at index 2.
        families.Add(new FamilyDef("crazyball", new Color(1.0f, 0.0f, 1.0f), new Criteria("level", 45), new WeaponDef[]{
			new WeaponDef("Sillyballs","W_Crazyballs",1,"Unleashes a handful of bouncing balls",25),
			new WeaponDef("Wackyballs","W_Crazyballs",2,"Unleashes a handful of bouncing balls",45),
			new WeaponDef("Crazyballs","W_Crazyballs",3,"Unleashes a handful of bouncing balls",55),
		}, true));
        // FireStorm has a second string of its own but still takes index 2 after the two napalm
        // entries.
        families.Add(new FamilyDef("napalm", new Color(1.0f, 0.5f, 0.0f), new Criteria("level", 46), new WeaponDef[]{
			new WeaponDef("Napalm","W_Napalm",1,"Splits before landing creating burning napalm",35),
			new WeaponDef("Heavy Napalm","W_Napalm",2,"Splits before landing creating burning napalm",65),
			new WeaponDef("FireStorm","W_FireStorm",1,"Unleash hell from the skies",80),
		}, true));
        // Diamond Blade is at index 2, and getWeapon("sawblade", 3) returns null.
        families.Add(new FamilyDef("sawblade", new Color(0.5f, 0.5f, 0.5f), new Criteria("level", 47), new WeaponDef[]{
			new WeaponDef("Saw Blade","W_SawBlade",1,"",40),
			new WeaponDef("Rip Saw","W_SawBlade",2,"",60),
			new WeaponDef("Diamond Blade","W_SawBlade",3,"",80),
		}, true));
        // Solar Flare is at index 1 and shares its description with Sunburst.
        families.Add(new FamilyDef("sunburst", new Color(1.0f, 1.0f, 0.0f), new Criteria("level", 48), new WeaponDef[]{
			new WeaponDef("Sunburst","W_Sunburst",1,"Concentrates light energy on the impact zone",24),
			new WeaponDef("Solar Flare","W_Sunburst",2,"Concentrates light energy on the impact zone",30),
		}, true));
        // Super-Synclets is at index 1. This family is found with ("level", 49).
        families.Add(new FamilyDef("sync", new Color(0.6f, 1.0f, 0.6f), new Criteria("level", 49), new WeaponDef[]{
			new WeaponDef("Synclets","W_Synclets",1,"",50),
			new WeaponDef("Super-Synclets","W_Synclets",2,"",60),
		}, true));
        // The key "dropper" does not match the second string "W_MagicShower". Lookups here use
        // only the key and the weapon names.
        families.Add(new FamilyDef("dropper", new Color(0.0f, 1.0f, 1.0f), new Criteria("level", 50), new WeaponDef[]{
			new WeaponDef("Payload","W_MagicShower",1,"Drops a bomb at its peak",15),
			new WeaponDef("Magic Shower","W_MagicShower",2,"Rains shots from its usual path",20),
		}, true));
        // Deathshadow is at index 2, so a stored level of 3 is needed for it.
        families.Add(new FamilyDef("shadow", new Color(0.5f, 0.5f, 0.5f), new Criteria("level", 51), new WeaponDef[]{
			new WeaponDef("Shadow","W_Shadow",1,"",50),
			new WeaponDef("Darkshadow","W_Shadow",2,"",60),
			new WeaponDef("Deathshadow","W_Shadow",3,"",70),
		}, true));

        // The array ends without a trailing comma after O Attack, which C# accepts the same as
        // with one. O Attack is at index 1.
        families.Add(new FamilyDef("x", new Color(1.0f,1.0f,1.0f), new Criteria("level", 52), new WeaponDef[]{
			new WeaponDef("X Attack","W_XAttack",1,"Shoots in the shape of an X",24),
			new WeaponDef("O Attack","W_XAttack",2,"Shoot shots in O formation",30)
		}, true));
        // Incendiary Bombs is at index 2. getFamilyFromCriteria("level", 53) returns this family.
        families.Add(new FamilyDef("carpetbomb", new Color(1.0f, 0.5f, 0.0f), new Criteria("level", 53), new WeaponDef[]{
			new WeaponDef("Carpet Bomb","W_CarpetBomb",1,"",30),
			new WeaponDef("Carpet Fire","W_CarpetBomb",2,"",50),
			new WeaponDef("Incendiary Bombs","W_CarpetBomb",3,"",60),
		}, true));
        // The three weapons share one description. Mama Seagull is at index 2.
        families.Add(new FamilyDef("gull", new Color(1.0f, 0.8f, 0.6f), new Criteria("level", 54), new WeaponDef[]{
			new WeaponDef("Baby Seagull","W_Seagull",1,"Does what seagulls do best... poop",20),
			new WeaponDef("Seagull","W_Seagull",2,"Does what seagulls do best... poop",25),
			new WeaponDef("Mama Seagull","W_Seagull",3,"Does what seagulls do best... poop",30),
		}, true));
        // Shredders is at index 1. This family is returned for ("level", 55).
        families.Add(new FamilyDef("shrap", new Color(1.0f, 1.0f, 1.0f), new Criteria("level", 55), new WeaponDef[]{
			new WeaponDef("Shrapnel","W_Shrapnel",1,"",35),
			new WeaponDef("Shredders","W_Shrapnel",2,"",50),
		}, true));
        // Both weapons share one description. Penetrator v2 is at index 1, and its name contains a
        // space, which is kept as is in the wepIcons key.
        families.Add(new FamilyDef("penetrate", new Color(0.5f, 0.0f, 0.3f), new Criteria("level", 56), new WeaponDef[]{
			new WeaponDef("Penetrator","W_Penetrator",1,"Bounces a few times, each time sending a tunneler through the earth",6),
			new WeaponDef("Penetrator v2","W_Penetrator",2,"Bounces a few times, each time sending a tunneler through the earth",15),
		}, true));
        // Jammer, Jiver and Rocker get indices 0 to 2 in array order.
        families.Add(new FamilyDef("jam", new Color(0.5f, 0.0f, 1.0f), new Criteria("level", 57), new WeaponDef[]{
			new WeaponDef("Jammer","W_Jammer",1,"",30),
			new WeaponDef("Jiver","W_Jammer",2,"",40),
			new WeaponDef("Rocker","W_Jammer",3,"",50),
		}, true));
        // Chunker is at index 1 and shares its description with Chunklet.
        families.Add(new FamilyDef("chunk", new Color(1.0f, 1.0f, 1.0f), new Criteria("level", 58), new WeaponDef[]{
			new WeaponDef("Chunklet","W_Chunker",1,"A large projectile with an equally large explosion",25),
			new WeaponDef("Chunker","W_Chunker",2,"A large projectile with an equally large explosion",32),
		}, true));
        // Super Ball is at index 1. This family is found with ("level", 59).
        families.Add(new FamilyDef("superball", new Color(1.0f, 0.0f, 1.0f), new Criteria("level", 59), new WeaponDef[]{
			new WeaponDef("Bouncy Ball","W_SuperBall",1,"",30),
			new WeaponDef("Super Ball","W_SuperBall",2,"",50),
		}, true));
        // Many-Minions is at index 1, so a stored level of 2 owns both weapons.
        families.Add(new FamilyDef("minion", new Color(1.0f, 0.5f, 0.0f), new Criteria("level", 60), new WeaponDef[]{
			new WeaponDef("Minions","W_Minions",1,"Let them do your dirty work",31),
			new WeaponDef("Many-Minions","W_Minions",2,"Let them do your dirty work",45),
		}, true));
        // This family has four weapons, so NumWeapons adds 4, and Double Ram-Squad at index 3
        // needs a stored level of 4.
        families.Add(new FamilyDef("batterram", new Color(0.5f, 0.0f, 1.0f), new Criteria("level", 61), new WeaponDef[]{
			new WeaponDef("Battering Ram","W_BatteringRam",1,"",20),
			new WeaponDef("Double Ram","W_BatteringRam",2,"",40),
			new WeaponDef("Ram-Squad","W_BatteringRam",3,"",50),
			new WeaponDef("Double Ram-Squad","W_BatteringRam",4,"",60),
		}, true));
        // Asteroid Storm uses its own second string and takes index 2 after Asteroids and Comets.
        families.Add(new FamilyDef("asteroid", new Color(0.75f, 0.75f, 0.75f), new Criteria("level", 62), new WeaponDef[]{
			new WeaponDef("Asteroids","W_Asteroids",1,"Shoots 5 slow-moving asteroids",19),
			new WeaponDef("Comets","W_Asteroids",2,"Shoots 5 slow-moving asteroids",32),
			new WeaponDef("Asteroid Storm","W_AsteroidStorm",1,"Asteroids fall from the sky",39),
		}, true));
        // Color (0, 0, 0) is black with alpha 1. Like every color here, it is only stored on the
        // family. Black Widow is at index 3.
        families.Add(new FamilyDef("spider", new Color(0, 0, 0), new Criteria("level", 63), new WeaponDef[]{
			new WeaponDef("Spider","W_Spider",1,"",40),
			new WeaponDef("Tarantula","W_Spider",2,"",50),
			new WeaponDef("Daddy Longlegs","W_Spider",3,"",60),
			new WeaponDef("Black Widow","W_Spider",4,"",70),
		}, true));
        // Riot is at index 1. getFamilyFromCriteria("level", 64) returns this family.
        families.Add(new FamilyDef("rampage", new Color(1.0f, 0.5f, 0.0f), new Criteria("level", 64), new WeaponDef[]{
			new WeaponDef("Rampage","W_Rampage",1,"Set free a herd of hard-hitters",28),
			new WeaponDef("Riot","W_Rampage",2,"Set free a herd of hard-hitters",34),
		}, true));
        // This family passes false as the final argument. AK-47 is at index 2.
        families.Add(new FamilyDef("rifle", new Color(0.4f, 0.4f, 0.6f), new Criteria("level", 65), new WeaponDef[]{
			new WeaponDef("M4","W_Rifle",1,"",50),
			new WeaponDef("M16","W_Rifle",2,"",70),
			new WeaponDef("AK-47","W_Rifle",3,"",93),
		}, false));
        // Four Leaf Clover is at index 1 and shares its description with Clover.
        families.Add(new FamilyDef("chance", new Color(0.5f, 1.0f, 0.5f), new Criteria("level", 66), new WeaponDef[]{
			new WeaponDef("Clover","W_Clover",1,"It could be dangerous or it could be puny",17),
			new WeaponDef("Four Leaf Clover","W_Clover",2,"It could be dangerous or it could be puny",25),
		}, true));
        // A key may start with a digit because it is an ordinary string, so getFamily("3d") finds
        // this family. This family also passes false as its final argument.
        families.Add(new FamilyDef("3d", new Color(0.9f, 0.9f, 1.0f), new Criteria("level", 67), new WeaponDef[]{
			new WeaponDef("3D-Bomb","W_3DBomb",1,"",50),
			new WeaponDef("2x3D","W_3DBomb",2,"",60),
			new WeaponDef("3x3D","W_3DBomb",3,"",65),
		}, false));


        // Snowstorm has its own second string and sits at index 1 after Snowball.
        families.Add(new FamilyDef("snow", new Color(1.0f, 1.0f, 1.0f), new Criteria("level", 68), new WeaponDef[]{
			new WeaponDef("Snowball","W_Snowball",1,"Bounces several times, growing each time",15),
			new WeaponDef("Snowstorm","W_Snowstorm",1,"Drops three snowballs from the sky, each growing every bounce",20),
		}, true));

        // Spotter XXL is at index 2, so a stored level of 3 owns all three.
        families.Add(new FamilyDef("spotter", new Color(0.2f, 1.0f, 0.0f), new Criteria("level", 69), new WeaponDef[]{
			new WeaponDef("Spotter","W_Spotter",1,"",30),
			new WeaponDef("Spotter XL","W_Spotter",2,"",40),
			new WeaponDef("Spotter XXL","W_Spotter",3,"",50),
		}, true));

        // Heavy Jet is at index 1. This family is returned for ("level", 70).
        families.Add(new FamilyDef("fighter", new Color(1.0f, 0.5f, 0.0f), new Criteria("level", 70), new WeaponDef[]{
			new WeaponDef("Fighter Jet","W_FighterJet",1,"Auto-Target bogeys from your very own Jet",28),
			new WeaponDef("Heavy Jet","W_FighterJet",2,"Auto-Target bogeys from your very own Jet",40),
		}, true));
        // The three weapons share one description. Bounstorm is at index 2.
        families.Add(new FamilyDef("bounstrike", new Color(1.0f, 0.0f, 1.0f), new Criteria("level", 71), new WeaponDef[]{
			new WeaponDef("Bounstrike","W_Bounstrike",1,"Drops several bouncy shots from the sky",40),
			new WeaponDef("Bounstream","W_Bounstrike",2,"Drops several bouncy shots from the sky",50),
			new WeaponDef("Bounstorm","W_Bounstrike",3,"Drops several bouncy shots from the sky",60),
		}, true));
        // Shooting Star uses a different second string from StarFire and is at index 1.
        families.Add(new FamilyDef("star", new Color(1.0f, 1.0f, 0.0f), new Criteria("level", 72), new WeaponDef[]{
			new WeaponDef("StarFire","W_StarFire",1,"Shoots a handful of powerful stars",31),
			new WeaponDef("Shooting Star","W_ShootingStar",1,"Unleashes a powerful star from the heavens",35),
		}, true));
        // Wasps is at index 2, and getWeapon("hive", 3) returns null.
        families.Add(new FamilyDef("hive", new Color(0.6f, 0.6f, 0.0f), new Criteria("level", 73), new WeaponDef[]{
			new WeaponDef("Bee Hive","W_BeeHive",1,"",50),
			new WeaponDef("Killer Bees","W_BeeHive",2,"",60),
			new WeaponDef("Wasps","W_BeeHive",3,"",70),
		}, true));
        // Spreader has its own second string and takes index 1 after Dual-Roller.
        families.Add(new FamilyDef("dualroller", new Color(0.0f, 1.0f, 0.0f), new Criteria("level", 74), new WeaponDef[]{
			new WeaponDef("Dual-Roller","W_DualRoller",1,"Rolls both ways upon landing",14),
			new WeaponDef("Spreader","W_Spreader",1,"Drops rollers, spreading outwards",26),
		}, true));
        // Division is at index 1. getFamilyFromCriteria("level", 75) returns this family.
        families.Add(new FamilyDef("partition", new Color(1.0f, 1.0f, 1.0f), new Criteria("level", 75), new WeaponDef[]{
			new WeaponDef("Partition","W_Partition",1,"",60),
			new WeaponDef("Division","W_Partition",2,"",80),
		}, true));
        // BFG-9000 is at index 1 and shares its description with BFG-1000.
        families.Add(new FamilyDef("bfg", new Color(0.0f, 1.0f, 1.0f), new Criteria("level", 76), new WeaponDef[]{
			new WeaponDef("BFG-1000","W_BFG",1,"Big F****** Gun",40),
			new WeaponDef("BFG-9000","W_BFG",2,"Big F****** Gun",60),
		}, true));
        // Express is at index 1, so it is owned once the stored level reaches 2.
        families.Add(new FamilyDef("train", new Color(0.5f, 0.3f, 0.0f), new Criteria("level", 77), new WeaponDef[]{
			new WeaponDef("Train","W_Train",1,"",50),
			new WeaponDef("Express","W_Train",2,"",70),
		}, true));
        // TurretMob is at index 1. This family is found with ("level", 78).
        families.Add(new FamilyDef("turret", new Color(1.0f, 0.0f, 0.0f), new Criteria("level", 78), new WeaponDef[]{
			new WeaponDef("Mini-Turret","W_Turret",1,"Plants a turret that shoots enemies",60),
			new WeaponDef("TurretMob","W_Turret",2,"Spawn 3 MiniTurrets to do your dirty work",71),
		}, true));
        // Suicide Bomber is at index 1. getFamilyFromCriteria("level", 79) returns this family.
        families.Add(new FamilyDef("kamikaze", new Color(1.0f, 0.0f, 0.0f), new Criteria("level", 79), new WeaponDef[]{
			new WeaponDef("Kamikaze","W_Kamikaze",1,"",70),
			new WeaponDef("Suicide Bomber","W_Kamikaze",2,"",80),
		}, true));
        // MegaNuke is at index 1, after Nuke at index 0.
        families.Add(new FamilyDef("nuke", new Color(1.0f, 1.0f, 0.0f), new Criteria("level", 80), new WeaponDef[]{
			new WeaponDef("Nuke","W_Nuke",1,"It’s a Nuke…",100),
			new WeaponDef("MegaNuke","W_Nuke",2,"It's a big ass nuke",150),
		}, true));
        // Level 81 is the last consecutive level number in this list. The next entry jumps to 85,
        // so ("level", 82) through ("level", 84) return null.
        families.Add(new FamilyDef("blackhole", new Color(0.5f, 0.5f, 0.75f), new Criteria("level", 81), new WeaponDef[]{
			new WeaponDef("Black Hole","W_BlackHole",1,"",80),
			new WeaponDef("Cosmic Rift","W_BlackHole",2,"",100),
		}, true));
        // Baffler is at index 2. This family is found with ("level", 85), and no family is built
        // with 86 to 88.
        families.Add(new FamilyDef("deceiver", new Color(0.3f, 0.0f, 0.6f), new Criteria("level", 85), new WeaponDef[]{
			new WeaponDef("Puzzler","W_Deceiver",1,"",60),
			new WeaponDef("Deceiver","W_Deceiver",2,"",80),
			new WeaponDef("Baffler","W_Deceiver",3,"",100),
		}, true));
        // This family passes false as the final argument. Master Beam is at index 3, so a stored
        // level of 4 owns all four.
        families.Add(new FamilyDef("laserbeam", new Color(1.0f, 0.0f, 0.0f), new Criteria("level", 89), new WeaponDef[]{
			new WeaponDef("Laser Beam","W_LaserBeam",1,"",60),
			new WeaponDef("Great Beam","W_LaserBeam",2,"",70),
			new WeaponDef("Ultra Beam","W_LaserBeam",3,"",80),
			new WeaponDef("Master Beam","W_LaserBeam",4,"",90),
		}, false));
        // Helianthus is at index 1. This family is returned for ("level", 92).
        families.Add(new FamilyDef("Sunflower", new Color(1.0f, 1.0f, 0.0f), new Criteria("level", 92), new WeaponDef[]{
			new WeaponDef("Sunflower","W_Sunflower",1,"",70),
			new WeaponDef("Helianthus","W_Sunflower",2,"",80),
		}, true));
        // Level 95 is the highest level number in the list, so any level above 95 finds no family.
        // Lottery is at index 3.
        families.Add(new FamilyDef("jackpot", new Color(1.0f, 1.0f, 0.0f), new Criteria("level", 95), new WeaponDef[]{
			new WeaponDef("Jackpot","W_Jackpot",1,"",60),
			new WeaponDef("Mega-Jackpot","W_Jackpot",2,"",70),
			new WeaponDef("Ultra-Jackpot","W_Jackpot",3,"",80),
			new WeaponDef("Lottery","W_Jackpot",4,"",90),
		}, true));
        // Mission numbers are given as strings here. The string overload of getFamilyFromCriteria
        // finds them, and the int overload does not.
        families.Add(new FamilyDef("rock", new Color(0.7f, 0.7f, 0.6f), new Criteria("mission", "1"), new WeaponDef[]{
			new WeaponDef("Stone","W_Stone",1,"Bounces many times, dealing damage each bounce",12),
			new WeaponDef("Boulder","W_Stone",2,"Bounces many times, dealing damage each bounce",16),
			new WeaponDef("Fireball","W_Stone",3,"Bounces several times leaving napalm in its wake",49),
		}, true));
        // This family has four weapons with three different second strings. Cats and Dogs is last
        // at index 3.
        families.Add(new FamilyDef("cat", new Color(0.7f, 0.5f, 0.3f), new Criteria("mission", "2"), new WeaponDef[]{
			new WeaponDef("Cat","W_Cat",1,"Meow",30),
			new WeaponDef("Kittens","W_Kittens",1,"Unleash the furry madness",33),
			new WeaponDef("SuperCat","W_Cat",2,"It's a mouse, it's a plane, it's...",45),
			new WeaponDef("Cats and Dogs","W_CatsAndDogs",1,"Rains cats and dogs",50),
		}, true));
        // getFamilyFromCriteria("mission", "3") returns this family. Ghostlets is at index 1.
        families.Add(new FamilyDef("ghost", new Color(1.0f, 1.0f, 1.0f), new Criteria("mission", "3"), new WeaponDef[]{
			new WeaponDef("Ghost Bomb","W_GhostBomb",1,"Huge explosion, little damage",28),
			new WeaponDef("Ghostlets","W_GhostBomb",2,"Big explosions, little damage",30),
		}, true));
        // Rave is at index 2. The long descriptions are only stored and play no part in keys or
        // indices.
        families.Add(new FamilyDef("strobe", new Color(1.0f, 1.0f, 1.0f), new Criteria("mission", "4"), new WeaponDef[]{
			new WeaponDef("Flasher","W_Strobie",1,"Boom boom boom boom boom boom boom boom boom",45),
			new WeaponDef("Strobie","W_Strobie",2,"Boom boom boom boom boom boom boom boom boom boom boom boom",65),
			new WeaponDef("Rave","W_Strobie",3,"Boom boom boom boom boom boom boom boom boom boom boom boom boom boom boom",80),
		}, true));
        // Blossom is at index 1. This family is found with ("mission", "5").
        families.Add(new FamilyDef("sprout", new Color(0.0f, 1.0f, 0.0f), new Criteria("mission", "5"), new WeaponDef[]{
			new WeaponDef("Sprouter","W_Sprouter",1,"Sprouts plants upon landing",25),
			new WeaponDef("Blossom","W_Sprouter",2,"Sprouts powerful plants around an enemy",40),
		}, true));
        // Square, Hexagon and Octagon share the second string "W_Hexagon" and get indices 0 to 2.
        families.Add(new FamilyDef("geo", new Color(1.0f, 1.0f, 1.0f), new Criteria("mission", "6"), new WeaponDef[]{
			new WeaponDef("Square","W_Hexagon",1,"Use geometry to your advantage",27),
			new WeaponDef("Hexagon","W_Hexagon",2,"Use geometry to your advantage",34),
			new WeaponDef("Octagon","W_Hexagon",3,"Use geometry to your advantage",44),
		}, true));
        // Crazy Cluster is at index 2, so a stored level of 3 owns all three.
        families.Add(new FamilyDef("cluster", new Color(1.0f, 0.0f, 1.0f), new Criteria("mission", "7"), new WeaponDef[]{
			new WeaponDef("Wacky Cluster","W_CrazyCluster",1,"Shot + Breaker + Splitter + One Bounce",35),
			new WeaponDef("Kooky Cluster","W_CrazyCluster",2,"Shot + Breaker + Splitter + One Bounce + Roller",45),
			new WeaponDef("Crazy Cluster","W_CrazyCluster",3,"Shot + Breaker + Splitter + One Bounce + Roller + Digger",63),
		}, true));
        // Mission "8" is the last mission string in the list, so ("mission", "9") matches nothing
        // and returns null.
        families.Add(new FamilyDef("satellite", new Color(0.0f, 1.0f, 1.0f), new Criteria("mission", "8"), new WeaponDef[]{
			new WeaponDef("Satellite","W_Satellite",1,"Laser beam from the sky",19),
			new WeaponDef("UFO","W_Satellite",2,"Laser beam from the sky",25),
		}, true));

        //ADDITIONAL WEAPONS
        families.Add(new FamilyDef("palm", new Color(0.0f, 1.0f, 0.0f), new Criteria("challenge", "play50"), new WeaponDef[]{
			new WeaponDef("Palm","W_Palm",1,"Plants a destructive tree upon landing",8),
			new WeaponDef("Double Palm","W_Palm",2,"Plants two palms at the landing site",12),
			new WeaponDef("Triple Palm","W_Palm",3,"Plants three palms at the landing site",13),
		}, true));
        // Challenge families are matched by the exact challenge string, so ("challenge", "win500")
        // finds this family and ("challenge", "Win500") does not.
        families.Add(new FamilyDef("shell", new Color(0.0f, 1.0f, 0.0f), new Criteria("challenge", "win500"), new WeaponDef[]{
			new WeaponDef("ShockShell","W_ShockShell",1,"What game is this anyway?",44),
			new WeaponDef("ShockShell Trio","W_ShockShell",2,"What game is this anyway?",62),
		}, true));
        // Sprinkler has its own second string and sits at index 2 after Fountain and Waterworks.
        families.Add(new FamilyDef("fountain", new Color(0.0f, 0.5f, 1.0f), new Criteria("challenge", "mis_play100"), new WeaponDef[]{
			new WeaponDef("Fountain","W_Fountain",1,"Shoots up a burst of water after landing",17),
			new WeaponDef("Waterworks","W_Fountain",2,"Creates a fountain on impact, Vegas style",19),
			new WeaponDef("Sprinkler","W_Sprinkler",1,"Plants a powerful sprinkler on impact",25),
		}, true));
        // Funnel is at index 3, so owning all four terraformer weapons needs a stored level of 4.
        families.Add(new FamilyDef("terra", new Color(0.0f, 0.5f, 1.0f), new Criteria("challenge", "play5000"), new WeaponDef[]{
			new WeaponDef("Flattener","W_Terraformer",1,"Flattens an area damaging enemies",12),
			new WeaponDef("Wall","W_Terraformer",2,"Builds a wall at landing",16),
			new WeaponDef("Fortress","W_Terraformer",3,"Traps an enemy in walls if hit",28),
			new WeaponDef("Funnel","W_Terraformer",4,"Creates a funnel around the impact zone",40),
		}, true));
        // Chicken-Launch is at index 2. This family is found with ("challenge", "x2_hit_10").
        families.Add(new FamilyDef("chicken", new Color(0.6f, 0.4f, 0.0f), new Criteria("challenge", "x2_hit_10"), new WeaponDef[]{
			new WeaponDef("Chicken-Fling","W_ChickenFling",1,"Fling some drumsticks at your enemies",25),
			new WeaponDef("Chicken-Hurl","W_ChickenFling",2,"Fling some drumsticks at your enemies",30),
			new WeaponDef("Chicken-Launch","W_ChickenFling",3,"Fling some drumsticks at your enemies",40),
		}, true));
        // The challenge string here is "x2_hit_100", which differs from the one for "chicken", so
        // each family has its own match.
        families.Add(new FamilyDef("madbirds", new Color(1.0f, 0.0f, 0.0f), new Criteria("challenge", "x2_hit_100"), new WeaponDef[]{
			new WeaponDef("Mad Birds","W_MadBirds",1,"But where are the pigs?",20),
			new WeaponDef("Furious Birds","W_MadBirds",2,"But where are the pigs?",31),
			new WeaponDef("Livid Birds","W_MadBirds",3,"But where are the pigs?",50),
		}, true));
        // Salt and Pepper is at index 1, after Pepper at index 0.
        families.Add(new FamilyDef("salt", new Color(0.5f, 0.5f, 0.5f), new Criteria("challenge", "mis_win45"), new WeaponDef[]{
			new WeaponDef("Pepper","W_Pepper",1,"A small cluster of small shots",13),
			new WeaponDef("Salt and Pepper","W_Pepper",2,"Shoots two clusters of condiments",15),
		}, true));
        // Dual Needler is at index 1. This family is returned for ("challenge", "xp10000").
        families.Add(new FamilyDef("needle", new Color(0.8f, 0.3f, 0.8f), new Criteria("challenge", "xp10000"), new WeaponDef[]{
			new WeaponDef("Needler","W_Needler",1,"You're the master, chief",29),
			new WeaponDef("Dual Needler","W_Needler",2,"You're the master, chief",40),
		}, true));
        // Beaconator is at index 1. This family is found with ("challenge", "x3_hit_10").
        families.Add(new FamilyDef("beacon", new Color(0.5f, 2.0f, 0.8f), new Criteria("challenge", "x3_hit_10"), new WeaponDef[]{
			new WeaponDef("Beacon","W_Beacon",1,"Explodes sending bullets into the air",22),
			new WeaponDef("Beaconator","W_Beacon",2,"Explodes sending bullets into the air",30),
		}, true));
        // Burnt Popcorn is at index 2. The challenge string "xp100000" is compared as a whole
        // string, so it never matches "xp10000" or "xp1000000".
        families.Add(new FamilyDef("popcorn", new Color(1.0f, 0.9f, 0.8f), new Criteria("challenge", "xp100000"), new WeaponDef[]{
			new WeaponDef("Kernels","W_Popcorn",1,"Pop goes the popcorn",24),
			new WeaponDef("Popcorn","W_Popcorn",2,"Pop goes the popcorn",43),
			new WeaponDef("Burnt Popcorn","W_Popcorn",3,"Pop goes the popcorn",48),
		}, true));
        // Apache is at index 1. This family is returned for ("challenge", "xp1000000").
        families.Add(new FamilyDef("chopper", new Color(0.5f, 0.3f, 0.0f), new Criteria("challenge", "xp1000000"), new WeaponDef[]{
			new WeaponDef("Chopper","W_Chopper",1,"Launches a chopper that shoots at enemies",30),
			new WeaponDef("Apache","W_Chopper",2,"Launches a chopper that shoots at enemies",35),
		}, true));
        // This family passes false as the final argument. Blunderbuss is at index 1.
        families.Add(new FamilyDef("through", new Color(0.0f, 0.0f, 1.0f), new Criteria("challenge", "win5000"), new WeaponDef[]{
			new WeaponDef("Flintlock","W_Blunderbuss",1,"Blasts straight through air and land",30),
			new WeaponDef("Blunderbuss","W_Blunderbuss",2,"Blasts straight through air and land",36),
		}, false));
        // Skeleton is at index 1. This family is found with ("challenge", "kill_2500").
        families.Add(new FamilyDef("skel", new Color(0.5f, 0.5f, 0.5f), new Criteria("challenge", "kill_2500"), new WeaponDef[]{
			new WeaponDef("SkullShot","W_Skeleton",1,"",50),
			new WeaponDef("Skeleton","W_Skeleton",2,"",60),
		}, true));
        // Pins and Needles is at index 2, so a stored level of 3 owns all three.
        families.Add(new FamilyDef("pinpoint", new Color(1.0f, 0.5f, 0.5f), new Criteria("challenge", "dmg_1shot_200"), new WeaponDef[]{
			new WeaponDef("Pinpoint","W_Pinpoint",1,"",40),
			new WeaponDef("Needles","W_Pinpoint",2,"",50),
			new WeaponDef("Pins and Needles","W_Pinpoint",3,"",60),
		}, true));
        // The key "money" does not match the second string "W_RainMaker". Make-It-Rain is at index
        // 2.
        families.Add(new FamilyDef("money", new Color(0.0f, 1.0f, 0.2f), new Criteria("challenge", "savegear_1000"), new WeaponDef[]{
			new WeaponDef("Fat Stacks","W_RainMaker",1,"",45),
			new WeaponDef("Dolla Bills","W_RainMaker",2,"",55),
			new WeaponDef("Make-It-Rain","W_RainMaker",3,"",65),
		}, true));
        // Deity is at index 1. This family is returned for ("challenge", "beatkchamp").
        families.Add(new FamilyDef("godrays", new Color(1.0f, 0.9f, 0.0f), new Criteria("challenge", "beatkchamp"), new WeaponDef[]{
			new WeaponDef("God Rays","W_GodRays",1,"",80),
			new WeaponDef("Deity","W_GodRays",2,"",100),
		}, true));
        // Concealed Blade is at index 2, and getWeapon("hidblade", 3) returns null.
        families.Add(new FamilyDef("hidblade", new Color(0.6f, 0.6f, 0.6f), new Criteria("challenge", "as_250"), new WeaponDef[]{
			new WeaponDef("Hidden Blade","W_HiddenBlade",1,"",50),
			new WeaponDef("Secret Blade","W_HiddenBlade",2,"",60),
			new WeaponDef("Concealed Blade","W_HiddenBlade",3,"",70),
		}, true));
        // ASHPD is at index 1. This family is found with ("challenge", "ss_ptl_25").
        families.Add(new FamilyDef("portal", new Color(0.0f, 1.0f, 1.0f), new Criteria("challenge", "ss_ptl_25"), new WeaponDef[]{
			new WeaponDef("Portal Gun","W_Portal",1,"",60),
			new WeaponDef("ASHPD","W_Portal",2,"",80),
		}, true));
        // Purchase families use "payvault" criteria keyed by an item id. That id is what the
        // string lookup matches on.
        families.Add(new FamilyDef("volcano", new Color(1.0f, 0.25f, 0.0f), new Criteria("payvault", "weapon_volcano"), new WeaponDef[]{
			new WeaponDef("Volcano","W_Volcano",1,"Summons a spewing volcano",30),
			new WeaponDef("Eruption","W_Volcano",2,"Summons a spewing volcano",36),
		}, true));
        // Ninja is at index 2. This family is returned for ("payvault", "weapon_throwstar").
        families.Add(new FamilyDef("throwstar", new Color(0.5f, 0.5f, 0.75f), new Criteria("payvault", "weapon_throwstar"), new WeaponDef[]{
			new WeaponDef("Throwing Star","W_ThrowingStar",1,"Launches throwing stars both directions on impact",20),
			new WeaponDef("Multi-Star","W_ThrowingStar",2,"Launches throwing stars both directions on impact",30),
			new WeaponDef("Ninja","W_ThrowingStar",3,"Launches throwing stars both directions on impact",40),
		}, true));
        // Olympic Skeet is at index 1, after Skeet at index 0.
        families.Add(new FamilyDef("skeet", new Color(1.0f, 0.5f, 0.0f), new Criteria("payvault", "weapon_skeet"), new WeaponDef[]{
			new WeaponDef("Skeet","W_Skeet",1,"Shoot those clay pigeons!  Pull!",50),
			new WeaponDef("Olympic Skeet","W_Skeet",2,"Shoot those clay pigeons!  Pull!",60),
		}, true));
        // Tangent Assault is at index 2, so a stored level of 3 owns all three.
        families.Add(new FamilyDef("tangent", new Color(0.0f, 1.0f, 0.5f), new Criteria("payvault", "weapon_tangent"), new WeaponDef[]{
			new WeaponDef("Tangent Fire","W_TangentFire",1,"Time to get geometric!",35),
			new WeaponDef("Tangent Attack","W_TangentFire",2,"Time to get geometric!",40),
			new WeaponDef("Tangent Assault","W_TangentFire",3,"Time to get geometric!",45),
		}, true));
        // The family key "summon" differs from its item id "weapon_summoner". getFamily needs the
        // key, and the payvault string lookup needs the id.
        families.Add(new FamilyDef("summon", new Color(0.5f, 0.0f, 1.0f), new Criteria("payvault", "weapon_summoner"), new WeaponDef[]{
			new WeaponDef("Summoner","W_Summoner",1,"Cast dangerous spells",60),
			new WeaponDef("Mage","W_Summoner",2,"Cast dangerous spells",80),
		}, true));
        // The key "travel" differs from the item id "weapon_travelers". Scavengers is at index 1.
        families.Add(new FamilyDef("travel", new Color(1.0f, 1.0f, 0.0f), new Criteria("payvault", "weapon_travelers"), new WeaponDef[]{
			new WeaponDef("Travelers","W_Travelers",1,"Where they'll stop, nobody knows",50),
			new WeaponDef("Scavengers","W_Travelers",2,"Where they'll stop, nobody knows",60),
		}, true));
        // Jack-o-Vomit is at index 1. This family is returned for ("payvault", "weapon_jack").
        families.Add(new FamilyDef("jack", new Color(1.0f, 0.6f, 0.0f), new Criteria("payvault", "weapon_jack"), new WeaponDef[]{
			new WeaponDef("Jack-o-Lantern","W_JackOLantern",1,"Carve up your enemies",70),
			new WeaponDef("Jack-o-Vomit","W_JackOLantern",2,"",80),
		}, true));
        // This is the last family added, so it is last in every scan of families and its weapons
        // are the last icons loaded.
        families.Add(new FamilyDef("witch", new Color(0.0f, 0.25f, 0.0f), new Criteria("payvault", "weapon_witch"), new WeaponDef[]{
			new WeaponDef("Wicked Witch","W_Witch",1,"The spookiest of all weapons...  mind the warts!",50),
			new WeaponDef("Witches Broom","W_Witch",2,"",60),
			new WeaponDef("Ghouls","W_Witch",3,"",70)
		}, true));


        // The key map is built in its own pass before any weapon is touched, so a duplicate family
        // key stops construction before any icon is loaded.
        foreach (var fam in families) {
            // Dictionary.Add throws ArgumentException on a repeated key, so every family key must
            // be unique, and construction fails at the first duplicate. Keys are compared
            // case-sensitively, so "Sunflower" must be looked up with its capital S.
            familyDic.Add(fam.key, fam);
        }

        // This runs after familyDic is filled, but it depends only on the families list. The list
        // order sets the order in which icons are loaded, and the first duplicate name is where
        // construction stops.
        foreach (var fam in families) {
            // The counter restarts at zero for each family, so indices count positions within one
            // family, not across the whole catalogue.
            int index = 0;
            // fam.weps is walked in array order, and that order alone decides each weapon's index.
            foreach (var weapon in fam.weps) {
                // Dictionary.Add throws on a repeated name, so weapon names must be unique across
                // all families, not just within one. Resources.Load returns null when no sprite of
                // that name exists, and that null is stored, so a missing icon shows up later as a
                // null sprite rather than an error here.
                wepIcons.Add(weapon.name, Resources.Load<Sprite>(weapon.name));
                // This back-link is set only for weapons listed in families, so only those weapons
                // have a family and index.
                weapon.fam = fam;
                // The index is the position within the family's array, not the tier number given
                // to the WeaponDef constructor. For example, in "dig" Excavation is passed tier 1
                // but gets index 2. getWeapon and hasWeapon both work on this index, so reordering
                // a family's array changes which weapon each stored index and upgrade level refers
                // to.
                weapon.index = index++;
            }
        }

        // Each Resources folder is loaded whole into memory here, once, when the catalogue is
        // built. Later lookups only read the dictionaries.
        var ss = Resources.LoadAll<Sprite>("ProjSprites");
        // Each loaded sprite is stored under its asset name.
        foreach (var s in ss) {
            // The indexer overwrites rather than throws. If two assets share a name, the one
            // loaded last wins, and LoadAll does not promise any order.
            projSprites[s.name] = s;
        }
        // One call loads every GameObject under ProjPrefabs.
        var pp = Resources.LoadAll<GameObject>("ProjPrefabs");
        // The same overwrite-on-repeat rule as in the sprite loop applies to prefabs.
        foreach (var p in pp) {
            // Prefabs are keyed by asset name, which is the form the getters rebuild from a key
            // plus "ProjPrefab".
            projPrefabs[p.name] = p;
        }
        // One call loads every GameObject under Trails.
        var tt = Resources.LoadAll<GameObject>("Trails");
        // A repeated trail name keeps whichever asset came last.
        foreach (var t in tt) {
            // Keyed by asset name, which getTrail rebuilds from a key plus "Trail".
            trails[t.name] = t;
        }
        // One call loads every GameObject under Expls.
        var ee = Resources.LoadAll<GameObject>("Expls");
        // A repeated explosion name keeps whichever asset came last.
        foreach (var e in ee) {
            // Keyed by asset name, which getExpl rebuilds from a key plus "Expl".
            expls[e.name] = e;
        }

        // One call loads every GameObject under Effects, the last cache the constructor fills.
        var ff = Resources.LoadAll<GameObject>("Effects");
        // A repeated effect name keeps whichever asset came last.
        foreach (var f in ff) {
            // Keyed by asset name, which getEffect rebuilds from a key plus "Effect".
            effects[f.name] = f;
        }
    }

    /// <summary>
    /// This returns null for a key that is not present. The lookup is exact and case-sensitive.
    /// </summary>
    public FamilyDef getFamily(string key) {
        // ContainsKey followed by the indexer looks the key up twice. A null key makes
        // Dictionary.ContainsKey throw ArgumentNullException instead of returning null.
        if (familyDic.ContainsKey(key)) {
            return familyDic[key];
        }
        return null;
    }
    /// <summary>
    /// fam is checked for null before fam.weps.Length is read, so the length is never read through
    /// a null family. For "shot", index 3 returns Massive Shot and index 4 returns null.
    /// </summary>
    public WeaponDef getWeapon(FamilyDef fam, int index) {
        // Null is returned both for an unknown family and for an index outside 0 to Length-1, so
        // callers get one null case instead of an IndexOutOfRangeException.
        if (fam == null || index < 0 || index >= fam.weps.Length) {
            return null;
        }
        // This returns the WeaponDef object stored in the family, so a change made through it,
        // such as SetNEW, is seen by every later lookup.
        return fam.weps[index];
    }
    /// <summary>
    /// An unknown key gives a null family, which the overload above turns into a null result.
    /// </summary>
    public WeaponDef getWeapon(string key, int index) {
        // A null key reaches getFamily and throws there, not in the overload below.
        FamilyDef fam = getFamily(key);
        return getWeapon(fam,index);
    }

    /// <summary>
    /// Unlocked is called again on every call. This class caches nothing, so a change in what the
    /// criteria report shows up at the next call.
    /// </summary>
    public bool hasFamily(string key) {
        FamilyDef fam = getFamily(key);
        // A missing key and a locked family both return false, so callers cannot tell the two
        // apart.
        if (fam != null && fam.criteria.Unlocked()) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// With the "shot" family unlocked and a stored level of 2, index 1 is owned and index 2 is
    /// not. The level is read from the stored upgrades on each call.
    /// </summary>
    public bool hasWeapon(string key, int index) {
        // A weapon counts as owned only when its family's unlock criteria pass as well, whatever
        // upgrade level is stored.
        if (hasFamily(key)) {
            // Ownership is a prefix of the family. An upgrade level of n owns indices 0 to n-1, so
            // a level of 2 owns the first two weapons, and a level of 0 owns none even when the
            // family is unlocked.
            if (index < Me.weaponUpgrades.wepLvl(key)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// This stops at the first weapon flagged NEW. It returns false only when no weapon in any
    /// family carries the flag.
    /// </summary>
    public bool isNewWeapon() {
        // Families are scanned in list order and each family's weapons in array order. Only
        // weapons placed in families are checked.
        foreach (var fam in families) {
            foreach (var wep in fam.weps) {
                if (wep.NEW) {
                    return true;
                }
            }
        }
        // This is reached only after every weapon has been checked, so with no NEW flags set each
        // call scans the whole catalogue.
        return false;
    }

    /// <summary>
    /// This is meant for criteria built with a number, such as level families. For example, type
    /// "level" with 10 finds "dead".
    /// </summary>
    public FamilyDef getFamilyFromCriteria(string type, int modInt) {
        // This is a linear scan over the whole list, since no map by criteria exists, so each call
        // takes time in proportion to the number of families.
        foreach (var fam in families) {
            // This returns the first match in list order. If two families share a type and number,
            // the later one is never returned by this lookup.
            if (fam.criteria.type == type && fam.criteria.modInt == modInt) {
                return fam;
            }
        }
        // Null is returned when no family has this type and number. For example, ("level", 1)
        // finds nothing, because the level numbers in this list start at 2.
        return null;
    }

    /// <summary>
    /// This is meant for criteria built with a string, such as missions, challenges and payvault
    /// items. For example, "payvault" with "weapon_skeet" finds "skeet".
    /// </summary>
    public FamilyDef getFamilyFromCriteria(string type, string modString) {
        // String == compares contents ordinally, so "Weapon_skeet" would not match "weapon_skeet".
        foreach (var fam in families) {
            // Strings are compared by value, and the first family in list order wins. Mission
            // criteria are stored as strings such as "1", so missions must be looked up with this
            // overload, not the int one.
            if (fam.criteria.type == type && fam.criteria.modString == modString) {
                return fam;
            }
        }
        // For example, ("mission", "9") returns null, because the mission strings here stop at
        // "8".
        return null;
    }

    /// <summary>
    /// This counts only weapons placed in families. For example, the "shot" family adds 4 and "dig"
    /// adds 3.
    /// </summary>
    public int NumWeapons() {
        // This is the sum of weps.Length over all families. Each WeaponDef is created inline in
        // exactly one family's array, so no weapon is counted twice.
        int count = 0;
        foreach (var fam in families) {
            count += fam.weps.Length;
        }
        return count;
    }

    /// <summary>
    /// Adding the suffix changes only this method's copy of the parameter, so the caller's string
    /// is unchanged. A null key becomes "Proj" through string concatenation and then takes the
    /// fallback branch.
    /// </summary>
    public Sprite getProjSprite(string key) {
        // The lookup key is the caller's key plus a fixed suffix, so "shot" looks for the sprite
        // named "shotProj". Asset names must follow this pattern exactly, including case.
        key += "Proj";
        if (projSprites.ContainsKey(key)) {
            return projSprites[key];
        } else {
            // Every unmatched key falls back to "regProj". If that sprite is not under
            // ProjSprites, the indexer throws KeyNotFoundException instead of returning null.
            return projSprites["regProj"];
        }
    }
    /// <summary>
    /// A null key becomes "ProjPrefab" here, which is looked up like any other name.
    /// </summary>
    public GameObject getProjPrefab(string key) {
        // For example, "nuke" looks for a prefab named "nukeProjPrefab".
        key += "ProjPrefab";
        if (projPrefabs.ContainsKey(key)) {
            return projPrefabs[key];
        } else {
            // Unlike sprites, trails and explosions, a projectile prefab has no fallback, so
            // callers must handle null.
            return null;
        }
    }
    /// <summary>
    /// Adding "Trail" changes only the local parameter. The caller's string is left as it was.
    /// </summary>
    public GameObject getTrail(string key) {
        // For example, "laser" looks for a trail named "laserTrail".
        key += "Trail";
        if (trails.ContainsKey(key)) {
            return trails[key];
        } else {
            // Unmatched keys fall back to "regTrail". If that trail is missing from the Trails
            // folder, this throws KeyNotFoundException.
            return trails["regTrail"];
        }
    }
    /// <summary>
    /// The lookup is exact and case-sensitive, so "Nuke" would look for "NukeExpl" and fall back to
    /// "regExpl" when only "nukeExpl" exists.
    /// </summary>
    public GameObject getExpl(string key) {
        // For example, "nuke" looks for an explosion named "nukeExpl".
        key += "Expl";
        if (expls.ContainsKey(key)) {
            return expls[key];
        } else {
            // Unmatched keys fall back to "regExpl". If that explosion is missing from the Expls
            // folder, this throws KeyNotFoundException.
            return expls["regExpl"];
        }
    }
    /// <summary>
    /// The effect name is built the same way as the other asset names, by adding a fixed suffix to
    /// the caller's key.
    /// </summary>
    public GameObject getEffect(string key) {
        // For example, "storm" looks for an effect named "stormEffect".
        key += "Effect";
        if (effects.ContainsKey(key)) {
            return effects[key];
        } else {
            // Effects have no fallback either, so a key with no "<key>Effect" asset returns null.
            return null;
        }
    }

    /// <summary>
    /// This only sets the flag. Nothing in this class clears it, so isNewWeapon stays true until
    /// something else resets NEW.
    /// </summary>
    public void SetNEW(WeaponDef def) {
        // A null def throws NullReferenceException here, since the flag is set through the
        // reference.
        def.NEW = true;
    }


}
