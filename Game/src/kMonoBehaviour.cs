/*
 * A base behaviour with shorthand properties for the sprite and text components. Each access looks
 * the component up again.
 */
using UnityEngine;

public class kMonoBehaviour : MonoBehaviour{
	public SpriteRenderer spriteRenderer{get{return this.GetComponent<SpriteRenderer>();}}
	public TextMesh textMesh{get{return this.GetComponent<TextMesh>();}}
}
