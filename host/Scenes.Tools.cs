// The host's scene table: the map editor.
using UnityEngine;

namespace Host
{
	static partial class Scenes
	{
		static void MapEditor()
		{
			MainCamera();
			Obj<MapCreator>("MapCreator", null, m => {
				m.mapStr = "";
				m.tankPrefab = Prefab("EditorTank");
				m.targetPrefab = Prefab("EditorTarget");
			});
			Obj("Mode");
		}
	}
}
