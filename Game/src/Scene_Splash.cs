/*
 * Plays one of three splash animations picked at random, then loads the Connect scene. A counter
 * in FixedUpdate drives every animation. It starts at -50, which gives a pause of 50 fixed steps.
 * Each type uses timer ranges to fade, scale or hold the logo, glow and glass sprites, and calls
 * Done when its last range ends. In the editor, Init calls Done at once and skips the splash.
 */
using System;
using UnityEngine;

public class Scene_Splash : MonoBehaviour
{
	enum SplashType
	{
		Blip,
		Gun,
		Glass
	}
	
	GameObject LOGO;
	GameObject GLOW;
	GameObject GLASS;
	
	SplashType type;
	/// <summary>
	/// The timer counts from -50, so Glass starts at step 50 and Blip's sound plays at step 55.
	/// </summary>
	int timer = -50;
	
	void Start()
	{
		if( !Game.initted ) Application.LoadLevel( "Init" );
		else
		{
			LOGO = GameObject.Find( "LOGO" ).gameObject;
			LOGO.SR().SetAlpha( 0 );
			GLOW = GameObject.Find( "GLOW" ).gameObject;
			GLOW.SR().SetAlpha( 0 );
			GLASS = GameObject.Find( "SPRITE_glass" ).gameObject;
			GLASS.SR().enabled = false;
			
			var values = Enum.GetValues( typeof( SplashType ) );
			// The integer Range excludes its maximum, so each of the three types has an equal
			// chance.
			type = (SplashType)values.GetValue( UnityEngine.Random.Range( 0, values.Length ) );
			
			Init();
		}
	}
	
	void Init()
 	{
		if( type == SplashType.Blip )
		{
			GLOW.SR().color = new Color( 0, 0.2f, 0.4f, 0 );
		}
		else if( type == SplashType.Gun )
		{
			GLOW.SR().color = new Color( 1, 0, 0, 0 );
		}
		else if( type == SplashType.Glass )
		{
			LOGO.SR().SetAlpha( 1 );
			// Glass starts with the logo fully opaque but at zero scale, and it grows in from
			// there.
			LOGO.transform.SetScale( 0 );
			GLOW.SR().color = new Color( 0, 0, 0, 0 );
		}
		
		if( Application.isEditor ) Done();
	}
	
	void FixedUpdate()
	{
		// Start loaded Init when not initialised, so the sprite references are used only after
		// setup.
		if( Game.initted )
		{
			timer++;
		
			if( type == SplashType.Blip )
			{
				if( timer == 5 ) Audio.Play( Game.audio.bloop, Vector3.zero, 1f, 1f, false );
			
				// Blip fades and scales in up to 20, holds until 100, then fades out. At timer 110
				// this is EaseIn(1, 0, 0.5). After 120 it calls Done.
				if( timer <= 20 )
				{
					LOGO.SR().SetAlpha( KMath.EaseOut( 0, 1, timer / 20f ) );
					LOGO.transform.SetScale( KMath.EaseOut( 0.9f, 1, timer / 20f ) );
					GLOW.SR().SetAlpha( KMath.EaseOut( 0, 1, timer / 20f ) );
				}
				else if( timer <= 100 ){}
				else if( timer <= 120 )
				{
					LOGO.SR().SetAlpha( KMath.EaseIn( 1, 0, ( timer - 100 ) / 20f ) );
					GLOW.SR().SetAlpha( KMath.EaseIn( 1, 0, ( timer - 100 ) / 20f ) );
				}
				else Done();
			}
			else if( type == SplashType.Gun )
			{
				if( timer == 5 ) Audio.Play( Game.audio.shotgunReloadLong, Vector3.zero, 1f, 1f, false );
				
				if( timer == 40 )
				{
					Audio.Play( Game.audio.shotgunFire, Vector3.zero, 1f, 1f, false );
					GameObject.Find( "PART_sparks" ).Comp<ParticleSystem>().Emit( 40 );
					Camera.main.GetComponent<Shaker>().Shake( 50, 50 );
				}
				
				// Gun raises the red glow to 0.25 and then 0.5 alpha while reloading. The shot at
				// 40 shows the logo, and the glow then fades over 60 steps until 100, followed by
				// a 20-step logo fade.
				if( timer <= 7 ){}
				else if( timer <= 20 ) GLOW.SR().color = new Color( 1, 0, 0, 0.25f );
				else if( timer <= 40 ) GLOW.SR().color = new Color( 1, 0, 0, 0.5f );
				else if( timer <= 100 )
				{
					GLOW.SR().SetAlpha( KMath.EaseIn( 1, 0, ( timer - 40 ) / 60f ) );
					LOGO.SR().SetAlpha( 1 );
				}
				else if( timer <= 120 ) LOGO.SR().SetAlpha( KMath.EaseIn( 1, 0, ( timer - 100 ) / 20f ) );
				else Done();
			}
			else if( type == SplashType.Glass )
			{
				if( timer == 0 )
				{
					Audio.Play( Game.audio.whoosh, Vector3.zero, 1f, 1f, false );
				}
				if( timer == 20 )
				{
					Audio.Play( Game.audio.glass, Vector3.zero, 1f, 1f, false );
					GameObject.Find( "PART_sparks" ).Comp<ParticleSystem>().Emit( 40 );
					GameObject.Find( "PART_smoke_out" ).Comp<ParticleSystem>().Emit( 30 );
					GLASS.SR().enabled = true;
					Camera.main.GetComponent<Shaker>().Shake( 100, 100 );
				}
				
				// Glass scales the logo from 0 to 2 and turns it from 30 degrees to 0 by 20, when
				// the glass breaks. It eases back to scale 1 between 30 and 70, holds, then fades
				// logo and glass from 110 to 130.
				if( timer <= 0 ){}
				
				else if( timer <= 20 )
				{
					LOGO.transform.SetScale( KMath.EaseIn( 0, 2, timer / 20f ) );
					LOGO.transform.SetGlobalRotation( KMath.Linear( 30, 0, timer / 20f ) );
				}
				
				else if( timer <= 30){}
				else if( timer <= 70 )
				{
					LOGO.transform.SetScale( KMath.EaseBoth( 2, 1, ( timer - 30 ) / 40f ) );
				}
				
				else if( timer <= 110 ){}
				else if( timer <= 130 )
				{
					LOGO.SR().SetAlpha( KMath.Linear( 1, 0, ( timer - 110 ) / 20f ) );
					GLASS.SR().SetAlpha( KMath.Linear( 1, 0, ( timer - 110 ) / 20f ) );
				}
				else Done();
			}
		}
	}
	
	void Done()
	{
		Application.LoadLevel( "Connect" );
	}
}
