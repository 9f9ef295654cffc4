/*
 * A mission entry in the single-player lobby. Init fills its title, XP reward, completion check
 * and terrain preview from a mission definition. Mouse enter and click events are passed on to
 * Slider_Singleplayer by box index, and StartMission launches the mission only if it is unlocked.
 */
using UnityEngine;
using DG.Tweening;

public class LobbyMissionBox : kMonoBehaviour
{
	MissionDef def;
	int boxIndex;
	
	public float controllerSel = 0f;
	float hoverPct = 0f;
	
	void Start()
	{
		// Registers OnMouseDown as the gamepad action, so selecting this box with a controller
		// acts like a mouse click.
		GamePadPOI.Add(gameObject, OnMouseDown);
	}
	
	public void Init(MissionDef d, int boxIndex)
	{
		this.def = d;
		this.boxIndex = boxIndex;
		transform.Find("Name").TMP().text = d.title + "";
		transform.Find("XP").TMP().text = d.xpReward + "";
		// The XP label and the check sprite never show together: XP shows until the mission is
		// complete, then the check replaces it.
		transform.Find("XP").GetComponent<Renderer>().enabled = !Me.missionControl.isComplete(d.set, d.num);
		transform.Find("Check").SR().enabled = Me.missionControl.isComplete(d.set, d.num);
		transform.Find("Map").GetComponent<MiniTerrain>().Draw(d.map, d.color == null ? null : new ThemeDef(new Color(d.color.r, d.color.g, d.color.b), null, false));
	}
	
	public void StartMission()
	{
		if(def.isUnlocked())
		{
			Audio.Play(Game.audio.menu, Vector3.zero);
			Scene_Lobby.instance.StartMission(def.set, def.num);
		}
	}
	
	public void OnMouseEnter()
	{
		Audio.Play(Game.audio.hover, Vector3.zero);
		Slider_Singleplayer.MouseEntered(boxIndex);
	}
	
	public void OnMouseDown()
	{
		Slider_Singleplayer.MouseClicked(boxIndex);
	}
	
	void FixedUpdate()
	{
		// controllerSel is never set in this class; each physics step it is used as the hover
		// sprite's alpha, so 0 hides the highlight and 1 shows it fully.
		transform.Find("Hover").SR().color = new Color(1, 1, 1, controllerSel);
	}
}
