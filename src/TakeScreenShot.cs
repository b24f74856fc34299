using UnityEngine;

public class takeScreenShot : MonoBehaviour {
	string resolution;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown("g")){
			Screen.SetResolution (640,1136,false);
			resolution = ""+ Screen.width + "X" + Screen.height+ "";
			// Superscale 2 doubles the capture size, and the saved "number" counter keeps file
			// names distinct across runs.
			Application.CaptureScreenshot("ScreenShot-" + resolution + "-" + PlayerPrefs.GetInt("number", 0) + ".png", 2);
			PlayerPrefs.SetInt("number", PlayerPrefs.GetInt("number", 0) + 1);
		}
	}
}
