/*
 * Runs the clan tab: joining or creating a clan, leaving it, and the member list and message
 * board. Init wires button handlers and input visibility predicates once. Selected sends a refresh
 * request. Refresh, subscribed to ClanCentral.Updated while the object is enabled, rebuilds member
 * slots and message chunks from Me.clanCentral.clan and sets Me.inClan and Me.clanLeader. Update
 * repositions the member list from the scroller each frame, and FixedUpdate drives button hovers
 * and the post cooldown label.
 */
using UnityEngine;
using System.Collections.Generic;

public class HubScreen_Clan : HubScreen {
    public GameObject memberSlotPrefab;
    public List<GameObject> memberSlots = new List<GameObject>();

    public GameObject clanMessageChunkPrefab;
    public List<GameObject> clanMessageChunks = new List<GameObject>();

    /// <summary>
    /// Counted in Refresh; Update places the Requests header after numMembers rows.
    /// </summary>
    private int numMembers;
    private int numPledges;

    public override void Init() {
        // These inputs show only while no dialog, message or loading cover is up; the create
        // inputs also require level 5.
        this.transform.Find("Popup").Find("JoinTagInput").Comp<InputText>().canShowFunc = () => {
            return !PopupDialog.showing() && !GameMessage.showing() && !LoadingCover.showing();
        };

        this.transform.Find("Popup").Find("CreateTagInput").Comp<InputText>().canShowFunc = () => {
            return !PopupDialog.showing() && !GameMessage.showing() && !LoadingCover.showing() && LevelRestrictionMet();
        };

        this.transform.Find("Popup").Find("CreateNameInput").Comp<InputText>().canShowFunc = () => {
            return !PopupDialog.showing() && !GameMessage.showing() && !LoadingCover.showing() && LevelRestrictionMet();
        };

        this.transform.Find("Popup").Find("JoinBtn").Comp<MouseDetector>().mouseDown = () => {
            // The only client-side check before sending the join request is a tag of at least 2
            // characters.
            if (this.transform.Find("Popup").Find("JoinTagInput").Comp<InputText>().inputText.Length < 2) {
                GameMessage.Show("Clan Tag must be at least 2 characters");
            } else {
                LoadingCover.Show("joinclan", "Joining Clan...");
                PIO.initConn.Send("RequestJoinClan", this.transform.Find("Popup").Find("JoinTagInput").Comp<InputText>().inputText);
            }
        };

        this.transform.Find("Popup").Find("CreateBtn").Comp<MouseDetector>().mouseDown = () => {
            // Sends the tag and name with no length check here; below level 5 the click does
            // nothing.
            if (LevelRestrictionMet()) {
                LoadingCover.Show("createclan", "Creating Clan...");
                PIO.initConn.Send("CreateClan", this.transform.Find("Popup").Find("CreateTagInput").Comp<InputText>().inputText, this.transform.Find("Popup").Find("CreateNameInput").Comp<InputText>().inputText);
            }
        };

        this.transform.Find("LeaveClanBtn").Comp<MouseDetector>().mouseDown = () => {
            // Only "Yes, Leave" sends the request and shows the loading cover; both choices play
            // the menu sound.
            PopupDialog.Show("Leave the Clan?",
                "No", () => {
                    Audio.Play (Game.audio.menu, Vector3.zero, 1f, 1f, false);
                },
                "Yes, Leave", () => {
                    Audio.Play (Game.audio.menu, Vector3.zero, 1f, 1f, false);
                    PIO.initConn.Send("LeaveClan");
                    LoadingCover.Show("leaveclan", "Leaving Clan...");
                });
        };

        // Evaluated once in Init, so the level notice does not change if the player levels up
        // while this screen exists.
        this.transform.Find("Popup").Find("LevelRestriction").SR().enabled = !LevelRestrictionMet();

        // The message input appears only while this is the open hub's current, initialized screen.
        this.transform.Find("InputText").Comp<InputText>().canShowFunc = () => {
            return Hub.showing() && SelectedAndInitted();
        };

        this.transform.Find("PostBtn").Comp<MouseDetector>().mouseDown = () => {
            PostMessage();
        };

        Refresh();
    }

    /// <summary>
    /// Posting requires the cooldown to allow it and full membership; a pledge does not count.
    /// FixText normalizes the text before it is read, the input is cleared before sending, and then
    /// the cooldown is recorded.
    /// </summary>
    void PostMessage() {
        if (Cooldowns.canPostClanMsg() && Me.inClan) {
            this.transform.Find("InputText").GetComponent<InputText>().FixText();
            string toPost = this.transform.Find("InputText").GetComponent<InputText>().inputText;
            this.transform.Find("InputText").GetComponent<InputText>().inputText = string.Empty;
            PIO.initConn.Send("PostClanMessage", toPost);
            Cooldowns.didPostClanMsg();
        }
    }

    /// <summary>
    /// Does nothing until INITTED, so updates that arrive before the first selection are ignored.
    /// Every call destroys and rebuilds all member slots and message chunks.
    /// </summary>
    public void Refresh() {
        if (INITTED) {
            //Remove Members
            foreach (GameObject memberSlot in memberSlots) {
                Object.Destroy (memberSlot);
            }
            memberSlots.Clear();

            if (Me.clanCentral.clan != null) {
                this.transform.Find("Tag").TMP().text = Me.clanCentral.clan.tag;
                numMembers = 0;
                numPledges = 0;
                for (int i = 0; i < Me.clanCentral.clan.users.Count; i++) {
                    // Rows are 0.32 apart from y 1.9. A pledge gets one extra row of offset,
                    // leaving a gap for the Requests header, which lines up only when pledges
                    // follow all members. Example: row 3 as a pledge sits at 1.9 − 0.96 − 0.32 =
                    // 0.62.
                    GameObject memberSlot = Spawn.GO(memberSlotPrefab, this.transform, -5f, 1.9f + -0.32f * i + (Me.clanCentral.clan.users[i].pledge ? -0.32f : 0f), -0.05f);
                    memberSlot.Comp<ClanMemberSlot>().Init(Me.clanCentral.clan.users[i]);

                    memberSlots.Add(memberSlot);

                    if (!Me.clanCentral.clan.users[i].pledge) numMembers++;
                    else numPledges++;

                    // The local player's entry sets leader status, and a pledge means not yet a
                    // member.
                    if (Me.clanCentral.clan.users[i].cuid == PIO.client.ConnectUserId) {
                        Me.clanLeader = Me.clanCentral.clan.users[i].leader;
                        Me.inClan = !Me.clanCentral.clan.users[i].pledge;
                    }
                }

                this.transform.Find("Requests").Comp<MeshRenderer>().enabled = numPledges > 0;

                // The sprite and collider are switched together, so the button is only clickable
                // while visible.
                this.transform.Find("LeaveClanBtn").SR().enabled = this.transform.Find("LeaveClanBtn").Comp<BoxCollider2D>().enabled = true;

                // The join/create popup is hidden by scaling it to zero and moving it to x = −1000
                // rather than by deactivating it.
                this.transform.Find("Popup").SetScale(0f); this.transform.Find("Popup").SetX(-1000f);
            } else {
                // Without a clan, both flags reset and the popup returns to scale 1 at x = 0.
                Me.inClan = Me.clanLeader = false;
                this.transform.Find("Tag").TMP().text = string.Empty;
                this.transform.Find("LeaveClanBtn").SR().enabled = this.transform.Find("LeaveClanBtn").Comp<BoxCollider2D>().enabled = false;
                this.transform.Find("Popup").SetScale(1f); this.transform.Find("Popup").SetX(0f);
            }

            //Remove Messages
            foreach (GameObject clanMessageChunk in clanMessageChunks) {
                Object.Destroy (clanMessageChunk);
            }
            clanMessageChunks.Clear();

            //Add Messages
            if (Me.clanCentral.clan != null) {
                // Messages stack upward from y −4.2, walking the list from its last entry back, so
                // the last message sits lowest. Each chunk's y is the running total after adding
                // its own height plus 0.1 spacing; for example, a 0.5-high last message lands at
                // −4.2 + 0.6 = −3.6. Chunks at 2.3 or above are deactivated.
                float h = -4.2f;
                float spacing = 0.1f;
                for (int i = (Me.clanCentral.clan.messages.Count - 1); i >= 0; i--) {
                    GameObject clanMessageChunk = Spawn.GO(clanMessageChunkPrefab, this.transform, -2.5f, 0f, -0.05f);
                    clanMessageChunk.Comp<ClanMessageChunk>().Init(Me.clanCentral.clan.messages[i], i);

                    float h_diff = clanMessageChunk.Comp<ClanMessageChunk>().GetHeight();
                    h += h_diff + spacing;
                    clanMessageChunk.SetActive(h < 2.3f);
                    clanMessageChunk.transform.SetY (h);

                    clanMessageChunks.Add(clanMessageChunk);
                }
            }
        }
    }

    /// <summary>
    /// Only sends RefreshClan; the layout is rebuilt by Refresh when ClanCentral.Updated fires.
    /// </summary>
    public override void Selected() {
        PIO.initConn.Send ("RefreshClan");
    }

    public override void Deselected() {}

    void Update() {
        if (SelectedAndInitted()) {
            // The scroller appears at 19 or more slots. Rows shift by pct × (count − 18), so with
            // pct at −1 the list moves up by exactly the rows beyond 18. With 25 slots that is 7
            // rows, putting row 0 at 1.9 + 2.24 = 4.14, outside the visible band of −6 to 2.8.
            this.transform.Find("Scroller").gameObject.SetActive(memberSlots.Count >= 19);
            this.transform.Find("Scroller").GetComponent<Scroller>().Scroll(Input.GetAxis("scroll") * 0.20f);
            float pct = this.transform.Find("Scroller").GetComponent<Scroller>().pct;

            for (int i = 0; i < memberSlots.Count; i++) {
                float j = 1.9f + -0.32f * (i + pct * (memberSlots.Count - 18f)) + (memberSlots[i].Comp<ClanMemberSlot>().member.pledge ? -0.32f : 0f);
                memberSlots[i].transform.SetY (j);
                memberSlots[i].SetActive(j <= 2.8f && j >= -6f);
            }

            // The Members header sits on row −1 and Requests on row numMembers, both based at
            // 1.68, which is 0.22 below the slot rows' 1.9, and both use the same visible band.
            float k = 1.68f - 0.32f * (-1f + pct * (memberSlots.Count - 18f));
            this.transform.Find("Members").SetY (k);
            this.transform.Find("Members").gameObject.SetActive(k <= 2.8f && k >= -6f);

            float l = 1.68f - 0.32f * (numMembers + pct * (memberSlots.Count - 18f));
            this.transform.Find("Requests").SetY (l);
            this.transform.Find("Requests").gameObject.SetActive(l <= 2.8f && l >= -6f);
        }
    }

    void FixedUpdate() {
        // Hover highlights reach 20% alpha at full hover.
        this.transform.Find("LeaveClanBtn").Find("Hover").SR().SetAlpha(this.transform.Find("LeaveClanBtn").Comp<MouseDetector>().hoverPct * 0.2f);
        this.transform.Find("Popup").Find("JoinBtn").Find("Hover").SR().SetAlpha(this.transform.Find("Popup").Find("JoinBtn").Comp<MouseDetector>().hoverPct * 0.2f);
        this.transform.Find("Popup").Find("CreateBtn").Find("Hover").SR().SetAlpha(this.transform.Find("Popup").Find("CreateBtn").Comp<MouseDetector>().hoverPct * 0.2f);

        // During cooldown the button shows postClanMsgCap − postClanMsg instead of POST and is
        // drawn at half alpha; it is hidden entirely for non-members.
        this.transform.Find("PostBtn").Find("Text").TMP().text = (Cooldowns.canPostClanMsg() ? "POST" : (Cooldowns.postClanMsgCap - Cooldowns.postClanMsg) + string.Empty);
        this.transform.Find("PostBtn").gameObject.SetActive(Me.inClan);
        this.transform.Find("PostBtn").SR().SetAlpha (Cooldowns.canPostClanMsg() ? 1f : 0.50f);
        this.transform.Find("PostBtn").Find("Text").TMP().SetAlpha (Cooldowns.canPostClanMsg() ? 1f : 0.50f);
    }

    /// <summary>
    /// Creating a clan requires XP level 5 or higher.
    /// </summary>
    public bool LevelRestrictionMet() {
        return Me.getXPLevel() >= 5;
    }

    /// <summary>
    /// Subscribing only while enabled means Refresh runs only while this screen object is active,
    /// which Hub allows only for the selected or previous screen.
    /// </summary>
    void OnEnable() {
        ClanCentral.Updated += Refresh;
    }

    void OnDisable() {
        ClanCentral.Updated -= Refresh;
    }
}
