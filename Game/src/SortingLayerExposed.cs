/*
 * A component that declares no fields or methods.
 */
using UnityEngine;
using UnityEngine.Rendering;

public class SortingLayerExposed : MonoBehaviour
{
}
