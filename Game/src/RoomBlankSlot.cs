/*
 * Component with empty Start, Update and click handlers, so it adds no behavior.
 */
using UnityEngine;

public class RoomBlankSlot : kMonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnMouseDown()
	{
	}
}
