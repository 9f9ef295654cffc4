/*
 * Sets up the room scene and lists players. If no init connection exists, Start sends the player
 * back to Init. Otherwise it finds Root, sets the music, fires InfoChanged, resets the agreed
 * wager, and shows a loading cover when a tournament connection is up. Every info change rebuilds
 * the player slots from scratch.
 */
using System.Collections.Generic;
using UnityEngine;

public class Scene_RoomC : kMonoBehaviour
{
	public static Scene_RoomC instance;
	public static Transform root;
	public GameObject playerSlot_prefab;
	public GameObject aiSlot_prefab;
	public GameObject additionalTankSlot_prefab;
	public GameObject waitingSlot_prefab;
	public GameObject blankSlot_prefab;
	public GameObject roomOption_prefab;
	
	List<GameObject> playerSlots = new List<GameObject>();
	
	void Awake()
	{
		instance = this;
	}
	
	void Start()
	{
		if( PIO.initConn == null ) Application.LoadLevel( "Init" );
		else
		{
			root = GameObject.FindGameObjectWithTag( "Root" ).transform;
			
			Audio.UpdateMusicState( 1 );
			// OnEnable has already subscribed GameInfoChanged, so this call builds the first set
			// of slots.
			Game.CallInfoChanged();
			Me.agreedWager = 0;//in case they pressed cancel last time
			
			if( PIO.tournamentConn != null && PIO.tournamentConn.Connected ) LoadingCover.Show( "tourneymatchstart", "Starting Match..." );
		}
	}
	
	void FixedUpdate()
	{
		
	}
	
	void GameInfoChanged()
	{
		// Old slots are destroyed before a fresh list is built, so slots never pile up.
		for( int i = playerSlots.Count - 1; i >= 0; i-- ) Destroy( playerSlots[i] );
		playerSlots = new List<GameObject>();
		
		// At most eight slots are built, 0.66 units apart going down. Players past the eighth get
		// no slot.
		for( int i = 0; i < 8; i++ )
		{
			if( i < Game.players.Count )
			{
				GameObject player = Spawn.GO( playerSlot_prefab, root.Find("PlayerSlots").transform, 0, -0.66f * i, 0 );
				player.GetComponent<PlayerSlotC>().init( Game.players[i] );
				playerSlots.Add( player );
			}
		}
	}
	
	void OnEnable()
	{
		Game.InfoChanged += GameInfoChanged;
	}
	void OnDisable()
	{
		Game.InfoChanged -= GameInfoChanged;
	}
}
