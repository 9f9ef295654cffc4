/*
 * Builds a speech bubble at the sending tank. Init sets the text, blue with a "[T] " prefix for
 * team messages, measures it, then sizes and places the middle, side strips, corners, shadow and
 * nub around it. FixedUpdate counts ticks only while a tank is attached.
 */
using UnityEngine;

public class ChatBubble : kMonoBehaviour {
	
	float RAD = 0.04f;
	
	public Tank t;
	public ChatMessage message;
	float PADDING_X;
	float PADDING_Y;
	public float wid;
	public float hei;
	public int timer;
	
	// Use this for initialization
	void Start () {
	}
	
	public void Init(ChatMessage m){
		message = m;
		t = Game.round.getTank(m.cuid);
		// A sender with no tank, or no tank object, gets no bubble; the object destroys itself.
		if(t == null || t.mc == null){
			Destroy(gameObject);
		}else{
			transform.position = new Vector3(t.mc.transform.position.x,t.mc.transform.position.y,0);
			
			transform.SetScale(0);
			// A message counts as team only when its first extra value is the bool true.
			bool team = m.extra != null && m.extra.Length > 0 && m.extra[0] is bool && (bool)m.extra[0];
			transform.Find("Text").GetComponent<TMPro.TextMeshPro>().text = (team? "[T] " : "")+m.txt;
			transform.Find("Text").GetComponent<TMPro.TextMeshPro>().color = team? new Color(0,.4f,.8f) : new Color(0,0,0);
			// Forces a mesh rebuild so the bounds read next reflect the new text.
			transform.Find("Text").GetComponent<TMPro.TextMeshPro>().ForceMeshUpdate();
			wid = transform.Find("Text").GetComponent<TMPro.TextMeshPro>().bounds.size.x + PADDING_X*2;
			hei = transform.Find("Text").GetComponent<TMPro.TextMeshPro>().bounds.size.y + PADDING_Y*2;
			
			// Caps the bubble at 4 by 2 world units, whatever the text size.
			wid = Mathf.Min(wid,4);
			hei = Mathf.Min(hei,2);
			transform.Find("Mid").localScale = new Vector3(wid,hei+RAD*2,1);
			
			// The side strips are RAD wide and sit just outside the middle. The corners go
			// clockwise from top-right: C1, C4, C3, C2.
			transform.Find("Left").localPosition = new Vector3(-1*wid/2-RAD/2,0,0);
			transform.Find("Left").localScale = new Vector3(RAD,hei,1);
			
			transform.Find("Right").localPosition = new Vector3(wid/2+RAD/2,0,0);
			transform.Find("Right").localScale = new Vector3(RAD,hei,1);
			
			transform.Find("C1").localPosition = new Vector3(wid/2,hei/2,0);
			transform.Find("C2").localPosition = new Vector3(-1*wid/2,hei/2,0);
			transform.Find("C3").localPosition = new Vector3(-1*wid/2,-1*hei/2,0);
			transform.Find("C4").localPosition = new Vector3(wid/2,-1*hei/2,0);
			
			transform.Find("Shadow").SetScale(wid / 1.5f, hei / 0.55f);
			
			transform.Find("Nub").localPosition = new Vector3(0,-1*hei/2-0.04f,0);
			
		}
	}
	
	void FixedUpdate () {
		if(t != null){
			timer ++;
		}
	}
}
