// Stand-in for the sprite-mask asset's SpriteMask script the game expects in the global namespace: it masks nothing.
using UnityEngine;
using UnityEngine.Rendering;

public class SpriteMask : MonoBehaviour
{
	public void doUpdateSprite(Transform t, CompareFunction comp, int stencil) { }
}
