/*
 * Shows the clan name and lets a clan leader edit it in place. Clicking the wrench enters editing,
 * copies the current text into the input and focuses it. Pressing Enter shows the typed title,
 * leaves editing and sends it as ChangeClanName over PIO.initConn. Refresh sets which of the text,
 * wrench, input and backdrop are visible from the editing flag and Me.clanLeader, and it runs
 * again on each ClanCentral.Updated while the object is enabled.
 */
using UnityEngine;

public class HubClanTitle : MonoBehaviour {
	
	bool EDITING;
	
	void Start () {
		transform.Find("Input").Comp<InputText>().canShowFunc = ()=>{ return true; };
		transform.Find("Wrench").Comp<MouseDetector>().mouseDown = ()=>{
			WrenchClicked();
		};
		
		Refresh();
	}
	void WrenchClicked ()
	{
		if(Me.clanLeader)
		{
			EDITING = true;
			transform.Find("Input").Comp<InputText>().inputText = transform.Find("Text").TMP().text;
			Refresh();
			transform.Find("Input").Comp<InputText>().Focus();
		}
	}
	public void Refresh ()
	{
		// An empty name is shown when there is no clan.
		transform.Find("Text").TMP().text = Me.clanCentral.clan == null ? string.Empty : Me.clanCentral.clan.name;
		transform.Find("Text").Comp<MeshRenderer>().enabled = !EDITING;
		transform.Find("Wrench").Comp<SpriteRenderer>().enabled = !EDITING && Me.clanLeader;
		transform.Find("Wrench").Comp<BoxCollider2D>().enabled = !EDITING && Me.clanLeader;
		transform.Find("Input").Comp<InputText>().Active = EDITING && Me.clanLeader;
		transform.Find("ChangeBack").SR().enabled = EDITING && Me.clanLeader;
	}
	void SendNewTitle ()
	{
		string title = transform.Find("Input").Comp<InputText>().inputText;
		transform.Find("Text").TMP().text = title;
		EDITING = false;
		Refresh();
		
		PIO.initConn.Send("ChangeClanName",title);
	}

	void InfoChanged ()
	{
		Refresh();
	}
	void OnEnable ()
	{
		transform.Find("Input").Comp<InputText>().EnterPressed += SendNewTitle;
		ClanCentral.Updated += Refresh;
	}
	void OnDisable ()
	{
		// Unsubscribing is skipped when the Input child or its InputText can no longer be found.
		if(transform.Find("Input") != null && transform.Find("Input").Comp<InputText>() != null)
			transform.Find("Input").Comp<InputText>().EnterPressed -= SendNewTitle;
		ClanCentral.Updated -= Refresh;
	}
}
