/*
 * One entry in the list of open tournament rooms, filled from a Player.IO RoomInfo. init reads the
 * room data keys cap, started, host and wager to fill the labels. It dims and greys the entry when
 * it can't be joined, and adds an icon for each friend in that room. Mouse input is forwarded to
 * Slider_Multiplayer by boxIndex, and FixedUpdate applies controllerSel as the hover alpha.
 * JoinTourney hands the room id to the lobby only when joining is allowed.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;
using UnityEngine;
using UnityEngine.UI;

public class TourneySlot : kMonoBehaviour
{
    public GameObject plrCountBox_prefab;
    public GameObject friend_prefab;

    public RoomInfo r;

    public bool STARTED;

    private List<GameObject> plrCountBoxes;
    public int boxIndex;
    private Vector3 pos;
    public float controllerSel;
    private float plrCountBoxSpacing = 0.08f;
    private List<GameObject> friendBoxes = new List<GameObject>();
    public float ALPHA_MULT = 1f;
    private Color finalBackColor = new Color(1f, 1f, 1f);

    public bool FULL()
    {
        // A room without a cap counts as full. Otherwise the room is full once online users reach
        // the cap, for example 8 online with cap 8. Whether it has started is not considered here.
        return !r.RoomData.ContainsKey("cap") || r.OnlineUsers >= Convert.ToInt32(r.RoomData["cap"]);
    }

    public void init(RoomInfo r)
    {
        this.r = r;

        if (r.RoomData.ContainsKey("cap"))
        {
            // The room counts as started only when started is exactly the string True. Any other
            // value, or a missing key, counts as not started.
            STARTED = r.RoomData.ContainsKey("started") && r.RoomData["started"] == "True";
            int cap = Convert.ToInt32(r.RoomData["cap"]);

            //room title
            transform.Find("Name").TMP().text = r.RoomData["host"] + "'s Tournament";
            transform.Find("Host").TMP().text = r.RoomData["host"];
            transform.Find("Details").TMP().text = string.Empty;
            transform.Find("PlayerCap").TMP().text = cap + string.Empty;
            transform.Find("Players").TMP().text = r.OnlineUsers + string.Empty;

            transform.Find("Wager").gameObject.SetActive(wagerAmt() > 0);
            transform.Find("Wager").Find("Text").TMP().text = wagerAmt() + string.Empty;

            // ALPHA_MULT is only lowered here; init never sets it back to 1.
            if (!CanJoin())
            {
                ALPHA_MULT = 0.4f;
            }
            
            int i = 0;
            foreach (Friends.Friend f in Friends.friends)
            {
                // A friend is matched by comparing their lobby id as a string with the room id.
                // Friend icons are laid out left to right, 0.22 apart.
                if (f.inGame && f.inGameLobby.ToString() == r.Id)
                {   
                    GameObject newSlot = Spawn.GO(friend_prefab, transform.Find("Friends"), (i++) * .22f, 0f, -.1f);
                    newSlot.Comp<GameSlotFriend>().Init(f);
                    friendBoxes.Add(newSlot);
                    
                }
            }

            transform.Find("Grey").SR().enabled = !CanJoin();
        }
        pos = transform.localPosition;
    }

    public int wagerAmt()
    {
        return r.RoomData.ContainsKey("wager") ? Convert.ToInt32(r.RoomData["wager"]) : 0;
    }

    public void JoinTourney()
    {
        if (CanJoin())
        {
            Audio.Play(Game.audio.menu, Vector3.zero);
            Scene_Lobby.instance.JoinTourney(r.Id);
        }
    }

    public bool HasFriend()
    {
        return friendBoxes.Count > 0;
    }

    public void OnMouseEnter()
    {
        Audio.Play(Game.audio.hover, Vector3.zero);
        Slider_Multiplayer.MouseEntered(boxIndex);
    }

    public void OnMouseDown()
    {
        Slider_Multiplayer.MouseClicked(boxIndex);
    }
    
    public bool CanJoin()
    {
        // A room is joinable when it exists, hasn't started, declares a cap and still has a free
        // place. For example, cap 8 with 7 online can be joined.
        return r!=null && !STARTED && r.RoomData.ContainsKey("cap") && r.OnlineUsers < Convert.ToInt32(r.RoomData["cap"]);
    }

    void FixedUpdate()
    {
        transform.Find("Hover").SR().color = new Color(1f,1f,1f,controllerSel);
    }
}
