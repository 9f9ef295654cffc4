// The host's scene table: the Hub prefab (the hub's tabs and their screens), which Scene_Init hands to Hub.
using UnityEngine;

namespace Host
{
	static partial class Scenes
	{
		static GameObject HubPrefab() => Prefab<Hub>("Hub", h => {
			h.hubTabPrefab = Prefab("HubTab", typeof(HubTab));
			h.settingsScreenPrefab = Prefab("Hub_Settings", typeof(HubScreen_Settings));
			h.progressScreenPrefab = Prefab("Hub_Progress", typeof(HubScreen_Progress));
			h.tankScreenPrefab = Prefab("Hub_Tank", typeof(HubScreen_Tank));
			h.partsScreenPrefab = Prefab("Hub_Parts", typeof(HubScreen_Parts));
			h.weaponsScreenPrefab = Prefab("Hub_Weapons", typeof(HubScreen_Weapons));
			h.itemsScreenPrefab = Prefab("Hub_Items", typeof(HubScreen_Items));
			h.challengesScreenPrefab = Prefab("Hub_Challenges", typeof(HubScreen_Challenges));
			h.clanScreenPrefab = Prefab("Hub_Clan", typeof(HubScreen_Clan));
			h.shopScreenPrefab = Prefab("Hub_Shop", typeof(HubScreen_Shop));
			h.songScreenPrefab = Prefab("Hub_Songs");
			h.transform.Find("X").gameObject.AddComponent<MouseDetector>();
		});
	}
}
