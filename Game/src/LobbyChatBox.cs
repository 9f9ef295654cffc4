/*
 * Runs the lobby chat panel, which holds a list of user slots, a scrolling column of message
 * chunks and an input field. RefreshUserList and RefreshMessages rebuild the slots and chunks from
 * LobbyChat. RefreshMessages reuses existing chunk objects where it can. UpdateYs runs after each
 * message refresh and on every fixed step; it lays the chunks out from the top and shifts them by
 * the scroller's pct. Sending goes through the input field's EnterPressedWithContent event, which
 * OnEnable subscribes and OnDisable removes. The panel deactivates itself whenever
 * Settings.lobChat is off.
 */
using UnityEngine;
using System.Collections.Generic;

public class LobbyChatBox : kMonoBehaviour {

  /// <summary>
  /// Set in Awake, so the most recently awakened box is the one reachable here.
  /// </summary>
  public static LobbyChatBox instance = null;
  public GameObject userPrefab;
  public GameObject chunkPrefab;

  public List<GameObject> users = new List<GameObject>();
  public List<GameObject> chunks = new List<GameObject>();
  /// <summary>
  /// Local y of the first chunk before scrolling; each later chunk sits lower by the heights of the
  /// chunks above it.
  /// </summary>
  public static float TOP_Y = -0.45f;
  int chunkStartIndex;

  float LEFT_OFFSET = 0.8f;

  /// <summary>
  /// Only the newest messages get chunks: with 80 messages and a limit of 50, indices 30 to 79 are
  /// shown.
  /// </summary>
  int maxMessages = 50;

  /// <summary>
  /// Visible height of the message area; when the chunks' total height exceeds it, the scroll bar
  /// is shown.
  /// </summary>
  float CHAT_HEIGHT = 2.3f;

  void Awake(){
    LobbyChatBox.instance = this;
  }

  void SendMessage(){
    // FixText runs before the text is read, so the sent text is whatever FixText leaves; the field
    // is cleared before sending.
    transform.Find("InputText").GetComponent<InputText>().FixText();
    string msg = transform.Find("InputText").GetComponent<InputText>().inputText;
    transform.Find("InputText").GetComponent<InputText>().inputText = string.Empty;
    LobbyChat.SendMessage(msg);
  }

  void OnEnable(){
    transform.Find("InputText").GetComponent<InputText>().EnterPressedWithContent += SendMessage;
  }

  void OnDisable() {
    // Unsubscribes only while the Lobby scene is loaded and the InputText child can still be
    // found.
    if(Application.loadedLevelName == "Lobby" && transform != null && transform.Find("InputText") != null) {
      transform.Find("InputText").GetComponent<InputText>().EnterPressedWithContent -= SendMessage;
    }
  }

  void Start(){
    // Refreshes only when lobby chat is enabled; otherwise the panel is switched off immediately.
    if(Settings.lobChat) {
      RefreshUserList ();
      RefreshMessages ();
    }
    gameObject.SetActive (Settings.lobChat);
  }

  public void RefreshUserList(){
    // User slots are rebuilt from scratch on every call.
    foreach(GameObject g in users) {
      Destroy(g);
    }
    users.Clear();
    List<LobbyChatUser> list = LobbyChat.GetUsers ();
    // Shows at most LobbyChat.joinCap users; slot i sits at y = 0.33 + 0.24 * i, so the third slot
    // (i = 2) is at 0.81.
    for(int i = 0; i < Mathf.Min (list.Count, LobbyChat.joinCap); i++) {
      GameObject u = Spawn.GO (userPrefab, transform);
      u.transform.localPosition = new Vector3(0, 0.33f + 0.24f * i, -0.1f);
      u.Comp<LobbyChatUserSlot> ().Init (list [i]);
      users.Add (u);
    }
  }

  public void RefreshMessages(){
    // The old chunks form a pool consumed in order; new chunks are spawned only once it is empty,
    // and any leftovers are destroyed after the loop. For example, with 50 old chunks and 50
    // messages nothing is spawned or destroyed.
    List<GameObject> oldChunks = new List<GameObject>();
    oldChunks.AddRange(chunks);
    chunks.Clear();
    List<ChatMessage> msgs = LobbyChat.GetMessages();
    float curY = - 0.05f;
    for(int i = Mathf.Max(0, msgs.Count - maxMessages); i < msgs.Count; i++) {
      GameObject c;
      if(oldChunks.Count > 0) {
        c = oldChunks[0];
        oldChunks.RemoveAt(0);
      }
      else {
        c = Spawn.GO (chunkPrefab, transform.Find("Chunks"), 0, 0, -0.1f);
      }
      // curY is not advanced in this loop; each chunk's real y is set by the UpdateYs call at the
      // end.
      c.transform.localPosition = new Vector3(-0.12f, curY, -0.1f);
      c.Comp<LobbyChatChunkMC> ().SetMessage(msgs[i]);
      chunks.Add (c);
    }
    foreach(GameObject g in oldChunks) {
      Destroy (g);
    }
    // Scrolls to the bottom before laying out, so the newest message is in view.
    transform.Find ("ScrollBar").Find("Scroller").GetComponent<Scroller>().SetToBot ();
    UpdateYs();
  }

  void FixedUpdate(){
    // The input field is enabled only while chat is active; otherwise LoadingCover moves to x 2.5
    // over the panel, and -1000 moves it out of view.
    transform.Find("InputText").GetComponent<InputText>().Active = LobbyChat.chatActive();
    if(LobbyChat.chatActive()) {
      Utils.SetX (transform.Find("LoadingCover"), -1000);
    }
    else {
      Utils.SetX (transform.Find("LoadingCover"), 2.5f);
    }
    // The gear turns one degree per fixed step even while the cover is hidden.
    transform.Find("LoadingCover").transform.Find("Gear").transform.Rotate(new Vector3(0, 0, -1));
    UpdateYs();

    // Turning lob chat off at runtime hides the panel on the next fixed step.
    if(!Settings.lobChat) {
      gameObject.SetActive (false);
    }
  }

  /// <summary>
  /// Sums the chunk heights and hides the scroll bar (scale zero, forced to top) when they fit in
  /// CHAT_HEIGHT. Otherwise each chunk's y is offset by pct times the excess height: with a total
  /// of 3.3 and pct 1, every y is reduced by 1.0.
  /// </summary>
  void UpdateYs(){
    float allHeight = 0;
    for(int i = 0; i < chunks.Count; i++) {
      allHeight += chunks [i].Comp<LobbyChatChunkMC> ().GetHeight ();
    }
    if(allHeight <= CHAT_HEIGHT) {
      transform.Find ("ScrollBar").transform.localScale = new Vector3 (0, 0, 1);
      transform.Find ("ScrollBar").Find ("Scroller").GetComponent<Scroller> ().SetToTop ();
    }
    else {
      transform.Find ("ScrollBar").transform.localScale = new Vector3 (1, 1, 1);
    }
    float pct = transform.Find ("ScrollBar").Find ("Scroller").GetComponent<Scroller> ().pct;
    float curY = TOP_Y;
    string lastCUID = string.Empty;
    for(int i = 0; i < chunks.Count; i++) {
      float realY = curY - (pct * (allHeight - CHAT_HEIGHT));
      // The second flag is true when this chunk's m.cuid differs from the previous one. The third
      // flag is true when the next chunk has the same m.cuid.
      chunks[i].Comp<LobbyChatChunkMC> ().SetY (realY, lastCUID != chunks[i].Comp<LobbyChatChunkMC> ().m.cuid, i < chunks.Count - 1 && chunks[i].Comp<LobbyChatChunkMC> ().m.cuid == chunks[i+1].Comp<LobbyChatChunkMC> ().m.cuid);
      curY += chunks[i].Comp<LobbyChatChunkMC> ().GetHeight() * -1;
      lastCUID = chunks[i].Comp<LobbyChatChunkMC> ().m.cuid;
    }
  }

  void Update() {
    // Keeps the panel LEFT_OFFSET in from the camera's left edge. The half-width is
    // orthographicSize times aspect, so size 5 and aspect 1.6 give x = -8 + 0.8 = -7.2.
    transform.SetX ((-1f * Camera.main.orthographicSize * Camera.main.aspect) + LEFT_OFFSET);
  }
}
