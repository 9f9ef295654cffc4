/*
 * Builds the tank upgrade trees: four root nodes, for chassis, track, luck and gun, each with
 * nested children that are either attribute steps adding levels or named skills. The constructor
 * flattens every tree into tankUpgradeList with a depth-first walk and then loads an icon for each
 * skill node into skillIcons, keyed by node key. TankUpgradeDef holds one node, reads skillIcons
 * back through Content.C_TANKUP for its icon, and builds its title and description from either its
 * attribute key or its skill text. Node keys act as identifiers, so each must be unique across all
 * trees.
 */
using UnityEngine;

using System.Collections.Generic;

public class C_TankUpgrades{
	public TankUpgradeDef[] tankUpgrades;

	/// <summary>
	/// Flat copy of every node in all trees, filled by GenerateTankUpgradeList during construction.
	/// </summary>
	public List<TankUpgradeDef> tankUpgradeList = new List<TankUpgradeDef>();

	/// <summary>
	/// Maps a skill node key to its icon sprite; only skill nodes get entries.
	/// </summary>
	public Dictionary<string,Sprite> skillIcons = new Dictionary<string,Sprite>();

	public C_TankUpgrades(){
		//The lvl 500 not just upgraded items colors have been picked for balance
		Color lvl500Chassis = new Color(0f,1f,0f,1f);
		Color lvl500Track = new Color(0f,.8f,1f,1f);
		Color lvl500Gun = new Color(1f,0f,0f,1f);
		Color lvl500Luck = new Color(1f,1f,0f,1f);
		//Do NOT ever allow duplicates in Folders
		tankUpgrades = new TankUpgradeDef[]{
			new TankUpgradeDef("c1","chassis",1,lvl500Chassis, new TankUpgradeDef[]{
				new TankUpgradeDef("c2","chassis",1,lvl500Chassis, new TankUpgradeDef[]{
					new TankUpgradeDef("c22","chassis",2,lvl500Chassis, null),
					new TankUpgradeDef("c3","chassis",1,lvl500Chassis, new TankUpgradeDef[]{
						new TankUpgradeDef("c4","chassis",2,lvl500Chassis, new TankUpgradeDef[]{
							new TankUpgradeDef("c12","chassis",3,lvl500Chassis, null)
						}),
						new TankUpgradeDef("c5","chassis",1,lvl500Chassis, new TankUpgradeDef[]{
							new TankUpgradeDef("c6","chassis",1,lvl500Chassis, new TankUpgradeDef[]{
								new TankUpgradeDef("c7","chassis",1,lvl500Chassis, new TankUpgradeDef[]{
									new TankUpgradeDef("skill_chassis2","Advanced Internals","Upgraded internal parts add a 5% chance of regenerating 5 hp at the beginning of your turn.",lvl500Chassis,null)
								})
							}),
							new TankUpgradeDef("c14","chassis",1,lvl500Chassis, new TankUpgradeDef[]{
								new TankUpgradeDef("c15","chassis",1,lvl500Chassis, new TankUpgradeDef[]{
									new TankUpgradeDef("c16","chassis",1,lvl500Chassis, new TankUpgradeDef[]{
										new TankUpgradeDef("c17","chassis",4,lvl500Chassis, new TankUpgradeDef[]{
											new TankUpgradeDef("c18","chassis",5,lvl500Chassis, null)
										})
									})
								}),
								new TankUpgradeDef("c19","chassis",1,lvl500Chassis, new TankUpgradeDef[]{
									new TankUpgradeDef("c20","chassis",1,lvl500Chassis, new TankUpgradeDef[]{
										new TankUpgradeDef("c21","chassis",1,lvl500Chassis, new TankUpgradeDef[]{
											new TankUpgradeDef("skill_chassis3","Adaptive Electronics","An upgraded computer system adds an additional 5% chance of regenerating 5 hp and an additional 5% chance of regenerating 5 armor at the beginning of your turn.",lvl500Chassis,null)
										})
									})
								})
							}),
							new TankUpgradeDef("c8","chassis",2,lvl500Chassis, new TankUpgradeDef[]{
								new TankUpgradeDef("c9","chassis",3,lvl500Chassis, new TankUpgradeDef[]{
									new TankUpgradeDef("c13","chassis",4,lvl500Chassis, null)
								})
							}),
						}),
						new TankUpgradeDef("c10","chassis",1,lvl500Chassis, new TankUpgradeDef[]{
							new TankUpgradeDef("skill_chassis1","Heavy Plating","Heavy duty plating adds a 5% chance of regenerating 5 armor at the beginning of your turn.",lvl500Chassis,null)
						}),
					}),
					new TankUpgradeDef("c11","chassis",2,lvl500Chassis, null),
				}),
			}),

			new TankUpgradeDef("t1","track",1,lvl500Track, new TankUpgradeDef[]{
				new TankUpgradeDef("t2","track",1,lvl500Track, new TankUpgradeDef[]{
					new TankUpgradeDef("t22","track",2,lvl500Track, null),
					new TankUpgradeDef("t3","track",1,lvl500Track, new TankUpgradeDef[]{
						new TankUpgradeDef("t4","track",2,lvl500Track, new TankUpgradeDef[]{
							new TankUpgradeDef("t12","track",3,lvl500Track, null)
						}),
						new TankUpgradeDef("t5","track",1,lvl500Track, new TankUpgradeDef[]{
							new TankUpgradeDef("t6","track",1,lvl500Track, new TankUpgradeDef[]{
								new TankUpgradeDef("t7","track",1,lvl500Track, new TankUpgradeDef[]{
									new TankUpgradeDef("skill_track2","Fuel Efficient Engine","An efficient engine increases MPG from .5 to .6, adding 20 fuel each turn.\n\nAdds to other upgrades.",lvl500Track,null)
								})
							}),
							new TankUpgradeDef("t14","track",1,lvl500Track, new TankUpgradeDef[]{
								new TankUpgradeDef("t15","track",1,lvl500Track, new TankUpgradeDef[]{
									new TankUpgradeDef("t16","track",1,lvl500Track, new TankUpgradeDef[]{
										new TankUpgradeDef("t17","track",4,lvl500Track, new TankUpgradeDef[]{
											new TankUpgradeDef("t18","track",5,lvl500Track, null)
										})
									})
								}),
								new TankUpgradeDef("t19","track",1,lvl500Track, new TankUpgradeDef[]{
									new TankUpgradeDef("t20","track",1,lvl500Track, new TankUpgradeDef[]{
										new TankUpgradeDef("t21","track",1,lvl500Track, new TankUpgradeDef[]{
											new TankUpgradeDef("skill_track3","Pressurised Diesel","Pressurised diesel packs in an additional 30 fuel each turn.\n\nAdds to other upgrades.",lvl500Track,null)
										})
									})
								})
							}),
							new TankUpgradeDef("t8","track",2,lvl500Track, new TankUpgradeDef[]{
								new TankUpgradeDef("t9","track",3,lvl500Track, new TankUpgradeDef[]{
									new TankUpgradeDef("t13","track",4,lvl500Track, null)
								})
							}),
						}),
						new TankUpgradeDef("t10","track",1,lvl500Track, new TankUpgradeDef[]{
							new TankUpgradeDef("skill_track1","Expanded Fuel Tank","A larger fuel tank adds 10 fuel each turn.\n\nAdds to other upgrades.",lvl500Track,null)
						}),
					}),
					new TankUpgradeDef("t11","track",2,lvl500Track, null),
				}),
			}),
			
			
			new TankUpgradeDef("l1","luck",1,lvl500Luck, new TankUpgradeDef[]{
				new TankUpgradeDef("l2","luck",1,lvl500Luck, new TankUpgradeDef[]{
					new TankUpgradeDef("l22","luck",2,lvl500Luck, null),
					new TankUpgradeDef("l3","luck",1,lvl500Luck, new TankUpgradeDef[]{
						new TankUpgradeDef("l4","luck",2,lvl500Luck, new TankUpgradeDef[]{
							new TankUpgradeDef("l12","luck",3,lvl500Luck, null)
						}),
						new TankUpgradeDef("l5","luck",1,lvl500Luck, new TankUpgradeDef[]{
							new TankUpgradeDef("l6","luck",1,lvl500Luck, new TankUpgradeDef[]{
								new TankUpgradeDef("l7","luck",1,lvl500Luck, new TankUpgradeDef[]{
									new TankUpgradeDef("skill_luck2","Extra Items","Increases the chance of receiving items in crates.",lvl500Luck,null)
								})
							}),
							new TankUpgradeDef("l14","luck",1,lvl500Luck, new TankUpgradeDef[]{
								new TankUpgradeDef("l15","luck",1,lvl500Luck, new TankUpgradeDef[]{
									new TankUpgradeDef("l16","luck",1,lvl500Luck, new TankUpgradeDef[]{
										new TankUpgradeDef("l17","luck",4,lvl500Luck, new TankUpgradeDef[]{
											new TankUpgradeDef("l18","luck",5,lvl500Luck, null)
										})
									})
								}),	
								new TankUpgradeDef("l19","luck",1,lvl500Luck, new TankUpgradeDef[]{
									new TankUpgradeDef("l20","luck",1,lvl500Luck, new TankUpgradeDef[]{	
										new TankUpgradeDef("l21","luck",1,lvl500Luck, new TankUpgradeDef[]{
											new TankUpgradeDef("skill_luck3","Grappling Hook","The addition of a grappling hook gives your tank a chance of grabbing close-by crates at the beginning of your turn.",lvl500Luck,null)
										})
									})
								})
							}),
							new TankUpgradeDef("l8","luck",2,lvl500Luck, new TankUpgradeDef[]{
								new TankUpgradeDef("l9","luck",3,lvl500Luck, new TankUpgradeDef[]{
									new TankUpgradeDef("l13","luck",4,lvl500Luck, null)
								})
							})
						}),
						new TankUpgradeDef("l10","luck",1,lvl500Luck, new TankUpgradeDef[]{
							new TankUpgradeDef("skill_luck1","Hefty Haul","Increases the value of armor on each armor loot item found in crates.",lvl500Luck,null)
						}),
					}),
					new TankUpgradeDef("l11","luck",2,lvl500Luck, null),
				}),
			}),
			
			
			new TankUpgradeDef("g1","gun",1,lvl500Gun, new TankUpgradeDef[]{
				new TankUpgradeDef("g2","gun",1,lvl500Gun, new TankUpgradeDef[]{
					new TankUpgradeDef("g22","gun",2,lvl500Gun, null),
					new TankUpgradeDef("g3","gun",1,lvl500Gun, new TankUpgradeDef[]{
						new TankUpgradeDef("g4","gun",2,lvl500Gun, new TankUpgradeDef[]{
							new TankUpgradeDef("g12","gun",3,lvl500Gun, null)
						}),
						new TankUpgradeDef("g5","gun",1,lvl500Gun, new TankUpgradeDef[]{
							new TankUpgradeDef("g6","gun",1,lvl500Gun, new TankUpgradeDef[]{
								new TankUpgradeDef("g7","gun",1,lvl500Gun, new TankUpgradeDef[]{
									new TankUpgradeDef("skill_gun2","Anti-Tank Missiles","Anti-Tank missiles are used, increasing Crit damage by 0.15x.  Adds to other upgrades.\n\nExample: 1.5x dmg to 1.65x dmg.",lvl500Gun,null)
								})
							}),
							new TankUpgradeDef("g14","gun",1,lvl500Gun, new TankUpgradeDef[]{
								new TankUpgradeDef("g15","gun",1,lvl500Gun, new TankUpgradeDef[]{
									new TankUpgradeDef("g16","gun",1,lvl500Gun, new TankUpgradeDef[]{
										new TankUpgradeDef("g17","gun",4,lvl500Gun, new TankUpgradeDef[]{
											new TankUpgradeDef("g18","gun",5,lvl500Gun, null)
										})
									})
								}),	
								new TankUpgradeDef("g19","gun",1,lvl500Gun, new TankUpgradeDef[]{
									new TankUpgradeDef("cg0","gun",1,lvl500Gun, new TankUpgradeDef[]{	
										new TankUpgradeDef("g21","gun",1,lvl500Gun, new TankUpgradeDef[]{
											new TankUpgradeDef("skill_gun3","Helical Grooves","The addition of threading on the tank's barrel increases Crit damage by 0.25x.  Adds to other upgrades.\n\nExample: 1.5x dmg to 1.75x dmg.",lvl500Gun,null)
										})
									})
								})
							}),
							new TankUpgradeDef("g8","gun",2,lvl500Gun, new TankUpgradeDef[]{
								new TankUpgradeDef("g9","gun",3,lvl500Gun, new TankUpgradeDef[]{
									new TankUpgradeDef("g13","gun",4,lvl500Gun, null)
								})
							})
						}),
						new TankUpgradeDef("g10","gun",1,lvl500Gun, new TankUpgradeDef[]{
							new TankUpgradeDef("skill_gun1","Reinforced Barrel","A reinforced steel barrel increases Crit damage by 0.1x.  Adds to other upgrades.\n\nExample: 1.5x dmg to 1.6x dmg.",lvl500Gun,null)
						}),
					}),
					new TankUpgradeDef("g11","gun",2,lvl500Gun, null),
				}),
			}),
		};
	
		// Must run before the icon loop below, which reads tankUpgradeList; the flattened order
		// begins c1, c2, c22, c3, c4, c12, c5 and covers each tree in turn.
		GenerateTankUpgradeList(tankUpgrades);

		foreach(TankUpgradeDef t in tankUpgradeList){
			if(t.skill){
				// Resources.Load looks for a sprite whose path equals the node key, such as
				// "skill_chassis2"; when none is found the entry still exists and holds null, and
				// a repeated key would overwrite the earlier icon.
				skillIcons[t.nodeKey] = Resources.Load<Sprite>(t.nodeKey);
			}
		}

		
	}
	/// <summary>
	/// Pre-order walk: each node is appended before its children, and siblings keep their array
	/// order. It only appends, so a second call adds every node again; a null children array ends
	/// the descent.
	/// </summary>
	public void GenerateTankUpgradeList(TankUpgradeDef[] defs){
		foreach(TankUpgradeDef t in defs){
			tankUpgradeList.Add(t);
			if(t.children != null){
				GenerateTankUpgradeList(t.children);
			}
		}
	}
}

public class TankUpgradeDef{
	/// <summary>
	/// Selects which fields apply: skills use skillName and skillDesc, attribute steps use
	/// attributeKey and num, and the unused pair keeps its default value.
	/// </summary>
	public bool skill;
	//For skills
	public string skillName;
	public string skillDesc;
	//For temp attributes
	public string nodeKey;
	/// <summary>
	/// getTitle and getDesc match exactly "chassis", "track", "gun" and "luck".
	/// </summary>
	public string attributeKey;
	/// <summary>
	/// Levels this step adds, from 1 to 5 in the shown trees.
	/// </summary>
	public int num; 
	
	//Shared Parameters
	public UnityEngine.Color accent;
	
	public TankUpgradeDef[] children;
	/// <summary>
	/// Skill constructor, chosen when the third argument is a string; attributeKey stays null and
	/// num stays 0.
	/// </summary>
	public TankUpgradeDef(string nodeKey, string skillName, string skillDesc, UnityEngine.Color color, TankUpgradeDef[] children){
		skill = true;
		this.nodeKey = nodeKey;
		this.skillName = skillName;
		this.skillDesc = skillDesc;
		this.accent = color;
		this.children = children;		
	}
	
	/// <summary>
	/// Attribute constructor, chosen when the third argument is an int; skillName and skillDesc
	/// stay null.
	/// </summary>
	public TankUpgradeDef(string nodeKey, string attributeKey, int num, Color color, TankUpgradeDef[] children){
		skill = false;
		this.nodeKey = nodeKey;
		this.attributeKey = attributeKey;
		this.num = num;
		this.accent = color;
		this.children = children;
	}
	
	//Accessors
	
	public Sprite getIcon(){
		// Only skill nodes were loaded into the table, so attribute nodes get null, as does a
		// skill whose sprite was not found.
		return Content.C_TANKUP.skillIcons.ContainsKey(nodeKey) ? Content.C_TANKUP.skillIcons[nodeKey] : null;
	}
	
	public string getTitle(){
		// An attribute step with key "chassis" and num 4 gives "+4 Chassis Level"; an attribute
		// key outside the four matched falls through to skillName, which is null for attribute
		// steps.
		if(skill == false){
			if(attributeKey == "chassis"){
				return "+"+num+" Chassis Level";
			}
			if(attributeKey == "track"){
				return "+"+num+" Track Level";
			}
			if(attributeKey == "gun"){
				return "+"+num+" Gun Level";
			}
			if(attributeKey == "luck"){
				return "+"+num+" Luck Level";
			}
		}
		return skillName;
	}
	
	public string getDesc(){
		// Attribute steps get one fixed text per attribute key whatever their num; skills return
		// their own description, and an unmatched attribute key returns null as in getTitle.
		if(skill == false){
			if(attributeKey == "chassis"){
				return "Chassis upgrades increase your tank's armor at the start of each round.";
			}
			if(attributeKey == "track"){
				return "Track upgrades increase your tank's traction and speed.  This allows you to climb steeper hills and move faster.";
			}
			if(attributeKey == "gun"){
				return "Gun upgrades increase your tank's chance of a critical hit, (dealing originally 1.5x damage, but possibly more with skills.)";
			}
			if(attributeKey == "luck"){
				return "Luck upgrades increase the chance of receiving upgraded weapons.  They also increase the amount of loot found in each crate.";
			}
			
		}
		return skillDesc;
		
	}
}
