/*
 * Each Start spawns NumberOfNPC yellow "@" labels at the origin, as TextMeshPro components when
 * SpawnType is 0 and as legacy TextMesh components otherwise.
 */
using UnityEngine;

namespace TMPro.Examples
{
	public class Benchmark03 : MonoBehaviour
	{
		public int SpawnType;

		public int NumberOfNPC = 12;

		public Font TheFont;

		private void Awake()
		{
		}

		private void Start()
		{
			for (int i = 0; i < NumberOfNPC; i++)
			{
				// Any SpawnType other than 0, not only 1, takes the TextMesh path below.
				if (SpawnType == 0)
				{
					GameObject obj = new GameObject();
					obj.transform.position = new Vector3(0f, 0f, 0f);
					TextMeshPro textMeshPro = obj.AddComponent<TextMeshPro>();
					textMeshPro.alignment = TextAlignmentOptions.Center;
					textMeshPro.fontSize = 96f;
					textMeshPro.text = "@";
					textMeshPro.color = new Color32(byte.MaxValue, byte.MaxValue, 0, byte.MaxValue);
					continue;
				}
				GameObject obj2 = new GameObject();
				obj2.transform.position = new Vector3(0f, 0f, 0f);
				TextMesh textMesh = obj2.AddComponent<TextMesh>();
				// TheFont must be assigned for this path, since both its material and the font
				// itself are read; the renderer draws with the font's material.
				textMesh.GetComponent<Renderer>().sharedMaterial = TheFont.material;
				textMesh.font = TheFont;
				textMesh.anchor = TextAnchor.MiddleCenter;
				textMesh.fontSize = 96;
				textMesh.color = new Color32(byte.MaxValue, byte.MaxValue, 0, byte.MaxValue);
				textMesh.text = "@";
			}
		}
	}
}
