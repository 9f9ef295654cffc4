/*
 * Holds the fixed catalogue of tank parts in three families and the part code built from it: a
 * string of two-character part keys, one per family in array order. The constructor numbers each
 * family, links each part back to its family, builds defaultCode from every family's first part
 * and fills each family's sprite table from Resources. Validify, getCurrentIndex and the criteria
 * lookups all rely on that family order and on every key being two characters.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public  class C_Parts
{
	public string defaultCode;
	public Sprite partUnlockSprite;
	public Sprite shadowSprite;
	//Use this to change the overall selection craator ordering of the parts
	public PartFamDef[] partFams = new PartFamDef[]{new PartFamDef("Chassis", new PartDef[]{
		new PartDef("cl","Classic",new Criteria("default")),
		new PartDef("rd","Round",new Criteria("level", 10)),
		new PartDef("ag","Angled",new Criteria("level",50)),
		new PartDef("ab","Abrams",new Criteria("level", 65)),
		new PartDef("sk","Sleek",new Criteria("payvault", "part_chassis_sk")),
		new PartDef("rg","Regal",new Criteria("payvault", "part_chassis_rg"))}),
		new PartFamDef("Gun",new PartDef[]{
		new PartDef("cl","Classic",new Criteria("default")),
		new PartDef("dt","Dainty",new Criteria("level",20)),
		new PartDef("tr","Tiered",new Criteria("level",25)),
		new PartDef("rf","Reinforced",new Criteria("level", 40)),
		new PartDef("sp","Spiral",new Criteria("level",60)),
		new PartDef("so","Sawed-Off",new Criteria("payvault", "part_gun_so"))}),
		new PartFamDef("Track",new PartDef[]{
		new PartDef("cl","Classic",new Criteria("default")),
		new PartDef("tr","Tires",new Criteria("level",30)),
		new PartDef("hw","Hollow",new Criteria("level",70)),
		new PartDef("ch","Chrome",new Criteria("level",80))
		})
	};
	public C_Parts(){
		//Setup default code and group
		defaultCode = "";
		for(int i = 0; i < partFams.Length; i ++){
			partFams[i].index = i;
			// With the shown families this yields "clclcl".
			defaultCode += partFams[i].parts[0].key;
			foreach(PartDef d in partFams[i].parts){ 
				d.fam = partFams[i];				
				// Any part whose criteria type is "mission" aborts construction with an exception.
				if(d.criteria.type == "mission"){
					throw new Exception("Cannot unlock part via mission");
				}
			}
		}
		
		//Setup sprite lookups
		foreach(PartFamDef f in partFams){
			Sprite[] sprites = Resources.LoadAll<Sprite>("Part"+f.title+"Sprites");
			// Loads, for example, "PartChassisSprites"; each sprite is filed under the first two
			// letters of its name, so names shorter than two characters throw, and a later sprite
			// with the same prefix replaces an earlier one.
			foreach(Sprite s in sprites){
				//Just take the first two characters
				f.sprites[s.name.Substring(0,2)] = s;
			}
		}
	}
	
	/// <summary>
	/// Returns the first part, scanning families and then parts in array order, whose criteria type
	/// and modInt both match, or null when none does.
	/// </summary>
	public PartDef getPartFromCriteria(string type, int modInt){
		foreach(PartFamDef pf in partFams){
			foreach(PartDef p in pf.parts){
				if(p.criteria.type == type && p.criteria.modInt == modInt){
					return p;
				}
			}
		}
		return null;
	}

	
	public PartDef getPartFromCriteria(string type, string modString){
		foreach(PartFamDef pf in partFams){
			foreach(PartDef p in pf.parts){
				if(p.criteria.type == type && p.criteria.modString == modString){
					return p;
				}
			}
		}
		return null;
	}
	
	//A way to validate and replace parts if they have been unlocked
	//Only should be used with a stored code that is not yet used
	
	public string Validify(string IN){
		if(IN == null){ IN = ""; }
		string OUT = "";
		for(int i = 0; i < partFams.Length; i ++){ 
			// Clamping start keeps Substring in range for short input: with three families, "rdzz"
			// reads "rd" (kept), "zz" (unknown, replaced by "cl") and "" (replaced by "cl"),
			// giving "rdclcl"; a null input yields defaultCode.
			int start = Mathf.Min(i*2,IN.Length);
			string key = IN.Substring(start,Math.Min(2,IN.Length - start));
			// Only checks that the key names a part in this family; unlock state is not consulted
			// here.
			if(partFams[i].GetPartDef(key) != null){
				OUT += key;
			}
			else{
				OUT += partFams[i].parts[0].key;
			}
		}
		return OUT;
	}
}
//This class contains part data

public class PartFamDef{
	public int index;
	public string title;
	public PartDef[] parts;
	public Dictionary<string,Sprite> sprites;
	public PartFamDef(string t, PartDef[] p){
		title = t;
		parts = p;
		sprites = new Dictionary<string, Sprite>();
	}
	public Sprite GetSprite(string key){
		if(sprites.ContainsKey(key)){
			return sprites[key];
		}
		return null;
	}
	public PartDef GetPartDef(string key){
		foreach(PartDef p in parts){
			if(p.key == key){
				return p;
			}
		}
		return null;
	}
	public int getCurrentIndex(){
		// Reads this family's two characters of the current part code, which throws if the code is
		// shorter than index*2+2; a key not in parts falls back to position 0.
		string k = Me.partGarage.partCode.Substring(index*2,2);
		for(int i = 0 ; i < parts.Length; i ++){
			if(parts[i].key == k){
				return i;
			}
		}
		return 0;
	}
	
}
public class PartDef{
	public string key;
	public string name;
	public Criteria criteria;
	public PartFamDef fam;
	public PartDef(string k, string n, Criteria c){
		key = k;
		name = n;
		criteria = c;
	}
}
