/*
 * A goal post for the soccer mode. Each frame it is pinned to the left or right edge of the map.
 * Once the round and local player exist, it is tinted once: green for the goal on the local team's
 * side, red for the other. Goal bursts particles and plays the bad sound when the scored-on goal
 * is on the local team's side.
 */
using UnityEngine;

public class SHOCCER_Goal : MonoBehaviour
{
	public bool left;
	public bool green;
	
	bool SetColorYet;
	
	public void Init( bool left )
	{
		this.left = left;
		// Particles face inward: +90 degrees about Y for the left goal, -90 for the right.
		transform.Find( "GoalParticles" ).rotation = Quaternion.Euler( left ? new Vector3( 0, 90, 0 ) : new Vector3( 0, -90, 0 ) );
	}
	
	public void Goal()
	{
		transform.Find( "GoalParticles" ).PS().Emit( 50 );
		Audio.Play( ( MyTeamOnLeftSide() == left ) ? Game.audio.soccergoalbad : Game.audio.soccergoalgood, Vector3.zero, 1f, 1f, false );
	}
	
	public bool MyTeamOnLeftSide()
	{
		// Any team other than 1 or 2 returns false and is treated as the right side.
		return ( ( Game.round.mainMe.team == 1 && Game.round.team1OnLeftSide ) || ( Game.round.mainMe.team == 2 && !Game.round.team1OnLeftSide ) );
	}
	
	void Update()
	{
		if( !SetColorYet && Game.round != null && Game.round.mainMe != null )
		{
			green = ( MyTeamOnLeftSide() == left );
			
			Color c = green ? Color.green : Color.red;
			c.a = 0.75f;
			transform.Find( "Goal" ).SR().color = c.Lighten( 2 );
			transform.Find( "Shines" ).PS().startColor = c;
			transform.Find( "GoalParticles" ).PS().startColor = c;
			
			SetColorYet = true;
		}
		
		// Map x 0 and 1000 are the two edges; y follows the terrain height there.
		if( left ) transform.SetXY( Map.toWorldX( 0 ), Map.toWorldY( Map.mapY( 0 ) ) );
		else transform.SetXY( Map.toWorldX( 1000 ), Map.toWorldY( Map.mapY( 1000 ) ) );
	}
}
