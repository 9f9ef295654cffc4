/*
 * The tournament lobby scene. Without a client it goes back to Init. Until a bracket exists, it
 * shows a Loading panel with the joined teams against the cap, updated on each
 * Tournament.InfoChanged. Once the finals have a winner, every one-second tick adds to
 * Tournament.resetTimer.
 */
using UnityEngine;

public class Scene_Tournament : kMonoBehaviour
{
	GameObject root;
	
	void Start()
	{
		if( PIO.client == null ) Application.LoadLevel( "Init" );
		else
		{
			root = GameObject.FindGameObjectWithTag( "Root" );
			
			Refresh();
		}
	}
	
	void Refresh()
	{
		root.transform.Find( "Loading" ).gameObject.SetActive( Tournament.bracket == null );
		// For example, 3 teams with a cap of 8 shows "(3/8)".
		if( Tournament.bracket == null ) root.transform.Find( "Loading" ).Find( "Players" ).TMP().text = "(" + Tournament.teams.Count + "/" + Tournament.options.cap + ")";
	}
	
	void OneSec()
	{
		if( Tournament.bracket != null && Tournament.bracket.finals.winner != null ) Tournament.resetTimer++;
	}
	
	void OnEnable()
	{
		Tournament.InfoChanged += Refresh;
		Timers.OneSec += OneSec;
	}
	void OnDisable()
	{
		Tournament.InfoChanged -= Refresh;
		Timers.OneSec -= OneSec;
	}
}
