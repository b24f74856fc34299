/*
 * Exposes a GUISkin field for the editor, and its callbacks are empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class playback : MonoBehaviour {
	

	public GUISkin guiSkin;
	
	// Use this for initialization
	void Start () {
		
	
	}
	
	void Update () {
	
	}
	void OnGUI () 
	{
		
	
	}
	
}
