/*
 * Plays firework sounds by comparing each frame's particle count with the last: a drop plays the
 * boom at 0.5, a rise the launch at 0.2.
 */
using UnityEngine;

public class TourneyFireworksSounds : MonoBehaviour {
	
	private int _numberOfParticles = 0;
	
	// Update is called once per frame
	private void Update () {
		int numberOfParticles = transform.PS().particleCount;
		
		if (numberOfParticles < _numberOfParticles) {
			//boom
			Audio.Play(Game.audio.fireworkBoom, Vector3.zero, 0.5f);
		}else if (numberOfParticles > _numberOfParticles) {
			//pop
			Audio.Play(Game.audio.fireworkLaunch, Vector3.zero, 0.2f);
			
		}
		
		_numberOfParticles = numberOfParticles;
	}
}
