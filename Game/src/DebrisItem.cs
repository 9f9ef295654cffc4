/*
 * Tints a rock to the map color. Each frame it lifts the rock back up if it sinks more than 2.5
 * map units below the ground at its x, leaving it 1.5 below the ground.
 */
using UnityEngine;
public class DebrisItem : MonoBehaviour
{
	private void Start ()
	{
		this.ResetColor ();
	}

	public void ResetColor ()
	{
		transform.SR ().color = Map.color;
	}

	private void Update ()
	{
		if (Map.worldToMapY (transform.position.y / 10) < Map.mapY (Map.worldToMapX (transform.position.x / 10)) - 2.5f) {
			transform.SetGlobalY (Map.toWorldY (Map.mapY (Map.worldToMapX (transform.position.x / 10)) - 1.5f) * 10);
		}
	}
}
