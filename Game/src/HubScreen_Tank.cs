/*
 * Builds and drives the tank upgrade screen: a web of upgrade nodes, four attribute bars, a point
 * counter and a hover panel. Init sends one root upgrade from the center in each of the four
 * directions and recurses through children, placing a connector halfway along each step and a node
 * at its end. Refresh rereads Me.tankUpgrades into the bars, nodes, connectors and reset text, and
 * is subscribed to the upgrades' Updated event while enabled. Hovering a node fills the title,
 * description and blueprint and previews the attribute gain on a white bar. FixedUpdate fades that
 * panel in or out and spins the center.
 */
using UnityEngine;
using System.Collections.Generic;

public class HubScreen_Tank:HubScreen
{
	public static HubScreen_Tank instance;
	public Sprite bp_chassis;
	public Sprite bp_track;
	public Sprite bp_gun;
	public Sprite bp_luck;

	/// <summary>
	/// Ramps between -1 and 1 in FixedUpdate and serves as the hover panel's alpha.
	/// </summary>
	public float selectedAlpha = -1;
	public HubTankUpgradeSquare selected;
	public Color selectedColor = new Color(1,1,1,1);
	public GameObject nodePrefab;
	public GameObject connectorPrefab;
	public List<GameObject> nodes = new List<GameObject>();
	public List<GameObject> conns = new List<GameObject>();
	int timer;
	/// <summary>
	/// Length of one step from a node to its child in the web.
	/// </summary>
	float spacing = 0.56f;

	void Awake()
	{
		// Lets other objects reach this screen without a reference.
		HubScreen_Tank.instance = this;
	}
	public override void Init()
	{
		// Roots start at the center, head up, right, down and left in turn, and have no parent.
		spawnNode(Content.C_TANKUP.tankUpgrades[0],null,new Vector3(0,0,0),new Vector3(0,spacing,0));
		spawnNode(Content.C_TANKUP.tankUpgrades[1],null,new Vector3(0,0,0),new Vector3(spacing,0,0));
		spawnNode(Content.C_TANKUP.tankUpgrades[2],null,new Vector3(0,0,0),new Vector3(0,-1*spacing,0));
		spawnNode(Content.C_TANKUP.tankUpgrades[3],null,new Vector3(0,0,0),new Vector3(-1*spacing,0,0));

		Refresh();
	}
	void Refresh()
	{
		// Updated events that arrive before the base screen is INITTED change nothing.
		if (!INITTED) return;
		transform.Find("Attributes").transform.Find("ChassisBar").localScale = new Vector3(Me.tankUpgrades.attribPct("chassis"),1,1);
		transform.Find("Attributes").transform.Find("TrackBar").localScale = new Vector3(Me.tankUpgrades.attribPct("track"),1,1);
		transform.Find("Attributes").transform.Find("GunBar").localScale = new Vector3(Me.tankUpgrades.attribPct("gun"),1,1);
		transform.Find("Attributes").transform.Find("LuckBar").localScale = new Vector3(Me.tankUpgrades.attribPct("luck"),1,1);
		transform.Find("Web").transform.Find("Points").GetComponent<TextMesh>().text = "" + 	Me.tankUpgrades.numPoints();
		foreach (GameObject n in nodes)
			n.GetComponent<HubTankUpgradeSquare>().Refresh();
		foreach (GameObject c in conns)
			c.GetComponent<HubTankUpgradeConn>().Refresh();

		// Node colliders are on only while this screen is the selected one, so nodes of a hidden
		// screen do not take clicks.
		SetColliders(Hub.SelectedScreen()==gameObject);

		if (Me.tankUpgrades.skillResetWait > 0)
			transform.Find("UpgResetText").TMP().text = "You can reset upgrades again in " + Me.tankUpgrades.skillResetWait + " days";
		else
			transform.Find("UpgResetText").TMP().text = "You can only reset upgrades once a week";
		
		transform.Find("UpgResetBtn").Comp<HubTankUpgResetBtn>().Refresh();
	}
	public void HoverGear(HubTankUpgradeSquare gear)
	{
		selected = gear;
		transform.Find("Title").TMP().text = gear.d.getTitle();
		transform.Find("Desc").TMP().text = gear.d.getDesc();

		// Text starts fully transparent and FixedUpdate raises its alpha from selectedAlpha.
		transform.Find("Title").TMP().color = new Color(1,1,1,0);
		transform.Find("Desc").TMP().color = new Color(1,1,1,0);

		transform.Find("Blueprint").Find("SkillIcon").SR().enabled = gear.d.skill;
		transform.Find("Blueprint").Find("AttribCover").SR().enabled = !gear.d.skill;

		if (gear.d.skill)
			transform.Find("Blueprint").Find("SkillIcon").SR().sprite = gear.d.getIcon();
		else transform.Find("Blueprint").Find("AttribCover").SR().sprite = gear.d.attributeKey=="chassis"?bp_chassis:gear.d.attributeKey=="track"?bp_track:gear.d.attributeKey=="gun"?bp_gun:bp_luck;

		// Resetting to -1 restarts the fade for each new hover.
		selectedAlpha = -1;
		// TitleBack eases toward the accent at 20% alpha.
		selectedColor = gear.d.accent; selectedColor.a = 0.2f;

		// Only the white bar matching the hovered attribute upgrade is shown; its width is the
		// current fraction plus num/40, so num 4 on a 0.5 bar previews 0.6.
		transform.Find("Attributes").transform.Find("ChassisBarWhite").SR().enabled = (!gear.d.skill && gear.d.attributeKey == "chassis");
		transform.Find("Attributes").transform.Find("ChassisBarWhite").SR().SetAlpha(0);
		transform.Find("Attributes").transform.Find("ChassisBarWhite").transform.SetScale(Me.tankUpgrades.attribPct("chassis")+gear.d.num/40f,1);
		transform.Find("Attributes").transform.Find("TrackBarWhite").SR().enabled = (!gear.d.skill && gear.d.attributeKey == "track");
		transform.Find("Attributes").transform.Find("TrackBarWhite").SR().SetAlpha(0);
		transform.Find("Attributes").transform.Find("TrackBarWhite").transform.SetScale(Me.tankUpgrades.attribPct("track")+gear.d.num/40f,1);
		transform.Find("Attributes").transform.Find("GunBarWhite").SR().enabled = (!gear.d.skill && gear.d.attributeKey == "gun");
		transform.Find("Attributes").transform.Find("GunBarWhite").SR().SetAlpha(0);
		transform.Find("Attributes").transform.Find("GunBarWhite").transform.SetScale(Me.tankUpgrades.attribPct("gun")+gear.d.num/40f,1);
		transform.Find("Attributes").transform.Find("LuckBarWhite").SR().enabled = (!gear.d.skill && gear.d.attributeKey == "luck");
		transform.Find("Attributes").transform.Find("LuckBarWhite").SR().SetAlpha(0);
		transform.Find("Attributes").transform.Find("LuckBarWhite").transform.SetScale(Me.tankUpgrades.attribPct("luck")+gear.d.num/40f,1);
	}
	public void UnhoverGear(HubTankUpgradeSquare gear)
	{
		// Clearing happens only when the node being left is the one shown, so an exit from an
		// earlier node arriving after a newer hover does not blank the panel.
		if (selected == gear)
		{
			selected = null;
			transform.Find("Title").TMP().text = "";
			transform.Find("Desc").TMP().text = "";
			transform.Find("Attributes").transform.Find("ChassisBarWhite").SR().enabled = false;
			transform.Find("Attributes").transform.Find("TrackBarWhite").SR().enabled = false;
			transform.Find("Attributes").transform.Find("GunBarWhite").SR().enabled = false;
			transform.Find("Attributes").transform.Find("LuckBarWhite").SR().enabled = false;
		}
	}
	/// <summary>
	/// pos is the parent node's position and dir the step toward this node; the connector sits at
	/// the midpoint, 0.1 behind in z, and the node at the full step. One child continues straight;
	/// two children branch right then left; three branch right, straight and left.
	/// </summary>
	void spawnNode(TankUpgradeDef d, TankUpgradeDef parent,Vector3 pos, Vector3 dir){
		pos+=dir/2f;
		GameObject conn = Spawn.GO(connectorPrefab,transform.Find("Web"),pos.x,pos.y,pos.z+0.1f);
		conn.GetComponent<HubTankUpgradeConn>().Init(d,parent,dir);
		conns.Add(conn);
		pos+=dir/2f;
		GameObject node = Spawn.GO(nodePrefab,transform.Find("Web"),pos.x,pos.y,pos.z);
		node.GetComponent<HubTankUpgradeSquare>().Init(d,parent); 
		nodes.Add(node);
		if (d.children==null)
			return;
		if (d.children.Length == 1)
			spawnNode(d.children[0],d,pos,new Vector3(dir.x,dir.y,dir.z));
		else if (d.children.Length == 2){
			spawnNode(d.children[0],d,pos,Rot90(Rot90(Rot90(dir))));
			spawnNode(d.children[1],d,pos,Rot90(dir));
		} else if (d.children.Length == 3){
			spawnNode(d.children[0],d,pos,Rot90(Rot90(Rot90(dir))));
			spawnNode(d.children[1],d,pos,new Vector3(dir.x,dir.y,dir.z));
			spawnNode(d.children[2],d,pos,Rot90(dir));
		}
	}
	/// <summary>
	/// Turns a vector 90 degrees counterclockwise in the xy plane and drops z, so (0,1) becomes
	/// (-1,0); three turns give a clockwise quarter turn, so (0,1) becomes (1,0).
	/// </summary>
	Vector3 Rot90(Vector3 v)
	{
		return new Vector3(v.y*-1,v.x, 0);
	}
	public override void Selected(){
		Refresh();
	}
	/// <summary>
	/// Only the colliders are switched off; the panel keeps its last contents.
	/// </summary>
	public override void Deselected(){
		SetColliders(false);
	}
	void SetColliders(bool en)
	{
		foreach (GameObject n in nodes)
			n.Comp<CircleCollider2D>().enabled = en;
	}
	void FixedUpdate()
	{
		if (!SelectedAndInitted() || !Game.initted || Me.tankUpgrades==null) return;
		timer++;
		// While unspent points remain, the center's angle follows -timer and keeps turning; with
		// none it snaps back to 0.
		if (Me.tankUpgrades.numPoints() > 0)
			transform.Find("Web").transform.Find("Center").transform.rotation = GO.Rotation(-1*timer);
		else
			transform.Find("Web").transform.Find("Center").transform.rotation = GO.Rotation(0);
		// Moves 0.2 per tick toward 1 while a node is hovered and toward -1 otherwise, so from -1
		// it reaches 0 after 5 ticks and 1 after 10.
		selectedAlpha = Mathf.Max(-1,Mathf.Min(1,(selected!=null)?selectedAlpha + 0.2f : selectedAlpha - 0.2f));

		transform.Find("Title").TMP().SetAlpha(selectedAlpha);
		transform.Find("Desc").TMP().SetAlpha(selectedAlpha);
		transform.Find("Blueprint").Find("SkillIcon").SR().SetAlpha(selectedAlpha);
		transform.Find("Blueprint").Find("AttribCover").SR().SetAlpha(selectedAlpha);
		// TitleBack moves 20% of the way each tick toward the accent while alpha is positive, or
		// else toward transparent grey.
		transform.Find("TitleBack").SR().color = Color.Lerp(transform.Find("TitleBack").SR().color,selectedAlpha>0?selectedColor:new Color(0.5f,0.5f,0.5f,0),0.2f);

		transform.Find("Attributes").transform.Find("ChassisBarWhite").SR().SetAlpha(selectedAlpha);
		transform.Find("Attributes").transform.Find("TrackBarWhite").SR().SetAlpha(selectedAlpha);
		transform.Find("Attributes").transform.Find("GunBarWhite").SR().SetAlpha(selectedAlpha);
		transform.Find("Attributes").transform.Find("LuckBarWhite").SR().SetAlpha(selectedAlpha);

	}
	void OnEnable()
	{
		// If the game is not ready at enable time, no subscription is made and Refresh runs only
		// through Selected.
		if (!Game.initted || Me.tankUpgrades==null) return;
		Me.tankUpgrades.Updated+=Refresh;
    }
    void OnDisable()
    {
		// Matches the unsubscription to the guard used in OnEnable.
		if (!Game.initted || Me.tankUpgrades==null) return;
		Me.tankUpgrades.Updated-=Refresh;
    }
}
