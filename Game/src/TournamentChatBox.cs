/*
 * Shows the last 50 tournament chat messages as chunk objects under ChunkHolder and redraws them,
 * with a sound, when a message arrives. RedrawMessages reuses existing chunks before spawning new
 * ones and destroys leftovers. UpdateYs runs every fixed step to stack chunks by height, show the
 * scroll bar only when content is taller than 2.3 units, and shift everything by the scroller's
 * pct. Enter in InputText sends the typed text.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TournamentChatBox : kMonoBehaviour {

	public GameObject chunkPrefab;
	private int chunkStartIndex = 0;
	private List<GameObject> chunks = new List<GameObject>();
	private int maxMessages = 50;
	
	private float CHAT_HEIGHT = 2.3f;

	public static Hashtable textDict = new Hashtable();
	
	private void Start() {
		RedrawMessages();
		
		transform.Find("ScrollBar").transform.Find("Scroller").GetComponent<Scroller>().SetToBot();
	}

	private void GotMessage() {
		Audio.Play(Game.audio.chat, Vector3.zero, 1f, 1f, false);
		
		RedrawMessages();
	}

	public void RedrawMessages() {
		// With no chat object nothing is redrawn and the current chunks stay.
		if (Tournament.chat == null) {return;}
		List<GameObject> reuse = new List<GameObject>();
		reuse.AddRange(chunks);
		chunks.Clear();
		
		List<ChatMessage> chat = Tournament.chat.messages;
		float yy = -0.2f;
		// The start index clamps at zero: 120 messages start at 70, 30 messages at 0.
		for (int i = Mathf.Max(0, chat.Count-maxMessages); i < chat.Count; i++) {
			GameObject chunk;
			// Reused chunks are taken from the front; Init on a reused chunk destroys its old
			// message lines first.
			if (reuse.Count > 0) {
				chunk = reuse[0];
				reuse.RemoveAt(0);
			} else {
				chunk = Spawn.GO(chunkPrefab, transform.Find("ChunkHolder"), 0, 0, -0.2f);
			}
			chunk.transform.localPosition = new Vector3(0.25f, yy, -0.2f);
			chunk.Comp<TournamentChatChunk>().Init(chat[i]);
			chunks.Add(chunk);
		}
		
		foreach (GameObject chunk in reuse) {
			Destroy(chunk);
		}

		transform.Find("ScrollBar").transform.Find("Scroller").GetComponent<Scroller>().SetToBot();
		
		UpdateYs();
	}
	
	private void UpdateYs() {
		float h = 0;
		for (int i = 0; i < chunks.Count; i++) {
			h += chunks[i].Comp<TournamentChatChunk>().GetHeight();
		}
		// When content fits, the bar is hidden by zero scale and the scroller pinned to top; when
		// it overflows and the bar was hidden, the scroller jumps to bottom before the bar is
		// shown.
		if (h <= CHAT_HEIGHT) {
			transform.Find("ScrollBar").transform.localScale = new Vector3(0, 0, 1);
			transform.Find("ScrollBar").transform.Find("Scroller").GetComponent<Scroller>().SetToTop();
		} else {
			if (transform.Find("ScrollBar").transform.localScale.x == 0) {
				transform.Find("ScrollBar").transform.Find("Scroller").GetComponent<Scroller>().SetToBot();
			}
			transform.Find("ScrollBar").transform.localScale = new Vector3(1, 1, 1);
		}

		float pct = transform.Find("ScrollBar").transform.Find("Scroller").GetComponent<Scroller>().pct;
		
		float y = -0.3f;
		string prevCUID = "";
		for (int i = 0; i < chunks.Count; i++) {
			// With h = 3.0, pct 1 moves every chunk down 0.8 units (3.0 − 2.3 + 0.1); pct 0 leaves
			// the plain stack.
			float yy = y - pct*(h - CHAT_HEIGHT + 0.1f);
			// The name is shown only when the sender differs from the previous chunk; the
			// next-chunk flag tells SetY whether the same sender continues below.
			chunks[i].Comp<TournamentChatChunk>().SetY(yy, prevCUID != chunks[i].Comp<TournamentChatChunk>().m.cuid,
				i < chunks.Count-1 && chunks[i].Comp<TournamentChatChunk>().m.cuid == chunks[i+1].Comp<TournamentChatChunk>().m.cuid);
			y -= chunks[i].Comp<TournamentChatChunk>().GetHeight()*(1);
			prevCUID = chunks[i].Comp<TournamentChatChunk>().m.cuid;
		}
	}

	private void FixedUpdate() {
		UpdateYs();
	}
	
	private void SendMessage() {
		transform.Find("InputText").GetComponent<InputText>().FixText();
		string m = transform.Find("InputText").GetComponent<InputText>().inputText;
		// The field is cleared after reading so the next entry starts empty.
		transform.Find("InputText").GetComponent<InputText>().inputText = "";

		Tournament.chat.SendMessage(m);
	}

	private void OnEnable() {
		if (Tournament.chat != null) {
			Tournament.chat.RecieveMessage += GotMessage;
			transform.Find("InputText").GetComponent<InputText>().EnterPressedWithContent += this.SendMessage;
		}
	}
	private void OnDisable() {
		// Each link is checked so unsubscribing is skipped when the chat, the InputText child or
		// its component is missing.
		if (Tournament.chat != null && this.transform != null && this.transform.Find("InputText") != null && this.transform.Find("InputText").GetComponent<InputText>() != null) {
			Tournament.chat.RecieveMessage -= GotMessage;
			transform.Find("InputText").GetComponent<InputText>().EnterPressedWithContent -= this.SendMessage;
		}
	}
}
