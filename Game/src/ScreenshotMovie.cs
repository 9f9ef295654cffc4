using UnityEngine;
using System.IO;

public class ScreenshotMovie : MonoBehaviour {
	private bool FILMING = false;
	public string folder = "ScreenshotMovieOutput";
	
	public int frameRate = 60;
	
	public int sizeMultiplier = 1;
	
	string realFolder = "";
	
	void Start () {
	}
	
	/// <summary>
	/// Fixes game time at frameRate per captured frame. A new folder is made with a suffix such as
	/// 1 or 2 when the name is taken.
	/// </summary>
	void SetUp() {
		// Set the playback framerate (real time will not relate to game time after this).
		Time.captureFramerate = frameRate;
		// Create the folder
		realFolder = folder;
		int i = 1;
		while (Directory.Exists(realFolder)) {
			realFolder = folder + i;
			i++;
		}
		Directory.CreateDirectory(realFolder);
	}
	
	// Update is called once per frame
	void Update () {
		
		// Editor only. P toggles filming and tells the game server about it.
		if (Application.isEditor && Input.GetKeyDown(KeyCode.P)) {
			FILMING = !FILMING;
			if (PIO.gameConn != null && PIO.gameConn.Connected) {
				PIO.gameConn.Send("FilmingMovie", FILMING);
			}
			if (FILMING)
				SetUp();
		}
		
		// Append filename to folder name (format is 'shot 0005.png')
		if (FILMING) {
			// Frame numbers are padded to four digits, for example "shot 0042.png".
			string name = string.Format("{0}/shot {1:D04}.png", realFolder, Time.frameCount );
			// Capture the screenshot to the specified file.
			Application.CaptureScreenshot(name, sizeMultiplier);
		}
	}
}
