/*
 * Builds the fixed catalogue of challenges and indexes it by key. The constructor appends each
 * ChallengeDef to the ordered list. In one pass it then loads a sprite named after each key from
 * Resources and files the definition under the same key. Challenges that share a stat form
 * ascending tiers, and each one counts as complete once that stat reaches its goal. getChallenge
 * looks a key up in the finished dictionary.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class C_Challenges {

	//contains every possiblle challenge
	public List<ChallengeDef> challenges = new List<ChallengeDef>();
	//hashmap that contains the key of every challenge and the definition of that challenge
	public Dictionary<string, ChallengeDef> challengeDic = new Dictionary<string, ChallengeDef>();
	//hashmap that contains the key of every challenge and the icon sprite for that challenge
	public Dictionary<string, Sprite> challengeIcons = new Dictionary<string, Sprite>();
	
	/// <summary>
	/// Arguments run key, stat counted, goal, title, description and XP reward. The key must be
	/// unique and must match a sprite name under Resources, because the loop below uses it for
	/// both.
	/// </summary>
	public C_Challenges() {
		// Five tiers read the same mp_play stat, so 500 rounds played completes the first three at
		// once, whose rewards total 50 + 100 + 500 = 650 XP.
		challenges.Add(new ChallengeDef("play5","mp_play",5,"Player","Play 5 rounds",50));
		challenges.Add(new ChallengeDef("play50","mp_play",50,"Committed","Play 50 rounds",100));
		challenges.Add(new ChallengeDef("play500","mp_play",500,"Dedicated","Play 500 rounds",500));
		challenges.Add(new ChallengeDef("play5000","mp_play",5000,"Devoted","Play 5,000 rounds",1000));
		challenges.Add(new ChallengeDef("play10000","mp_play",10000,"Ultimate Player","Play 10,000 rounds",2000));

		challenges.Add(new ChallengeDef("win5","mp_win",5,"Big Winner","Win 5 rounds",50));
		challenges.Add(new ChallengeDef("win50","mp_win",50,"Great Success","Win 50 rounds",100));
		challenges.Add(new ChallengeDef("win500","mp_win",500,"Victor","Win 500 rounds",500));
		challenges.Add(new ChallengeDef("win5000","mp_win",5000,"Triumph","Win 5,000 rounds",1000));
		challenges.Add(new ChallengeDef("win10000","mp_win",10000,"Ultimate Champion","Win 10,000 rounds",2000));

		// Mission attempts and mission completions are tracked by separate stats, mis_play and
		// mis_win.
		challenges.Add(new ChallengeDef("mis_play100","mis_play",100,"Perseverance","Attempt missions 100 times",100));
		challenges.Add(new ChallengeDef("mis_play1000","mis_play",1000,"Persistant","Attempt missions 1,000 times",200));

		challenges.Add(new ChallengeDef("mis_win15","mis_win",15,"Following Orders","Complete 15 missions",50));
		challenges.Add(new ChallengeDef("mis_win45","mis_win",45,"Call the Shots","Complete 45 missions",100));
		challenges.Add(new ChallengeDef("mis_win75","mis_win",75,"Duty Calls","Complete 75 missions",250));

		// The XP tiers grow tenfold, from 1,000 to 1,000,000.
		challenges.Add(new ChallengeDef("xp1000","xp",1000,"XP Grabber","Earn 1,000 XP",50));
		challenges.Add(new ChallengeDef("xp10000","xp",10000,"XP Accumulator","Earn 10,000 XP",100));
		challenges.Add(new ChallengeDef("xp100000","xp",100000,"XP Collector","Earn 100,000 XP",250));
		challenges.Add(new ChallengeDef("xp1000000","xp",1000000,"XP Hoarder","Earn 1,000,000 XP",1000));

		// The goal is the number of occurrences, not the multiplier: x2_hit_10 needs the x2_hit
		// stat at 10.
		challenges.Add(new ChallengeDef("x2_hit_1","x2_hit",1,"Two Birds","Hit two enemies in one shot",20));
		challenges.Add(new ChallengeDef("x2_hit_10","x2_hit",10,"Twenty Birds","Hit two enemies in one shot 10 times",100));
		challenges.Add(new ChallengeDef("x2_hit_100","x2_hit",100,"Two Hundred Birds","Hit two enemies in one shot 100 times",200));

		challenges.Add(new ChallengeDef("x3_hit_1","x3_hit",1,"Triple Threat","Hit three enemies in one shot",50));
		challenges.Add(new ChallengeDef("x3_hit_10","x3_hit",10,"Max Efficiency","Hit three enemies in one shot 10 times",200));

		challenges.Add(new ChallengeDef("kill_100","kill",100,"Serial Killer","Destroy 100 enemy tanks",100));
		challenges.Add(new ChallengeDef("kill_500","kill",500,"Mass Murderer","Destroy 500 enemy tanks",500));
		challenges.Add(new ChallengeDef("kill_2500","kill",2500,"Tank Genocide","Destroy 2,500 enemy tanks",1000));

		// Here the goal is a damage figure rather than a count, and completion is still stat >=
		// goal; a stat of 250 completes the 200 tier but not the 300 tier.
		challenges.Add(new ChallengeDef("dmg_1shot_200","dmg_1shot",200,"Ouch!","Deal 200+ damage in one shot",100));
		challenges.Add(new ChallengeDef("dmg_1shot_300","dmg_1shot",300,"Yowzers!","Deal 300+ damage in one shot",200));

		challenges.Add(new ChallengeDef("crate50","crate",50,"Scavenger","Pick up 50 crates",100));
		challenges.Add(new ChallengeDef("crate250","crate",250,"King of the Loot","Pick up 250 crates",250));

		challenges.Add(new ChallengeDef("savegear_250","gears",250,"Filthy Rich","Save up 250 Gears",100));
		challenges.Add(new ChallengeDef("savegear_1000","gears",1000,"Rolling In It","Save up 1,000 Gears",250));
		challenges.Add(new ChallengeDef("savegear_2500","gears",2500,"Scrooge McTank","Save up 2,500 Gears",500));

		// One-off challenges use their own _times stat with a goal of 1, so they complete at the
		// first recorded occurrence.
		challenges.Add(new ChallengeDef("beatkchamp","beatkchamp_times",1,"Dev Destroyer","Beat the developer (zennoTo) in a round",1000));

		// Wins in each mode use their own stat, separate from the overall mp_win count.
		challenges.Add(new ChallengeDef("win_dm_100","mp_win_dm",100,"Deathmatch Veteran","Win 100 Deathmatch rounds",150));
		challenges.Add(new ChallengeDef("win_pt_100","mp_win_pt",100,"Points Veteran","Win 100 Points rounds",150));
		challenges.Add(new ChallengeDef("win_as_100","mp_win_as",100,"Assassin Veteran","Win 100 Assassin rounds",150));
		challenges.Add(new ChallengeDef("win_jg_100","mp_win_jg",100,"Juggernaut Veteran","Win 100 Juggernaut rounds",150));

		challenges.Add(new ChallengeDef("as_50","assassination",50, "Hit Man", "Assassinate 50 enemy tanks", 100));
		challenges.Add(new ChallengeDef("as_250","assassination",250, "Follow the Creed", "Assassinate 250 enemy tanks", 500));

		challenges.Add(new ChallengeDef("winas8pjg","winas8pjg_times",1, "Beast", "Win an 8 player round as the Juggernaut", 100));

		// Each kind of skill shot shares the goals 5, 25 and 100 and the rewards 100, 250 and 500.
		challenges.Add(new ChallengeDef("ss_ptl_5","ss_ptl",5, "Dimensional", "Land 5 Portal Skill Shots", 100));
		challenges.Add(new ChallengeDef("ss_ptl_25","ss_ptl",25, "The Cake is a Lie", "Land 25 Portal Skill Shots", 250));
		challenges.Add(new ChallengeDef("ss_ptl_100","ss_ptl",100, "Space-Time God", "Land 100 Portal Skill Shots", 500));

		challenges.Add(new ChallengeDef("ss_buf_5","ss_buf",5, "Double Damage", "Land 5 Buff Skill Shots", 100));
		challenges.Add(new ChallengeDef("ss_buf_25","ss_buf",25, "Opportunist", "Land 25 Buff Skill Shots", 250));
		challenges.Add(new ChallengeDef("ss_buf_100","ss_buf",100, "Mr. X2", "Land 100 Buff Skill Shots", 500));

		challenges.Add(new ChallengeDef("ss_bmp_5","ss_bmp",5, "Bouncy", "Land 5 Bumper Skill Shots", 100));
		challenges.Add(new ChallengeDef("ss_bmp_25","ss_bmp",25, "Ricochet", "Land 25 Bumper Skill Shots", 250));
		challenges.Add(new ChallengeDef("ss_bmp_100","ss_bmp",100, "Master of Geometry", "Land 100 Bumper Skill Shots", 500));
		
		// Dictionary.Add throws on a repeated key, so a duplicate key stops construction here,
		// before the indexer below could overwrite it. Resources.Load yields null for a missing
		// sprite, and that null is stored as it is.
		foreach (ChallengeDef chal in challenges) {
			challengeIcons.Add(
				chal.key,
				Resources.Load<Sprite>(chal.key)
			);
			challengeDic[chal.key] = chal;
		}
	}

	//returns the specified challenge based on the key
	public ChallengeDef getChallenge(string key) {
		// A key that is not in the catalogue returns null instead of throwing; a null key would
		// throw from ContainsKey.
		if (challengeDic.ContainsKey (key)) {
			return challengeDic[key];
		}
		return null;
	}
}
