/*
 * A map editing tool. Mode 1 paints terrain heights with the mouse, mode 2 places up to eight
 * tanks that snap to the ground, and mode 3 places targets. Keys 1 to 3 switch modes, M mirrors
 * the terrain, Space smooths it, C clears tanks or targets, and E logs the heights or tank
 * positions. All terrain edits write straight into the shared Map.hpa array.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class MapCreator : kMonoBehaviour
{
	public string mapStr;
	
	public int mode = 1;
	
	public GameObject tankPrefab;
	public GameObject targetPrefab;
	List<GameObject> tanks = new List<GameObject>();
	List<GameObject> targets = new List<GameObject>();
	
	void Start()
	{
		// Every column starts at a height of 150 before any painting or loading.
		Map.hpa = new short[Map.LEN];
		for(int i=0; i < Map.LEN; i++)
		{
			Map.hpa[i] = 150;
		}
	}
	
	void Update()
	{
		// mode must stay between 1 and 3, because it picks the label by mode-1.
		GameObject.Find("Mode").TM().text = "Build,Tanks,Targets".Split(',')[mode-1];
		
		// Runs every frame while mapStr is not empty. Each map whose name contains mapStr, and
		// then each mission whose title contains it, copies its heights over the last one, so the
		// last match wins and it overwrites brush edits each frame.
		if(mapStr.Length > 0)
		{
			foreach(MapDef mp in Content.C_MAP.maps)
			{
				if(mp.name.Contains(mapStr))
				{
					for(int i=0; i < Map.LEN; i++)
					{
						Map.hpa[i] = mp.hpa[i];
					}
				}
			}
			
			foreach(MissionSetDef smd in Content.C_MIS.missionSetList)
			{
				foreach(MissionDef mi in smd.missions)
				{
					if(mi.title.Contains(mapStr))
					{
						for(int i=0; i < Map.LEN; i++)
						{
							Map.hpa[i] = mi.map[i];
						}
					}
				}
			}
		}
		
		if(Input.GetMouseButton(0))
		{
			if(mode == 1)
			{
				Vector2 mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				float mouseX = Map.worldToMapX(mouse.x);
				// Painted heights are clamped to at least 20 map units.
				float mouseY = Mathf.Max(20, Map.worldToMapY(mouse.y));
				
				// Each height entry spans 5 map units in x. For example, mouseX 103 gives 20.6,
				// which rounds to index 21. The result is clamped to 0 through LEN-1.
				int xIndex = Mathf.Max(0, Mathf.Min(Map.LEN-1, Mathf.RoundToInt(mouseX/5f)));
				
				if(Map.hpa != null) Map.hpa[xIndex] = (short)(mouseY);
			}
			else if(mode == 2)
			{
				if(Input.GetMouseButtonDown(0) && tanks.Count < 8)
				{
				Vector2 mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				GameObject newTank = Spawn.GO(tankPrefab, null, mouse.x, 0, 0);
				newTank.transform.Find("Text").TM().text = Mathf.RoundToInt(Map.worldToMapX(newTank.transform.position.x)) + "";
				tanks.Add(newTank);
				}
			}
			else if(mode == 3)
			{
				if(Input.GetMouseButtonDown(0))
				{
				Vector2 mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				GameObject newTargt = Spawn.GO(targetPrefab, null, mouse.x, mouse.y, 0);
				newTargt.transform.Find("Text").TM().text = Mathf.RoundToInt(Map.worldToMapX(newTargt.transform.position.x)) + ", " + Mathf.RoundToInt(Map.worldToMapY(newTargt.transform.position.y));
				targets.Add(newTargt);
				}
			}
		}
		
		foreach(GameObject go in tanks)
		{
			// Every frame, each tank is dropped onto the terrain height under its x, so tanks
			// follow the terrain as it is painted or smoothed.
			go.transform.SetY(Map.worldY(Map.worldToMapX(go.transform.position.x)));
		}
		
		
		if(Input.GetKeyDown(KeyCode.Alpha1))
		{
			mode = 1;
		}
		
		if(Input.GetKeyDown(KeyCode.Alpha2))
		{
			mode = 2;
		}
		
		if(Input.GetKeyDown(KeyCode.Alpha3))
		{
			mode = 3;
		}
		
		if(Input.GetKeyDown(KeyCode.M))
		{
			Mirror();
		}
		
		if(Input.GetKeyDown(KeyCode.Space))
		{
			Smooth();
		}
		
		if(Input.GetKeyDown(KeyCode.C))
		{
			if(mode == 2)
			{
				foreach(GameObject goo in tanks) Destroy(goo);
				tanks = new List<GameObject>();
			}
			else if(mode == 3)
			{
				foreach(GameObject goo in targets) Destroy(goo);
				targets = new List<GameObject>();
			}
		}
		
		if(Input.GetKeyDown(KeyCode.E))
		{
			if(mode == 1)
			{
				Print();
			}
			else if(mode == 2)
			{
				PrintTanks();
			}
		}
		
		
		// A half-height of 5/aspect makes the view exactly 10 world units wide at any aspect
		// ratio. Setting y to -5 plus that size puts the bottom edge at world y = -5.
		Camera.main.orthographicSize = 5f/Camera.main.aspect;
		Camera.main.transform.position = new Vector3(0, -5+Camera.main.orthographicSize, -100);
	}
	
	void Mirror()
	{
		// Copies the left half onto the right, so index 0 goes to LEN-1. When LEN is odd, the
		// middle column is left as it is.
		for(int i=0; i < Map.LEN/2; i++)
		{
			Map.hpa[Map.LEN-1-i] = Map.hpa[i];
		}
	}
	
	void Smooth()
	{
		for(int i=1; i < Map.LEN-1; i++)
		{
			// Smooths in place from left to right, so each column uses the already smoothed left
			// neighbor. For example, neighbors 100 and 100 around 200 give (200 + 100) / 2 = 150.
			Map.hpa[i] = (short)Mathf.RoundToInt((Map.hpa[i]+(Map.hpa[i-1]+Map.hpa[i+1])/2f)/2f);
		}
	}
	
	void Print()
	{
		string s = string.Empty;
		for(int i=0; i < Map.LEN; i++)
		{
			// Every height is followed by a comma, including the last one.
			s += Map.hpa[i] + ",";
		}
		Debug.Log(s);
	}
	
	void PrintTanks()
	{
		string s = string.Empty;
		foreach(GameObject go in tanks)
		{
			s += Mathf.RoundToInt(Map.worldToMapX(go.transform.position.x)) + ",";
		}
		Debug.Log(s);
	}
}
