/*
 * Shows one chat message in the chat list: a user-name label plus the text split into lines, each
 * a spawned prefab placed SPACING lower than the one before. SetY scrolls the chunk, pins the name
 * at the top while the chunk passes it, and hides anything outside the top and bottom cutoffs.
 * GetHeight reports the chunk's height for stacking chunks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ChatChunk : kMonoBehaviour {
	
	public ChatMessage m;
	TextSize ts;
	public GameObject messagePrefab;
	public List<GameObject> messages;
	float SPACING = 0.15f;
	float TOP_Y = -0.4f;
	float TOP_CUTOFF_Y = -.1f;
	float BOT_CUTOFF_Y = -4.2f;
	
	/// <summary>
	/// One table shared by every chunk's TextSize.
	/// </summary>
	public static Hashtable textDict = new System.Collections.Hashtable();
	
	bool Initted;
	/// <summary>
	/// Init can be called again to reuse a chunk. The first call creates the TextSize; later calls
	/// destroy the previous line objects first.
	/// </summary>
	public void Init(ChatMessage m){
		if(!Initted){
			Initted = true;
			
			ts = new TextSize(transform.Find("User").GetComponent<TextMesh>(),textDict);
		}else{
			foreach(GameObject g in messages){
				Destroy(g);						//destroy old messages
			}
		}
		
		this.m = m;
		if(m != null){	//If the message doesn't exist, spawn nothing
			
			Player p = Game.getPlayer(m.cuid);
			// Names are shortened with ellipses to width .75; a player who left shows "<left>".
			// Own messages are white, everyone else's pale blue.
			transform.Find("User").GetComponent<TextMesh>().text = ts.AddEllipses(p!=null? p.username : "<left>",.75f);
			transform.Find("User").GetComponent<TextMesh>().color = m.cuid == PIO.client.ConnectUserId? new Color(1,1,1,1) : new Color(.65f,.8f,.9f,1);
			
			bool team = false;
			// If reading the team flag throws, the error is logged and the message is shown as
			// non-team.
			try{
				if(m.extra != null && m.extra.Length > 0 && m.extra[0] != null && m.extra[0] is bool)
					team = (bool)m.extra[0];
			}catch(System.Exception){
				PIO.client.ErrorLog.WriteError("ChatChunk.Init() Exception. m="+m+", m.extra="+m.extra);
			}
			string[] strings = ts.Split((team? "[T] " : "")+m.txt,1.9f);
			
			messages = new List<GameObject>();
			for(int i = 0; i < strings.Length; i ++){
				GameObject g = Spawn.GO(messagePrefab,transform,.8f,i*-1*SPACING,0);
				g.TM().text = strings[i];
				g.TM().color = m.cuid == PIO.client.ConnectUserId? new Color(1,1,1,1) : new Color(.65f,.8f,.9f,1);
				messages.Add(g);
			}
			
		}else{
			PIO.client.ErrorLog.WriteError("ChatChunk.Init() m = null");
		}
	}
	/// <summary>
	/// Y is the chunk's top. Once it scrolls above TOP_Y, the name is pinned at TOP_Y while the
	/// chunk still reaches below it. For example, Y 0.2 and height 0.8 put the label at local -0.6,
	/// world -0.4. If the next chunk has the same sender, the name hides once this chunk has
	/// passed. Otherwise it stays on the last line.
	/// </summary>
	public void SetY(float Y, bool showName, bool nextChunkSameCUID){
		Utils.SetY(transform,Y);
		
		if(Y > TOP_Y){
			if(nextChunkSameCUID){
				if(Y - GetHeight() < TOP_Y){
					Utils.SetY(transform.Find("User"),Y*-1+TOP_Y);
					transform.Find("User").GetComponent<Renderer>().enabled = true;
				}else{
					transform.Find("User").GetComponent<Renderer>().enabled = false;
				}
			}else{
				if(Y - (GetHeight()-SPACING) < TOP_Y){
					Utils.SetY(transform.Find("User"),Y*-1+TOP_Y);
					transform.Find("User").GetComponent<Renderer>().enabled = true;
				}else{
					Utils.SetY(transform.Find("User"),Mathf.Min((GetHeight()-SPACING)*-1,Y*-1));
					transform.Find("User").GetComponent<Renderer>().enabled = true;
				}
			}
		}else{
			Utils.SetY(transform.Find("User"),0);
			transform.Find("User").GetComponent<Renderer>().enabled = showName && Y < TOP_CUTOFF_Y && Y > BOT_CUTOFF_Y;
		}
		
		//cutoffs
		float uuY = Y + transform.Find("User").localPosition.y;
		// A pinned or placed label is still hidden if it lands on or outside either cutoff.
		if(uuY >= TOP_CUTOFF_Y || uuY <= BOT_CUTOFF_Y){
			transform.Find("User").TM().GetComponent<Renderer>().enabled = false;
		}
		
		foreach(GameObject g in messages){
			float yy = Y + g.transform.localPosition.y;
			g.TM().GetComponent<Renderer>().enabled = yy < TOP_CUTOFF_Y && yy > BOT_CUTOFF_Y;
		}
	}
	/// <summary>
	/// Adds SPACING for each line after the first, plus the measured text height.
	/// </summary>
	public float GetHeight(){
		return SPACING*(messages.Count-1) + ts.height;
	}
}
