/*
 * Controls the room scene. On start it goes back to the Init scene if there is no initial
 * connection; otherwise it sets the music, raises an info change and focuses the chat input. Each
 * Game.InfoChanged rebuilds eight slots from top to bottom: players, then additional tanks, then
 * AIs, then waiting slots up to the cap, then blanks. It also handles ready with wager
 * confirmation, team cycling, leaving and Steam invites over the game connection.
 */
using Steamworks;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Scene_Room : kMonoBehaviour
{
	public static Scene_Room instance;

	public GameObject playerSlot_prefab;

	public GameObject aiSlot_prefab;

	public GameObject additionalTankSlot_prefab;

	public GameObject waitingSlot_prefab;

	public GameObject blankSlot_prefab;

	public GameObject roomOption_prefab;

	public Sprite menuBtnReadyCheckYes;

	public Sprite menuBtnReadyCheckNo;

	private List<GameObject> playerSlots = new List<GameObject>();

    private void Awake()
    {
		instance = this;
    }

    private void Start()
	{
		if (PIO.initConn == null)
		{
			Application.LoadLevel("Init");
			return;
		}
		Audio.UpdateMusicState(1);
		// OnEnable has already subscribed GameInfoChanged, so this call builds the slot list right
		// away.
		Game.CallInfoChanged();
		GameObject.Find("ChatBox").transform.Find("InputText").Comp<InputText>().Focus();
		// The agreed wager is reset on entering the room, so any wager has to be confirmed again.
		Me.agreedWager = 0;
		if(PIO.tournamentConn != null && PIO.tournamentConn.Connected)
        {
			LoadingCover.Show("tourneymatchstart", "Starting Match...");
        }
    }

	private void FixedUpdate()
	{
		// Chat input is disabled while a transition is showing.
		GameObject.Find("ChatBox").transform.Find("InputText").Comp<InputText>().enabled = !Transition.isShowing();
	}

	private void GameInfoChanged()
	{
		// Every info change destroys all old slots and starts a fresh list.
		for (int i = this.playerSlots.Count - 1; i >= 0; i--)
		{
			UnityEngine.Object.Destroy(this.playerSlots[i]);
		}
		this.playerSlots = new List<GameObject>();
		// With 3 players, 1 extra tank, 2 AIs and a cap of 7, slots 0-2 are players, 3 is the
		// tank, 4-5 are AIs, 6 is waiting and 7 is blank; each slot sits 0.66 lower than the one
		// before.
		for (int i = 0; i < 8; i++)
		{
			GameObject slot;
			if (i < Game.players.Count)
			{
				slot = Spawn.GO(this.playerSlot_prefab, GameObject.Find("PlayerSlots").transform, 0f, -0.66f * (float)i);
				slot.GetComponent<PlayerSlot>().init(Game.players[i]);
				this.playerSlots.Add(slot);
			}
			else if (i - Game.players.Count < Game.additionalTanks.Count)
			{
				slot = Spawn.GO(this.additionalTankSlot_prefab, GameObject.Find("PlayerSlots").transform, 0f, -0.66f * (float)i);
				slot.GetComponent<AdditionalTankSlot>().init(Game.additionalTanks[i - Game.players.Count]);
				this.playerSlots.Add(slot);
			}
			else if (i - Game.players.Count - Game.additionalTanks.Count < Game.ais.Count)
			{
				slot = Spawn.GO(this.aiSlot_prefab, GameObject.Find("PlayerSlots").transform, 0f, -0.66f * (float)i);
				slot.GetComponent<AISlot>().init(Game.ais[i - Game.players.Count - Game.additionalTanks.Count]);
				this.playerSlots.Add(slot);
			}
			else if (i < Game.options.cap)
			{
				slot = Spawn.GO(this.waitingSlot_prefab, GameObject.Find("PlayerSlots").transform, 0f, -0.66f * (float)i);
				this.playerSlots.Add(slot);
			}
			else
			{
				slot = Spawn.GO(this.blankSlot_prefab, GameObject.Find("PlayerSlots").transform, 0f, -0.66f * (float)i);
				this.playerSlots.Add(slot);
			}
		}
		// The controller list is redrawn only after the new slots exist.
		RoomControllerList.instance.Redraw();
	}

	public void PressedReady()
    {
		if(Cooldowns.canSendReady())
        {
			// Confirmation is needed only when becoming ready with a positive wager above the one
			// already agreed; unreadying or an agreed wager skips the dialog.
			if (!Game.me.ready && Game.options.wager > 0 && Game.options.wager > Me.agreedWager)
			{
				if (Me.gearStash.gears >= Game.options.wager)
				{
					// The dialog's No does nothing; Yes records the wager as agreed, so the next
					// press skips the prompt.
					PopupDialog.Show("Wager " + Game.options.wager + " Gear" + ((Game.options.wager > 1) ? "s" : string.Empty) + "?", "No", delegate
					{

					}, "Yes", delegate
					{
						Me.agreedWager = Game.options.wager;
						ToggleReady();
					});
                }
                else
                {
					GameMessage.Show("You do not have enough gears to wager.");
                }
            }
            else
            {
				ToggleReady();
            }
		}
    }

	private void ToggleReady()
    {
		Audio.Play(Game.audio.menu, Vector3.zero);
		// The cooldown is recorded before sending. The message requests the opposite of the
		// current ready state and doesn't change it locally.
		Cooldowns.didSendReady();
		PIO.gameConn.Send("Ready", new object[] { !Game.me.ready });
	}

	public void CycleTeamChoice()
	{
		if (Game.me != null)
		{
			// Teams cycle 0, 1, 2, 0. A full team is skipped once, and if the team after it is
			// also full, nothing is sent; from team 2 with team 0 full, team 1 is requested.
			int team = (Game.me.team + 1) % 3;
			if (PlayerSlot.isTeamFull(team))
			{
				team = (team + 1) % 3;
			}
			if (!PlayerSlot.isTeamFull(team))
			{
				PIO.gameConn.Send("ChooseTeam", new object[]
				{
					team
				});
			}
		}
	}

	public void LeaveGame()
	{
		LoadingCover.Show("leavegame", "Leaving Game...");
		PIO.gameConn.Disconnect();
	}

	public void InviteFriend()
	{
		// Opens the Steam overlay invite dialog for the game's lobby ID.
		SteamFriends.ActivateGameOverlayInviteDialog(Game.getLobbySteamID());
	}

	private void OnEnable()
	{
		Game.InfoChanged += GameInfoChanged;
	}

	private void OnDisable()
	{
		Game.InfoChanged -= GameInfoChanged;
	}
}
