/*
 * Draws tex at its own pixel size, Offset.x from the right edge, or from the left when fromLeft is
 * set, with its top Offset.y above the bottom.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class TextureOverlay : MonoBehaviour {
	public Texture2D tex;
	public Vector2 Offset;
	public bool fromLeft;
	void OnGUI()
	{
		if(!fromLeft)
		GUI.DrawTexture(new  Rect(Screen.width - Offset.x, Screen.height - Offset.y,tex.width,tex.height),tex);
		else
		GUI.DrawTexture(new  Rect(Offset.x, Screen.height - Offset.y,tex.width,tex.height),tex);
	}
}
