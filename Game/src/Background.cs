/*
 * Builds a three-layer backdrop: each layer gets a random sprite and a random horizontal flip at
 * start. The layers are offset by the camera shake with shrinking factors for parallax, and tinted
 * to different darknesses from one color.
 */
using UnityEngine;

public class Background : kMonoBehaviour {
	
	public static Background instance;
	public Sprite[] lvl1s;
	public Sprite[] lvl2s;
	public Sprite[] lvl3s;
	
	
	// Use this for initialization
	void Awake () {
		instance = this;
	}
	
	void Start () {
		transform.Find("Lv1").SR().sprite = lvl1s.GetRamdomVal();
		transform.Find("Lv2").SR().sprite = lvl2s.GetRamdomVal();
		transform.Find("Lv3").SR().sprite = lvl3s.GetRamdomVal();
		// Random.Range(0,2) yields 0 or 1, so each layer has an even chance of being mirrored.
		transform.Find("Lv1").SetScale(Random.Range(0,2)==0? 1 : -1,1);
		transform.Find("Lv2").SetScale(Random.Range(0,2)==0? 1 : -1,1);
		transform.Find("Lv3").SetScale(Random.Range(0,2)==0? 1 : -1,1);
	}
	
	void LateUpdate(){
		transform.localScale = new Vector3(1,1,1);	//Just in case someone else messes with it ( I'm looking at you MAP!!))
	}
	
	public void UpdateParrelaxPos(){
		Vector3 offset = Camera.main.transform.Comp<Shaker>().getOffset();
		// Lv1 follows the shake offset at 90%, Lv2 at 70% and Lv3 at 50%, each also lowered by a
		// fixed amount.
		transform.Find("Lv1").SetXY(offset.x*.9f,-1+offset.y*.9f);
		transform.Find("Lv2").SetXY(offset.x*.7f,-1.8f+offset.y*.7f);
		transform.Find("Lv3").SetXY(offset.x*.5f,-2.5f+offset.y*.5f);
	}
	
	public void SetColor(Color color){
		// The base is dimmed to 60%, and the layers to 30%, 50% and 70%, so Lv1 is darkest.
		transform.SR().color = new Color(color.r*.6f,color.g*.6f,color.b*.6f);
		transform.Find("Lv1").SR().color = new Color(color.r*.3f,color.g*.3f,color.b*.3f);
		transform.Find("Lv2").SR().color = new Color(color.r*.5f,color.g*.5f,color.b*.5f);
		transform.Find("Lv3").SR().color = new Color(color.r*.7f,color.g*.7f,color.b*.7f);
	}
}
