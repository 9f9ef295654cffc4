/*
 * In-game chat panel: Enter opens it or sends the typed line, Escape closes it, and it slides
 * between a hidden and a shown height each physics tick. RefreshMessages rebuilds chunk objects
 * for the newest 50 messages and reuses existing ones. UpdateYs stacks the chunks by height and
 * offsets them by the scrollbar. Holding shift when the panel opens makes messages team-only in
 * team games; shift comes from global input while the panel is closed and from the input box's key
 * events while it is open.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameChatBox : kMonoBehaviour {

	public static GameChatBox instance;

	public static bool SHIFT_DOWN = false;
	/// <summary>
	/// Ticks since the last handled Enter; it starts above the 3-tick threshold so the first press
	/// counts.
	/// </summary>
	private int lastEnterPress=100;
	/// <summary>
	/// Visible height of the message area; content taller than this brings up the scrollbar.
	/// </summary>
	private float CHAT_HEIGHT = 3.35f;
	private int maxMessages = 50;

	public Font chatFont;

	private List<GameObject> chunks;
	private int chunkStartIndex;

	public static bool TEAM;

	public bool showingChat;
	
	void Start() {
		instance = this;
		
		if (Game.initted) {
			// UpdateYs and RefreshMessages read chunks, and it is only created when the game is
			// initialised.
			chunks = new List<GameObject>();
			RefreshMessages();
			transform.SetY (-3.2f);
		}
	}
	
	void Update() {
		if (Input.GetKeyDown(KeyCode.Return))
		{
			DetectEnterPress();
		}
		else if (Input.GetKeyDown(KeyCode.KeypadEnter))
		{
			DetectEnterPress();
		}

		// While chat is open, shift is tracked through the input box's KeyDown and KeyUp events
		// instead.
		if (!showingChat) {
			if (Input.GetKeyDown(KeyCode.LeftShift) || Input.GetKeyDown(KeyCode.RightShift)) {
				SHIFT_DOWN = true;
			}
			if (Input.GetKeyUp(KeyCode.LeftShift) || Input.GetKeyUp(KeyCode.RightShift)) {
				SHIFT_DOWN = false;
			}
		}
	}

	public void ToggleChat() {

		Audio.Play (Game.audio.whoosh, Vector3.zero, 1, 1, false);

		showingChat = !showingChat;

		if (showingChat) {

			WeaponSelector.instance.hideGrid ();

			RefreshMessages();
			transform.Find("InputText").Comp<InputText>().Focus();

			// TEAM is fixed when the panel opens: shift held at that moment, in a team game.
			TEAM = SHIFT_DOWN && Game.options.team;
			transform.Find ("Top").GetComponent<GameChatBoxTop> ().Refresh ();
		}

		// The input is cleared both on opening and on closing.
		transform.Find("InputText").Comp<InputText>().inputText = "";
	}

	public void HideChat() {
		if (showingChat) {
			ToggleChat();
		}
	}

	public void DetectEnterPress()
	{
		// An Enter within 3 ticks of the last handled one is ignored, so a press that reaches here
		// from both Update and the input box's EnterPressed event acts once.
		if (lastEnterPress > 3)
		{
			lastEnterPress = 0;

			if (!showingChat) {
				ToggleChat();
			}
			else {
				SendCurrent();
			}
		}
	}

	void SendCurrent() {
		transform.Find("InputText").Comp<InputText>().FixText();
		
		// A non-empty line is sent and the panel stays open; Enter on an empty line closes it.
		if (transform.Find("InputText").Comp<InputText>().inputText.Length > 0) {
			Game.chat.SendMessage(transform.Find("InputText").Comp<InputText>().inputText, TEAM);
			showingChat = true;
		}
		else if (showingChat) {
			ToggleChat();
		}
		
		transform.Find("InputText").Comp<InputText>().inputText = "";
		
	}
	
	public void RefreshMessages()
	{
		List<GameObject> oldChunks = new List<GameObject>();
		oldChunks.AddRange(chunks);
		chunks.Clear();
		
		List<ChatMessage> messages = Game.chat.messages;
		
		float Y = -0.2f;
		// Starts at Count-50 when there are more; with 70 messages it shows indices 20 to 69.
		for (int i = Mathf.Max(0, messages.Count - maxMessages); i < messages.Count; i++) {
			GameObject cGO;
			// Old chunk objects are reused in order and any left over are destroyed, so a refresh
			// doesn't respawn every chunk.
			if (oldChunks.Count > 0) {
				cGO = oldChunks[0];
				oldChunks.RemoveAt(0);
			}
			else {
				cGO = Spawn.GO(Scene_Game.instance.chatChunkPrefab, transform.Find("ChunkHolder"), 0, 0, -0.2f);
			}
			cGO.transform.localPosition = new Vector3(0.15f, Y, -0.2f);
			
			cGO.Comp<ChatChunk>().Init(messages[i]);
			
			chunks.Add(cGO);
		}
		foreach (GameObject go in oldChunks) {
			Destroy (go);
		}

		// Snaps the scroll to the newest message after each refresh.
		transform.Find("ScrollBar").transform.Find("Scroller").GetComponent<Scroller>().SetToBot ();
		UpdateYs();
	}

	void FixedUpdate() {
		lastEnterPress++;

		// Moves a third of the way toward 0.8 when shown or -3.2 when hidden each tick, giving a
		// slide that slows as it arrives.
		transform.SetY ((transform.localPosition.y * 2 + (showingChat ? 0.8f : -3.2f)) / 3);

		transform.Find("InputText").GetComponent<InputText>().Active = showingChat;
		// The close hint shows only while the input is empty.
		transform.Find ("EnterToClose").TMP().GetComponent<Renderer>().enabled = 
			transform.Find("InputText").GetComponent<InputText>().inputText == "";

		UpdateYs ();
	}

	private void UpdateYs() {
		if (Game.initted) {
			
			float totalHeight = 0;
			for (int i = 0; i < chunks.Count; i++) {
				totalHeight += chunks [i].Comp<ChatChunk> ().GetHeight ();
			}

			// When everything fits, the scrollbar is hidden and scrolled back to the top.
			if (totalHeight <= CHAT_HEIGHT) {
				transform.Find ("ScrollBar").transform.localScale = new Vector3(0, 0, 1);
				transform.Find("ScrollBar").transform.Find("Scroller").GetComponent<Scroller>().SetToTop ();
			}
			else {
				transform.Find("ScrollBar").transform.localScale = new Vector3(1, 1, 1);
			}

			float pct = transform.Find("ScrollBar").transform.Find("Scroller").GetComponent<Scroller>().pct;

			float Y = -0.4f;

			string lastUser = "";
			
			for (int i = 0; i < chunks.Count; i++) {
				// pct 0 leaves the list at the top and pct 1 shifts it by the overflow plus 0.1; a
				// total of 5 with pct 1 shifts by 1.75.
				float actualY = Y - pct * (totalHeight - CHAT_HEIGHT + 0.1f);
				// The second argument is true when the sender differs from the previous chunk's
				// and the third when the next chunk has the same sender, so each chunk knows its
				// place within a run.
				chunks[i].Comp<ChatChunk>().SetY(actualY, lastUser != chunks[i].Comp<ChatChunk>().m.cuid, 
					(i < chunks.Count - 1 && chunks[i].Comp<ChatChunk>().m.cuid == chunks[i + 1].Comp<ChatChunk>().m.cuid));

				Y += chunks [i].Comp<ChatChunk> ().GetHeight () * -1;

				lastUser = chunks[i].Comp<ChatChunk>().m.cuid;
			}
			
		}
	}
	
	/// <summary>
	/// Runs for each received message: it plays a sound, adds a bubble and rebuilds the list.
	/// </summary>
	void NewBubble() {
		Audio.Play (Game.audio.chat, Vector3.zero, 1, 1, false);
		
		ChatBubbles.AddBubble();
		RefreshMessages();
	}

	void InputTextKeyDown(KeyCode code) {
		if (code == KeyCode.LeftShift || code == KeyCode.RightShift) {
			SHIFT_DOWN = true;
		}
	}
	
	void InputTextKeyUp(KeyCode code) {
		if (code == KeyCode.LeftShift || code == KeyCode.RightShift) {
			SHIFT_DOWN = false;
		}
	}
	
	/// <summary>
	/// Handlers attached here are removed in OnDisable, so a disabled panel doesn't react to chat
	/// or input events.
	/// </summary>
	void OnEnable() {
		if (Game.chat != null) {
			Game.chat.RecieveMessage += NewBubble;
			
			transform.Find("InputText").Comp<InputText>().EnterPressed += DetectEnterPress;
			transform.Find("InputText").Comp<InputText>().EscapePressed += HideChat;
			transform.Find("InputText").Comp<InputText>().KeyDown += InputTextKeyDown;
			transform.Find("InputText").Comp<InputText>().KeyUp += InputTextKeyUp;
		}
	}
	
	void OnDisable() {
		if (Game.chat != null) {
			Game.chat.RecieveMessage -= NewBubble;
			
			// Unlike OnEnable, this checks the input child and its component for null first, so
			// disabling still works if they are gone.
			if (transform.Find("InputText") != null) if (transform.Find("InputText").Comp<InputText>() != null) {
				transform.Find("InputText").Comp<InputText>().EnterPressed -= DetectEnterPress;
				transform.Find("InputText").Comp<InputText>().EscapePressed -= HideChat;
				transform.Find("InputText").Comp<InputText>().KeyDown -= InputTextKeyDown;
				transform.Find("InputText").Comp<InputText>().KeyUp -= InputTextKeyUp;
			}
		}
	}
}
