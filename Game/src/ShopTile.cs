/*
 * Base for shop tiles, each of which reports its width and height and fills itself from a PVItem.
 */
using UnityEngine;

public abstract class ShopTile:MonoBehaviour
{
	public abstract float wid { get; }
	public abstract float hei { get; }
	public abstract void Init(PVItem item);
}
