/*
 * Stops the coroutines on the main camera's LoadingScreen, starts its FadeToBlack, then checks
 * each frame and loads SceneID once its fadeCol alpha is exactly 1. The F key toggles fullscreen.
 */
using UnityEngine;
using System.Collections;

public class LoadSceneButton : MonoBehaviour {
	
	public int SceneID;
	LoadingScreen LS;
	void Start()
	{
		LS = Camera.main.gameObject.GetComponent<LoadingScreen>();
	}
	public void StartLoading()
	{
		LS.StopAllCoroutines();
		StartCoroutine(LS.FadeToBlack());
		StartCoroutine(Load());
	}
	
	 void Update() {
        if (Input.GetKeyDown(KeyCode.F))
        {
         	Screen.fullScreen = !Screen.fullScreen;          
        }
	}
	IEnumerator Load()
	{
		while(true)
		{
			if(LS.fadeCol.a != 1)
			{
				yield return new WaitForSeconds (Time.deltaTime);
			}
			else
			{
				Application.LoadLevel(SceneID);
			
				yield break;
			}
		}
	}
}
