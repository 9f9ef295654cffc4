/*
 * Shows the shared chat log as a scrolling column of chunk objects and sends typed text. On enable
 * it subscribes to the chat receive event and to the input's enter event. A received message plays
 * a sound and rebuilds the chunks. Entered text is handed to Game.chat. Every fixed step
 * recomputes each chunk's y from the scroller's percentage, and the scroll bar is hidden while
 * everything fits.
 */
using Steamworks;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class RoomChatBox : kMonoBehaviour
{
	public static Hashtable textDict = new Hashtable();

	private List<GameObject> chunks = new List<GameObject>();

	public GameObject chunkPrefab;

	private int chunkStartIndex;

	/// <summary>
	/// Only the newest 50 messages get chunks; older ones are not drawn.
	/// </summary>
	private int maxMessages = 50;

	/// <summary>
	/// Visible height of the chat area; when the summed chunk heights exceed it, the scroll bar
	/// appears and scrolling offsets apply.
	/// </summary>
	private float CHAT_HEIGHT = 2.3f;

	private void Start()
	{
		if (Game.initted)
		{
			RedrawMessages();
			base.transform.Find("ScrollBar").transform.Find("Scroller").Comp<Scroller>().SetToBot();
		}
	}

	private void GotMessage()
	{
		Audio.Play(Game.audio.chat, Vector3.zero);
		RedrawMessages();
	}

	public void RedrawMessages()
	{
		// Existing chunks are reused in order before any new ones are spawned, and leftovers are
		// destroyed. With 60 messages and 50 old chunks, all 50 are reused and none are spawned.
		List<GameObject> oldChunks = new List<GameObject>();
		oldChunks.AddRange(this.chunks);
		this.chunks.Clear();
		List<ChatMessage> messages = Game.chat.messages;
		float y = -0.2f;
		// Start index is Count minus maxMessages, clamped to 0; with 60 messages this draws
		// indices 10 through 59.
		for (int i = UnityEngine.Mathf.Max(0, messages.Count - this.maxMessages); i < messages.Count; i++)
		{
			GameObject chunk;
			if (oldChunks.Count > 0)
			{
				chunk = oldChunks[0];
				oldChunks.RemoveAt(0);
			}
			else
			{
				chunk = Spawn.GO(this.chunkPrefab, base.transform.Find("ChunkHolder"), 0f, 0f, -0.2f);
			}
			chunk.transform.localPosition = new Vector3(0.15f, y, -0.2f);
			chunk.Comp<RoomChatChunk>().Init(messages[i]);
			this.chunks.Add(chunk);
		}
		foreach (GameObject unusedChunk in oldChunks)
		{
			UnityEngine.Object.Destroy(unusedChunk);
		}
		// A redraw jumps the view to the newest message before UpdateYs recomputes positions.
		base.transform.Find("ScrollBar").transform.Find("Scroller").Comp<Scroller>().SetToBot();
		this.UpdateYs();
	}

	private void UpdateYs()
	{
		float totalHeight = 0f;
		for (int i = 0; i < this.chunks.Count; i++)
		{
			totalHeight += this.chunks[i].Comp<RoomChatChunk>().GetHeight();
		}
		// When all chunks fit, the bar is collapsed to zero scale and the scroller is reset to the
		// top, so pct adds no offset below.
		if (totalHeight <= this.CHAT_HEIGHT)
		{
			base.transform.Find("ScrollBar").transform.localScale = new Vector3(0f, 0f, 1f);
			base.transform.Find("ScrollBar").transform.Find("Scroller").Comp<Scroller>().SetToTop();
		}
		else
		{
			// A zero x scale means the bar was hidden until now; snapping to the bottom when it
			// first appears keeps the newest message in view.
			if (base.transform.Find("ScrollBar").transform.localScale.x == 0f)
			{
				base.transform.Find("ScrollBar").transform.Find("Scroller").Comp<Scroller>().SetToBot();
			}
			base.transform.Find("ScrollBar").transform.localScale = new Vector3(1f, 1f, 1f);
		}
		float pct = base.transform.Find("ScrollBar").transform.Find("Scroller").Comp<Scroller>().pct;
		float y = -0.3f;
		string lastCuid = string.Empty;
		for (int j = 0; j < this.chunks.Count; j++)
		{
			// Subtracts pct times the overflow plus 0.1 from each chunk's stacked y; with a total
			// height of 3.0 and pct 1, every chunk shifts by 0.8.
			float actualY = y - pct * (totalHeight - this.CHAT_HEIGHT + 0.1f);
			// The flags tell the chunk whether its cuid differs from the previous chunk's and
			// whether the next chunk continues the same cuid.
			this.chunks[j].Comp<RoomChatChunk>().SetY(actualY, lastCuid != this.chunks[j].Comp<RoomChatChunk>().m.cuid, j < this.chunks.Count - 1 && this.chunks[j].Comp<RoomChatChunk>().m.cuid == this.chunks[j + 1].Comp<RoomChatChunk>().m.cuid);
			y += this.chunks[j].Comp<RoomChatChunk>().GetHeight() * -1f;
			lastCuid = this.chunks[j].Comp<RoomChatChunk>().m.cuid;
		}
	}

	/// <summary>
	/// Runs every fixed step so scrolling and chunk height changes show without a redraw.
	/// </summary>
	private void FixedUpdate()
	{
		this.UpdateYs();
	}

	private void SendMessage()
	{
		// The text is normalized by FixText, read, and cleared from the field before being passed
		// to Game.chat.
		base.transform.Find("InputText").GetComponent<InputText>().FixText();
		string inputText = base.transform.Find("InputText").GetComponent<InputText>().inputText;
		base.transform.Find("InputText").GetComponent<InputText>().inputText = string.Empty;
		Game.chat.SendMessage(inputText);
	}

	private void OnEnable()
	{
		if (Game.chat != null)
		{
			Game.chat.RecieveMessage += GotMessage;
			base.transform.Find("InputText").GetComponent<InputText>().EnterPressedWithContent += SendMessage;
		}
	}

	private void OnDisable()
	{
		// Unsubscribes only when chat and the input component are still reachable, mirroring the
		// guarded subscription in OnEnable.
		if (Game.chat != null && base.transform != null && base.transform.Find("InputText") != null && base.transform.Find("InputText").GetComponent<InputText>() != null)
		{
			Game.chat.RecieveMessage -= GotMessage;
			base.transform.Find("InputText").GetComponent<InputText>().EnterPressedWithContent -= SendMessage;
		}
	}
}
