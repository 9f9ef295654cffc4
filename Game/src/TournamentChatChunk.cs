/*
 * Renders one chat message: the sender's name, cut with ellipses to 1.4 units, and the text split
 * into lines of at most 4 units, each a spawned object 0.17 units below the last. Name and lines
 * are white for the local user and blue-grey for others. The chat box calls SetY every fixed step
 * to pin the name at the top edge while a chunk scrolls past it and to hide lines outside the
 * visible band.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TournamentChatChunk : MonoBehaviour {
	public ChatMessage m;
	private TextSize ts;
	public GameObject messagePrefab;
	public List<GameObject> messages;
	
	private bool Initted = false;
	
	private float SPACING = 0.17f;
	private float MAX_MSG_WID = 4.0f;
	private float USERNAME_WID = 1.5f;
	
	private float TOP_Y = -0.3f;
	private float TOP_CUTOFF_Y = -0f;
	private float BOT_CUTOFF_Y = -4f;

	public static Hashtable textDict = new Hashtable();
	
	public void Init(ChatMessage m) {
		// The TextSize measurer is built once; a later Init only destroys the previous lines.
		if (!Initted) {
			Initted = true;
			ts = new TextSize(transform.Find("User").GetComponent<TextMesh>(), textDict); 
		} else {
			foreach (GameObject message in messages) {
				Destroy(message);
			}
		}
		
		this.m = m;
		
		TourneyPlayer tp = Tournament.getPlayer(m.cuid);
		// A sender not found by Tournament.getPlayer is shown as "<left>".
		transform.Find("User").GetComponent<TextMesh>().text = ts.AddEllipses(tp != null ? tp.username : "<left>", USERNAME_WID-0.1f);
		transform.Find("User").GetComponent<TextMesh>().color = m.cuid == PIO.client.ConnectUserId ? new Color(1,1,1,1) : new Color(0.65f, 0.8f, 0.9f, 1);
		
		string[] splits = ts.Split(m.txt, MAX_MSG_WID);
		messages = new List<GameObject>();
		for (int i = 0; i < splits.Length; i++) {
			GameObject msg = Spawn.GO(messagePrefab, transform, USERNAME_WID, i*-1*SPACING, 0);
			msg.TM().text = splits[i];
			msg.TM().color = m.cuid == PIO.client.ConnectUserId ? new Color(1,1,1,1) : new Color(0.65f, 0.8f, 0.9f, 1);
			messages.Add(msg);
		}
	}
	
	public void SetY(float Y, bool showName, bool nextChunkSameCUID) {
		Utils.SetY(transform, Y);
		// Chunk above TOP_Y: the name is drawn at TOP_Y while lines remain below it; e.g. Y = 0.1
		// gives local y −0.4, world −0.3. Without a following same-sender chunk, it then rides on
		// the last line.
		if (Y > TOP_Y) {
			if (nextChunkSameCUID) {
				if (Y-GetHeight() < TOP_Y) {
					Utils.SetY(transform.Find("User"), Y*-1 + TOP_Y);
					transform.Find("User").GetComponent<Renderer>().enabled = true;
				} else {
					transform.Find("User").GetComponent<Renderer>().enabled = false;
				}
			} else {
				if (Y-(GetHeight()-SPACING) < TOP_Y) {
					Utils.SetY(transform.Find("User"), Y*-1 + TOP_Y);
					transform.Find("User").GetComponent<Renderer>().enabled = true;
				} else {
					Utils.SetY(transform.Find("User"), Mathf.Min((GetHeight()-SPACING)*-1, Y*-1));
					transform.Find("User").GetComponent<Renderer>().enabled = true;
				}
			}
		} else {
			// Below the top, the name sits at the chunk origin and shows only for a sender's first
			// chunk inside (−4, 0).
			Utils.SetY(transform.Find("User"), 0);
			transform.Find("User").GetComponent<Renderer>().enabled = showName && Y < TOP_CUTOFF_Y && Y > BOT_CUTOFF_Y;
		}
		
		foreach (GameObject msg in messages) {
			float YY = Y + msg.transform.localPosition.y;
			msg.TM().GetComponent<Renderer>().enabled = YY < TOP_CUTOFF_Y && YY > BOT_CUTOFF_Y;
		}
	}
	
	public float GetHeight() {
		// With ts.height h, three lines give 0.34 + h.
		return SPACING*(messages.Count-1) + ts.height;
	}
}
